// Stand-in for DevExpress (commercial WinForms suite, not served by any registry), written for this
// project: DevExpress.XtraGrid (GridControl, GridView, GridColumn and their event and option
// types), shown through a plain System.Windows.Forms.DataGridView. Rows are bound to a DataTable,
// DataView or list of objects by the columns' FieldName; row handles count rows in display order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    /// <summary>
    /// Imitates the DevExpress grid on top of a WinForms DataGridView, which GridControl holds and
    /// GridView fills. GridView reads the rows from DataSource through IListSource or IList. It
    /// keeps a list of source indexes, sorted by SortInfo with ValueComparer (empty values first,
    /// ties kept in source order); a row handle is a position in that list. Changes to columns, the
    /// sort or the source only mark the view dirty. Painting then rebuilds the grid columns when
    /// they changed, clears and refills every row, and restores the current cell. A ListChanged
    /// from the source, or a column change, queues one repaint through BeginInvoke. Unlike the real
    /// grid, nothing is grouped, filtered or edited.
    /// </summary>
    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>Compares cell values the way the grid sorts them: empty first, then by value.</summary>
    public class ValueComparer
    {
        public virtual int Compare(object x, object y)
        {
            bool xVacio = x == null || x is DBNull;
            bool yVacio = y == null || y is DBNull;
            if (xVacio || yVacio)
            {
                return xVacio == yVacio ? 0 : (xVacio ? -1 : 1);
            }
            if (x.GetType() == y.GetType() && x is IComparable)
            {
                return ((IComparable)x).CompareTo(y);
            }
            try
            {
                return Comparer.Default.Compare(x, y);
            }
            catch (ArgumentException)
            {
                return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
            }
        }
    }

    public class BaseGridController
    {
        public BaseGridController()
        {
            this.ValueComparer = new ValueComparer();
        }

        public ValueComparer ValueComparer { get; private set; }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        internal readonly DataGridView Rejilla;
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            this.Rejilla = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                ReadOnly = true,
                EditMode = DataGridViewEditMode.EditProgrammatically,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window
            };
            this.Controls.Add(this.Rejilla);
            this.ViewCollection = new ViewCollection();
            this.RepositoryItems = new RepositoryItemCollection();
            this.LookAndFeel = new UserLookAndFeel();
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
        public ViewCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }

        public BaseView MainView
        {
            get { return this.mainView; }
            set
            {
                if (this.mainView == value)
                {
                    return;
                }
                this.mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                }
            }
        }

        /// <summary>The rows: a DataTable, DataView, list of objects or null.</summary>
        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                if (this.mainView != null)
                {
                    this.mainView.Recargar();
                }
            }
        }

        /// <summary>Reads the rows again from the data source and repaints.</summary>
        public override void Refresh()
        {
            if (this.mainView != null)
            {
                this.mainView.Recargar();
            }
            base.Refresh();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (this.mainView != null)
            {
                this.mainView.Recargar();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (this.mainView != null)
            {
                this.mainView.Pintar();
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex)
        {
            this.Column = column;
            this.Value = value;
            this.DisplayText = displayText;
            this.ListSourceRowIndex = listSourceRowIndex;
        }

        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; private set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>A way of showing the grid's rows; GridView is the one the program uses.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return this.gridControl; }
            set
            {
                if (this.gridControl == value)
                {
                    return;
                }
                this.gridControl = value;
                if (value != null)
                {
                    if (value.MainView == null)
                    {
                        value.MainView = this;
                    }
                    this.Conectar(value);
                }
            }
        }

        internal abstract void Recargar();

        internal abstract void Pintar();

        protected abstract void Conectar(GridControl grid);

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ViewCollection : CollectionBase
    {
        public BaseView this[int index]
        {
            get { return (BaseView)this.List[index]; }
        }

        public int Add(BaseView view)
        {
            return this.List.Add(view);
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                this.List.Add(view);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public GridOptionsView()
        {
            this.ShowGroupPanel = true;
            this.ShowColumnHeaders = true;
        }

        /// <summary>
        /// The real view shows a group panel by default; here the flag is only stored, and no group
        /// panel or grouping ever appears.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowColumnHeaders { get; set; }
        /// <summary>
        /// Only stored and defaulting to false: the DataGridView's row headers stay hidden, whereas
        /// the real view shows the indicator column by default.
        /// </summary>
        public bool ShowIndicator { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Defaults to false and is never applied. The DataGridView is always read-only, while the
        /// real view is editable by default.
        /// </summary>
        public bool Editable { get; set; }
    }

    public class GridOptionsCustomization
    {
        public GridOptionsCustomization()
        {
            this.AllowColumnMoving = true;
            this.AllowFilter = true;
            this.AllowGroup = true;
            this.AllowQuickHideColumns = true;
            this.AllowSort = true;
        }

        /// <summary>
        /// These flags are only stored; no filter, grouping or column-moving UI exists here. Of
        /// them, only AllowSort is checked, on a header click.
        /// </summary>
        public bool AllowColumnMoving { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowSort { get; set; }
    }

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            this.RowHandle = rowHandle;
            this.Column = column;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; internal set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    /// <summary>Rows and columns of a GridControl, shown in its DataGridView.</summary>
    public class GridView : BaseView
    {
        private readonly List<int> orden = new List<int>();
        private readonly List<GridColumn> visibles = new List<GridColumn>();
        private IList lista;
        private IBindingList notificador;
        private bool sucio = true;
        private bool columnasSucias = true;
        private bool pintando;
        private bool repintadoPendiente;
        private bool ordenando;
        private int filaFoco = GridControl.InvalidRowHandle;
        private GridColumn columnaFoco;

        public GridView()
        {
            this.Columns = new GridColumnCollection(this);
            this.SortInfo = new GridColumnSortInfoCollection(this);
            this.OptionsView = new GridOptionsView();
            this.OptionsBehavior = new GridOptionsBehavior();
            this.OptionsCustomization = new GridOptionsCustomization();
            this.DataController = new BaseGridController();
            this.HorzScrollVisibility = ScrollVisibility.Auto;
            this.VertScrollVisibility = ScrollVisibility.Auto;
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public BaseGridController DataController { get; private set; }
        /// <summary>
        /// Both scroll settings are only stored; the DataGridView shows its scroll bars on its own
        /// terms.
        /// </summary>
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }

        public event RowCellClickEventHandler RowCellClick;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event EventHandler StartSorting;
        public event EventHandler EndSorting;

        /// <summary>The sorted columns, in sort order.</summary>
        public GridColumnReadOnlyCollection SortedColumns
        {
            get
            {
                List<GridColumn> columnas = new List<GridColumn>();
                foreach (GridColumnSortInfo info in this.SortInfo)
                {
                    columnas.Add(info.Column);
                }
                return new GridColumnReadOnlyCollection(columnas);
            }
        }

        public int RowCount
        {
            get
            {
                this.Asegurar();
                return this.orden.Count;
            }
        }

        public int FocusedRowHandle
        {
            get
            {
                this.Asegurar();
                if (this.filaFoco >= 0 && this.filaFoco < this.orden.Count)
                {
                    return this.filaFoco;
                }
                return this.orden.Count > 0 ? 0 : GridControl.InvalidRowHandle;
            }
            set
            {
                this.filaFoco = value;
                this.MoverCeldaActual();
            }
        }

        public GridColumn FocusedColumn
        {
            get { return this.columnaFoco ?? (this.visibles.Count > 0 ? this.visibles[0] : null); }
            set
            {
                this.columnaFoco = value;
                this.MoverCeldaActual();
            }
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            this.Asegurar();
            return rowHandle >= 0 && rowHandle < this.orden.Count;
        }

        /// <summary>The row object of the source (DataRowView for a DataTable, the item of a list).</summary>
        public object GetRow(int rowHandle)
        {
            return this.IsValidRowHandle(rowHandle) ? this.lista[this.orden[rowHandle]] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return FilaDatos(this.GetRow(rowHandle));
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : this.GetRowCellValue(rowHandle, column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return this.IsValidRowHandle(rowHandle) ? this.Valor(this.orden[rowHandle], fieldName) : null;
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return this.IsValidRowHandle(rowHandle) && column != null ? this.TextoCelda(rowHandle, column) : string.Empty;
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            this.SetRowCellValue(rowHandle, this.Columns[fieldName] ?? new GridColumn { FieldName = fieldName }, value);
        }

        /// <summary>Writes the value into the source row and shows it.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !this.IsValidRowHandle(rowHandle))
            {
                return;
            }
            object item = this.lista[this.orden[rowHandle]];
            DataRow fila = FilaDatos(item);
            if (fila != null)
            {
                if (fila.Table.Columns.Contains(column.FieldName))
                {
                    fila[column.FieldName] = value ?? DBNull.Value;
                }
            }
            else
            {
                PropertyDescriptor propiedad = TypeDescriptor.GetProperties(item).Find(column.FieldName, false);
                if (propiedad != null && !propiedad.IsReadOnly)
                {
                    propiedad.SetValue(item, value);
                }
            }
            int indice = this.visibles.IndexOf(column);
            DataGridView rejilla = this.GridControl == null ? null : this.GridControl.Rejilla;
            if (indice >= 0 && rejilla != null && rowHandle < rejilla.Rows.Count && indice < rejilla.Columns.Count)
            {
                // No CellValueChanged event is raised here, unlike the real GridView when a value
                // is set in code.
                rejilla.Rows[rowHandle].Cells[indice].Value = this.ValorCelda(rowHandle, column);
            }
        }

        public void ClearSorting()
        {
            this.SortInfo.Clear();
        }

        public void RefreshData()
        {
            this.Recargar();
        }

        internal void MarcarColumnas()
        {
            this.columnasSucias = true;
            this.sucio = true;
            this.Programar();
        }

        internal void MarcarOrden()
        {
            this.sucio = true;
            if (!this.ordenando)
            {
                this.Pintar();
            }
        }

        internal override void Recargar()
        {
            IList nueva = this.ObtenerLista();
            if (this.notificador != null)
            {
                this.notificador.ListChanged -= this.ListaCambiada;
            }
            this.lista = nueva;
            this.notificador = nueva as IBindingList;
            if (this.notificador != null)
            {
                this.notificador.ListChanged += this.ListaCambiada;
            }
            this.sucio = true;
            this.Pintar();
        }

        protected override void Conectar(GridControl grid)
        {
            grid.Rejilla.CellMouseClick += this.RejillaCellMouseClick;
            grid.Rejilla.ColumnHeaderMouseClick += this.RejillaColumnHeaderMouseClick;
            grid.Rejilla.CurrentCellChanged += this.RejillaCurrentCellChanged;
            this.columnasSucias = true;
        }

        private IList ObtenerLista()
        {
            object origen = this.GridControl == null ? null : this.GridControl.DataSource;
            IListSource fuente = origen as IListSource;
            if (fuente != null)
            {
                return fuente.GetList();
            }
            return origen as IList;
        }

        private void ListaCambiada(object sender, ListChangedEventArgs e)
        {
            this.sucio = true;
            this.Programar();
        }

        /// <summary>Repaints once the current message is done (at once while there is no window).</summary>
        private void Programar()
        {
            GridControl grid = this.GridControl;
            if (grid == null || this.repintadoPendiente || !grid.IsHandleCreated)
            {
                return;
            }
            this.repintadoPendiente = true;
            grid.BeginInvoke((MethodInvoker)delegate
            {
                this.repintadoPendiente = false;
                this.Pintar();
            });
        }

        /// <summary>Reads the row order again from the source and the sort.</summary>
        private void Asegurar()
        {
            if (!this.sucio)
            {
                return;
            }
            this.sucio = false;
            this.orden.Clear();
            if (this.lista == null)
            {
                return;
            }
            for (int i = 0; i < this.lista.Count; i++)
            {
                this.orden.Add(i);
            }
            if (this.SortInfo.Count > 0)
            {
                ValueComparer comparador = this.DataController.ValueComparer;
                this.orden.Sort(delegate (int a, int b)
                {
                    foreach (GridColumnSortInfo info in this.SortInfo)
                    {
                        int resultado = comparador.Compare(this.Valor(a, info.Column.FieldName), this.Valor(b, info.Column.FieldName));
                        if (resultado != 0)
                        {
                            return info.SortOrder == ColumnSortOrder.Descending ? -resultado : resultado;
                        }
                    }
                    return a.CompareTo(b);
                });
            }
        }

        private static DataRow FilaDatos(object item)
        {
            DataRowView vista = item as DataRowView;
            return vista != null ? vista.Row : item as DataRow;
        }

        /// <summary>The value of a field of a source row; null for a field the row does not have.</summary>
        private object Valor(int indiceFuente, string campo)
        {
            if (this.lista == null || indiceFuente < 0 || indiceFuente >= this.lista.Count || string.IsNullOrEmpty(campo))
            {
                return null;
            }
            object item = this.lista[indiceFuente];
            DataRow fila = FilaDatos(item);
            if (fila != null)
            {
                return fila.RowState != DataRowState.Deleted && fila.Table.Columns.Contains(campo) ? fila[campo] : null;
            }
            if (item == null)
            {
                return null;
            }
            PropertyDescriptor propiedad = TypeDescriptor.GetProperties(item).Find(campo, false);
            return propiedad == null ? null : propiedad.GetValue(item);
        }

        private string TextoCelda(int rowHandle, GridColumn columna)
        {
            int indiceFuente = this.orden[rowHandle];
            object valor = this.Valor(indiceFuente, columna.FieldName);
            CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(columna, valor, columna.DisplayFormat.Formatear(valor), indiceFuente);
            if (this.CustomColumnDisplayText != null)
            {
                this.CustomColumnDisplayText(this, e);
            }
            return e.DisplayText;
        }

        private object ValorCelda(int rowHandle, GridColumn columna)
        {
            if (columna.ColumnEdit is RepositoryItemCheckEdit)
            {
                object valor = this.Valor(this.orden[rowHandle], columna.FieldName);
                bool marcado;
                if (valor is bool)
                {
                    return valor;
                }
                bool.TryParse(Convert.ToString(valor), out marcado);
                return marcado;
            }
            if (columna.ColumnEdit is RepositoryItemPictureEdit)
            {
                return Imagenes.DesdeValor(this.Valor(this.orden[rowHandle], columna.FieldName));
            }
            return this.TextoCelda(rowHandle, columna);
        }

        private void ConstruirColumnas(DataGridView rejilla)
        {
            this.columnasSucias = false;
            this.visibles.Clear();
            foreach (GridColumn columna in this.Columns)
            {
                if (columna.Visible)
                {
                    this.visibles.Add(columna);
                }
            }
            List<GridColumn> copia = new List<GridColumn>(this.visibles);
            this.visibles.Sort(delegate (GridColumn a, GridColumn b)
            {
                int ia = a.VisibleIndex < 0 ? int.MaxValue : a.VisibleIndex;
                int ib = b.VisibleIndex < 0 ? int.MaxValue : b.VisibleIndex;
                return ia != ib ? ia.CompareTo(ib) : copia.IndexOf(a).CompareTo(copia.IndexOf(b));
            });
            rejilla.Rows.Clear();
            rejilla.Columns.Clear();
            foreach (GridColumn columna in this.visibles)
            {
                DataGridViewColumn columnaRejilla;
                // Only three editors change the cell. A CheckEdit becomes a check box column, a
                // PictureEdit an image column, and a MemoEdit or RichTextEdit wraps its text.
                // Every other repository item shows as plain text, whereas the real grid paints
                // each cell with the editor itself.
                if (columna.ColumnEdit is RepositoryItemCheckEdit)
                {
                    columnaRejilla = new DataGridViewCheckBoxColumn();
                }
                else if (columna.ColumnEdit is RepositoryItemPictureEdit)
                {
                    DataGridViewImageColumn imagen = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                    imagen.DefaultCellStyle.NullValue = null;
                    columnaRejilla = imagen;
                }
                else
                {
                    columnaRejilla = new DataGridViewTextBoxColumn();
                    if (columna.ColumnEdit is RepositoryItemMemoEdit || columna.ColumnEdit is RepositoryItemRichTextEdit)
                    {
                        columnaRejilla.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    }
                }
                columnaRejilla.Name = string.IsNullOrEmpty(columna.Name) ? columna.FieldName : columna.Name;
                columnaRejilla.HeaderText = columna.ToString();
                columnaRejilla.MinimumWidth = Math.Max(2, columna.MinWidth);
                columnaRejilla.Width = Math.Max(columnaRejilla.MinimumWidth, columna.Width);
                columnaRejilla.SortMode = DataGridViewColumnSortMode.Programmatic;
                columnaRejilla.Tag = columna;
                // Only Center is applied to headers, and only Center and Far to cells; every other
                // alignment keeps the DataGridView default, unlike the real grid, which honours
                // each setting.
                if (columna.AppearanceHeader.TextOptions.HAlignment == HorzAlignment.Center)
                {
                    columnaRejilla.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                if (columna.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center)
                {
                    columnaRejilla.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else if (columna.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far)
                {
                    columnaRejilla.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                rejilla.Columns.Add(columnaRejilla);
            }
            rejilla.ColumnHeadersVisible = this.OptionsView.ShowColumnHeaders;
            rejilla.AutoSizeRowsMode = this.OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
        }

        /// <summary>Fills the DataGridView with the rows in display order.</summary>
        internal override void Pintar()
        {
            GridControl grid = this.GridControl;
            if (grid == null || this.pintando)
            {
                return;
            }
            DataGridView rejilla = grid.Rejilla;
            this.pintando = true;
            try
            {
                this.Asegurar();
                if (this.columnasSucias)
                {
                    this.ConstruirColumnas(rejilla);
                }
                rejilla.Rows.Clear();
                if (this.visibles.Count > 0)
                {
                    for (int h = 0; h < this.orden.Count; h++)
                    {
                        object[] valores = new object[this.visibles.Count];
                        for (int c = 0; c < valores.Length; c++)
                        {
                            valores[c] = this.ValorCelda(h, this.visibles[c]);
                        }
                        rejilla.Rows.Add(valores);
                    }
                }
                foreach (DataGridViewColumn columnaRejilla in rejilla.Columns)
                {
                    ColumnSortOrder sentido = ((GridColumn)columnaRejilla.Tag).SortOrder;
                    columnaRejilla.HeaderCell.SortGlyphDirection = sentido == ColumnSortOrder.Ascending ? SortOrder.Ascending : (sentido == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None);
                }
                this.MoverCeldaActual();
            }
            finally
            {
                this.pintando = false;
            }
        }

        private void MoverCeldaActual()
        {
            DataGridView rejilla = this.GridControl == null ? null : this.GridControl.Rejilla;
            if (rejilla == null || rejilla.Rows.Count == 0 || rejilla.Columns.Count == 0)
            {
                return;
            }
            int fila = this.filaFoco >= 0 && this.filaFoco < rejilla.Rows.Count ? this.filaFoco : 0;
            int columna = this.columnaFoco == null ? -1 : this.visibles.IndexOf(this.columnaFoco);
            bool previo = this.pintando;
            this.pintando = true;
            try
            {
                rejilla.CurrentCell = rejilla.Rows[fila].Cells[columna < 0 ? 0 : columna];
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                this.pintando = previo;
            }
        }

        private void RejillaCurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewCell celda = this.GridControl.Rejilla.CurrentCell;
            if (this.pintando || celda == null)
            {
                return;
            }
            this.filaFoco = celda.RowIndex;
            this.columnaFoco = (GridColumn)celda.OwningColumn.Tag;
        }

        private void RejillaCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex < this.visibles.Count)
            {
                this.PulsarCelda(e.RowIndex, this.visibles[e.ColumnIndex], new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            }
        }

        private void PulsarCelda(int rowHandle, GridColumn column, MouseEventArgs raton)
        {
            this.filaFoco = rowHandle;
            this.columnaFoco = column;
            this.MoverCeldaActual();
            RowCellClickEventArgs argumentos = new RowCellClickEventArgs(raton, rowHandle, column);
            argumentos.CellValue = this.GetRowCellValue(rowHandle, column);
            if (this.RowCellClick != null)
            {
                this.RowCellClick(this, argumentos);
            }
        }

        /// <summary>A header click sorts by that column (the other way on a second click).</summary>
        private void RejillaColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || e.ColumnIndex >= this.visibles.Count || !this.OptionsCustomization.AllowSort)
            {
                return;
            }
            GridColumn columna = this.visibles[e.ColumnIndex];
            if (columna.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return;
            }
            // A click always replaces the whole sort with this one column, toggling ascending and
            // descending. The real view also lets Shift+click add a column to the sort and
            // Ctrl+click clear it.
            ColumnSortOrder sentido = columna.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            this.ordenando = true;
            try
            {
                this.SortInfo.ClearAndAddRange(new[] { new GridColumnSortInfo(columna, sentido) });
                if (this.StartSorting != null)
                {
                    this.StartSorting(this, EventArgs.Empty);
                }
            }
            finally
            {
                this.ordenando = false;
            }
            this.sucio = true;
            this.Pintar();
            if (this.EndSorting != null)
            {
                this.EndSorting(this, EventArgs.Empty);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            this.AllowEdit = true;
            this.AllowMove = true;
            this.AllowFocus = true;
            this.AllowSort = DefaultBoolean.Default;
        }

        /// <summary>
        /// These options are only stored, since the grid never edits, moves or focuses columns on
        /// their account; only AllowSort is read.
        /// </summary>
        public bool AllowEdit { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowFocus { get; set; }
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    public class GridColumn
    {
        private string caption = string.Empty;
        private string fieldName = string.Empty;
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        private RepositoryItem columnEdit;

        public GridColumn()
        {
            this.MinWidth = 20;
            this.DisplayFormat = new FormatInfo();
            this.OptionsColumn = new OptionsColumn();
            this.AppearanceHeader = new AppearanceObject();
            this.AppearanceCell = new AppearanceObject();
        }

        public GridView View { get; internal set; }
        public string Name { get; set; }
        public int MinWidth { get; set; }
        /// <summary>
        /// Stored but never passed to the DataGridView column, so it sets no upper bound on width
        /// here, unlike in the real grid.
        /// </summary>
        public int MaxWidth { get; set; }
        public FormatInfo DisplayFormat { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }

        public string Caption { get { return this.caption; } set { this.caption = value ?? string.Empty; this.Avisar(); } }
        public string FieldName { get { return this.fieldName; } set { this.fieldName = value ?? string.Empty; this.Avisar(); } }
        public int Width { get { return this.width; } set { this.width = value; this.Avisar(); } }
        public RepositoryItem ColumnEdit { get { return this.columnEdit; } set { this.columnEdit = value; this.Avisar(); } }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                this.visible = value;
                if (!value)
                {
                    this.visibleIndex = -1;
                }
                this.Avisar();
            }
        }

        /// <summary>Position among the shown columns; zero or more also shows the column.</summary>
        public int VisibleIndex
        {
            get { return this.visibleIndex; }
            set
            {
                this.visibleIndex = value;
                this.visible = value >= 0;
                this.Avisar();
            }
        }

        public ColumnSortOrder SortOrder
        {
            get
            {
                if (this.View != null)
                {
                    foreach (GridColumnSortInfo info in this.View.SortInfo)
                    {
                        if (info.Column == this)
                        {
                            return info.SortOrder;
                        }
                    }
                }
                return ColumnSortOrder.None;
            }
            set
            {
                if (this.View != null)
                {
                    this.View.SortInfo.Cambiar(this, value);
                }
            }
        }

        private void Avisar()
        {
            if (this.View != null)
            {
                this.View.MarcarColumnas();
            }
        }

        /// <summary>The column's caption.</summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(this.caption) ? this.fieldName : this.caption;
        }
    }

    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        private readonly GridView view;

        public GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public GridColumn this[int index]
        {
            get { return (GridColumn)this.List[index]; }
        }

        /// <summary>The column bound to that field (null when none).</summary>
        public GridColumn this[string fieldName]
        {
            get { return this.ColumnByFieldName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn columna in this.List)
            {
                if (columna.FieldName == fieldName)
                {
                    return columna;
                }
            }
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (GridColumn columna in this.List)
            {
                if (columna.Name == name)
                {
                    return columna;
                }
            }
            return null;
        }

        public int Add(GridColumn column)
        {
            return this.List.Add(column);
        }

        public GridColumn AddField(string fieldName)
        {
            GridColumn columna = new GridColumn { FieldName = fieldName };
            this.Add(columna);
            return columna;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn columna in columns)
            {
                this.List.Add(columna);
            }
        }

        IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator()
        {
            foreach (GridColumn columna in this.List)
            {
                yield return columna;
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((GridColumn)value).View = this.view;
            this.view.MarcarColumnas();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((GridColumn)value).View = null;
            this.view.MarcarColumnas();
        }

        protected override void OnClearComplete()
        {
            this.view.MarcarColumnas();
        }
    }

    public class GridColumnReadOnlyCollection : ReadOnlyCollectionBase
    {
        internal GridColumnReadOnlyCollection(IEnumerable<GridColumn> columnas)
        {
            foreach (GridColumn columna in columnas)
            {
                this.InnerList.Add(columna);
            }
        }

        public GridColumn this[int index]
        {
            get { return (GridColumn)this.InnerList[index]; }
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            this.Column = column;
            this.SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; internal set; }
    }

    /// <summary>The columns the view is sorted by, in order.</summary>
    public class GridColumnSortInfoCollection : CollectionBase
    {
        public GridColumnSortInfoCollection(GridView view)
        {
            this.View = view;
        }

        public GridView View { get; private set; }

        public GridColumnSortInfo this[int index]
        {
            get { return (GridColumnSortInfo)this.List[index]; }
        }

        public int Add(GridColumnSortInfo info)
        {
            return this.List.Add(info);
        }

        public void ClearAndAddRange(GridColumnSortInfo[] infos)
        {
            this.InnerList.Clear();
            this.InnerList.AddRange(infos);
            this.View.MarcarOrden();
        }

        internal void Cambiar(GridColumn columna, ColumnSortOrder sentido)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Column == columna)
                {
                    if (sentido == ColumnSortOrder.None)
                    {
                        this.RemoveAt(i);
                    }
                    else
                    {
                        this[i].SortOrder = sentido;
                        this.View.MarcarOrden();
                    }
                    return;
                }
            }
            if (sentido != ColumnSortOrder.None)
            {
                this.Add(new GridColumnSortInfo(columna, sentido));
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            this.View.MarcarOrden();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            this.View.MarcarOrden();
        }

        protected override void OnClearComplete()
        {
            this.View.MarcarOrden();
        }
    }
}
