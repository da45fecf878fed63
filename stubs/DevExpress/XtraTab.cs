// Stand-in for DevExpress (commercial WinForms suite, not served by any registry), written for this
// project: DevExpress.XtraTab, a tab control built on plain System.Windows.Forms controls: a strip of
// page headers (each with an optional close button raising CloseButtonClick) above the selected page.
// Selecting a page, in code or by removing the selected one, raises SelectedPageChanging and
// SelectedPageChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InTabControlHeader, InAllTabPagesAndTabControlHeader, InActiveTabPageAndTabControlHeader }

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            this.PrevPage = prevPage;
            this.Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            this.PrevPage = prevPage;
            this.Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : Panel
    {
        private DefaultBoolean showCloseButton = DefaultBoolean.Default;
        private Image image;
        private string tooltip = string.Empty;

        public XtraTabControl TabControl { get; internal set; }

        public DefaultBoolean ShowCloseButton { get { return this.showCloseButton; } set { this.showCloseButton = value; this.Avisar(); } }
        public Image Image { get { return this.image; } set { this.image = value; this.Avisar(); } }
        public string Tooltip { get { return this.tooltip; } set { this.tooltip = value ?? string.Empty; this.Avisar(); } }

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; this.Avisar(); }
        }

        private void Avisar()
        {
            if (this.TabControl != null)
            {
                this.TabControl.ConstruirCabeceras();
            }
        }
    }

    public class XtraTabPageCollection : CollectionBase, IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public XtraTabPage this[int index]
        {
            get { return (XtraTabPage)this.List[index]; }
        }

        public XtraTabPage Add()
        {
            XtraTabPage pagina = new XtraTabPage();
            this.Add(pagina);
            return pagina;
        }

        public XtraTabPage Add(string text)
        {
            XtraTabPage pagina = new XtraTabPage { Text = text };
            this.Add(pagina);
            return pagina;
        }

        public void Add(XtraTabPage page)
        {
            this.List.Add(page);
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage pagina in pages)
            {
                this.List.Add(pagina);
            }
        }

        public void Insert(int index, XtraTabPage page)
        {
            this.List.Insert(index, page);
        }

        public void Remove(XtraTabPage page)
        {
            if (page != null && this.List.Contains(page))
            {
                this.List.Remove(page);
            }
        }

        public int IndexOf(XtraTabPage page)
        {
            return this.List.IndexOf(page);
        }

        public bool Contains(XtraTabPage page)
        {
            return this.List.Contains(page);
        }

        IEnumerator<XtraTabPage> IEnumerable<XtraTabPage>.GetEnumerator()
        {
            foreach (XtraTabPage pagina in this.List)
            {
                yield return pagina;
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            this.owner.PaginaAgregada((XtraTabPage)value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            this.owner.PaginaQuitada((XtraTabPage)value, index);
        }

        protected override void OnClear()
        {
            while (this.Count > 0)
            {
                this.RemoveAt(this.Count - 1);
            }
        }
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        private const int AltoCabecera = 26;
        private readonly FlowLayoutPanel cabeceras = new FlowLayoutPanel();
        private readonly ToolTip ayuda = new ToolTip();
        private XtraTabPage seleccionada;
        private ClosePageButtonShowMode closePageButtonShowMode;

        public XtraTabControl()
        {
            this.TabPages = new XtraTabPageCollection(this);
            this.LookAndFeel = new UserLookAndFeel();
            this.cabeceras.WrapContents = false;
            this.cabeceras.Padding = new Padding(2, 2, 0, 0);
            this.cabeceras.BackColor = SystemColors.Control;
            this.Controls.Add(this.cabeceras);
        }

        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event EventHandler CloseButtonClick;

        public XtraTabPageCollection TabPages { get; private set; }
        /// <summary>
        /// LookAndFeel is created here but never read by this stub, so skin or style settings made
        /// through it change nothing on screen. In DevExpress, these settings decide how the
        /// control is painted.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; private set; }

        public ClosePageButtonShowMode ClosePageButtonShowMode
        {
            get { return this.closePageButtonShowMode; }
            set { this.closePageButtonShowMode = value; this.ConstruirCabeceras(); }
        }

        public XtraTabPage SelectedTabPage
        {
            get { return this.seleccionada; }
            set
            {
                if (value != null && this.TabPages.Contains(value))
                {
                    this.Seleccionar(value);
                }
            }
        }

        public int SelectedTabPageIndex
        {
            get { return this.TabPages.IndexOf(this.seleccionada); }
            set
            {
                if (value >= 0 && value < this.TabPages.Count)
                {
                    this.Seleccionar(this.TabPages[value]);
                }
            }
        }

        /// <summary>Presses the close button of a page, as a click on it does; the page is not selected.</summary>
        public void CerrarPagina(XtraTabPage pagina)
        {
            if (this.CloseButtonClick != null)
            {
                this.CloseButtonClick(this, new ViewInfo.ClosePageButtonEventArgs(pagina));
            }
        }

        private void Seleccionar(XtraTabPage pagina)
        {
            if (pagina == this.seleccionada)
            {
                return;
            }
            XtraTabPage anterior = this.seleccionada;
            if (anterior != null)
            {
                TabPageChangingEventArgs cambio = new TabPageChangingEventArgs(anterior, pagina);
                if (this.SelectedPageChanging != null)
                {
                    this.SelectedPageChanging(this, cambio);
                }
                if (cambio.Cancel)
                {
                    return;
                }
            }
            this.seleccionada = pagina;
            this.MostrarSeleccionada();
            if (pagina != null && this.SelectedPageChanged != null)
            {
                this.SelectedPageChanged(this, new TabPageChangedEventArgs(anterior, pagina));
            }
        }

        private void MostrarSeleccionada()
        {
            foreach (XtraTabPage p in this.TabPages)
            {
                p.Visible = p == this.seleccionada;
            }
            this.ConstruirCabeceras();
            this.PerformLayout();
        }

        internal void PaginaAgregada(XtraTabPage pagina)
        {
            pagina.TabControl = this;
            pagina.Visible = false;
            this.Controls.Add(pagina);
            if (this.seleccionada == null)
            {
                this.Seleccionar(pagina);
            }
            else
            {
                this.ConstruirCabeceras();
            }
            this.PerformLayout();
        }

        /// <summary>A removed selected page hands the selection to the page before it.</summary>
        internal void PaginaQuitada(XtraTabPage pagina, int indice)
        {
            pagina.TabControl = null;
            this.Controls.Remove(pagina);
            if (pagina == this.seleccionada)
            {
                XtraTabPage siguiente = this.TabPages.Count == 0 ? null : this.TabPages[Math.Max(0, Math.Min(indice - 1, this.TabPages.Count - 1))];
                TabPageChangingEventArgs cambio = new TabPageChangingEventArgs(pagina, siguiente);
                if (this.SelectedPageChanging != null)
                {
                    this.SelectedPageChanging(this, cambio);
                }
                this.seleccionada = siguiente;
                this.MostrarSeleccionada();
                if (siguiente != null && this.SelectedPageChanged != null)
                {
                    this.SelectedPageChanged(this, new TabPageChangedEventArgs(pagina, siguiente));
                }
            }
            else
            {
                this.ConstruirCabeceras();
            }
        }

        private bool MuestraCerrar(XtraTabPage pagina)
        {
            if (pagina.ShowCloseButton != DefaultBoolean.Default)
            {
                return pagina.ShowCloseButton == DefaultBoolean.True && this.closePageButtonShowMode != ClosePageButtonShowMode.InTabControlHeader;
            }
            // This stub never draws a close button in the tab control's own header. So the modes
            // whose names include TabControlHeader only decide the close buttons on page headers
            // here, whereas in DevExpress those modes also put a close button in the control's
            // header.
            switch (this.closePageButtonShowMode)
            {
                case ClosePageButtonShowMode.InAllTabPageHeaders:
                case ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader:
                    return true;
                case ClosePageButtonShowMode.InActiveTabPageHeader:
                case ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader:
                    return pagina == this.seleccionada;
                default:
                    return false;
            }
        }

        internal void ConstruirCabeceras()
        {
            this.cabeceras.SuspendLayout();
            foreach (Control control in this.cabeceras.Controls)
            {
                this.ayuda.SetToolTip(control, null);
            }
            while (this.cabeceras.Controls.Count > 0)
            {
                this.cabeceras.Controls[0].Dispose();
            }
            foreach (XtraTabPage pagina in this.TabPages)
            {
                XtraTabPage p = pagina;
                Button cabecera = new Button
                {
                    Text = p.Text,
                    Image = p.Image == null ? null : new Bitmap(p.Image, new Size(16, 16)),
                    ImageAlign = ContentAlignment.MiddleLeft,
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    AutoSize = true,
                    MinimumSize = new Size(30, AltoCabecera - 4),
                    FlatStyle = FlatStyle.Flat,
                    BackColor = p == this.seleccionada ? SystemColors.Window : SystemColors.Control,
                    Margin = new Padding(0, 0, MuestraCerrar(p) ? 0 : 2, 0)
                };
                cabecera.FlatAppearance.BorderColor = SystemColors.ControlDark;
                cabecera.Click += delegate { this.Seleccionar(p); };
                this.ayuda.SetToolTip(cabecera, p.Tooltip);
                this.cabeceras.Controls.Add(cabecera);
                if (MuestraCerrar(p))
                {
                    Button cerrar = new Button
                    {
                        Text = "x",
                        Size = new Size(20, AltoCabecera - 4),
                        FlatStyle = FlatStyle.Flat,
                        BackColor = cabecera.BackColor,
                        Margin = new Padding(0, 0, 2, 0)
                    };
                    cerrar.FlatAppearance.BorderColor = SystemColors.ControlDark;
                    cerrar.Click += delegate { this.CerrarPagina(p); };
                    this.cabeceras.Controls.Add(cerrar);
                }
            }
            this.cabeceras.ResumeLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle area = this.ClientRectangle;
            this.cabeceras.SetBounds(0, 0, area.Width, AltoCabecera);
            Rectangle contenido = new Rectangle(0, AltoCabecera, area.Width, Math.Max(0, area.Height - AltoCabecera));
            foreach (XtraTabPage pagina in this.TabPages)
            {
                pagina.Bounds = contenido;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.PerformLayout();
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    /// <summary>Arguments of CloseButtonClick: the page whose close button was pressed.</summary>
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(XtraTabPage page)
        {
            this.Page = page;
        }

        public XtraTabPage Page { get; private set; }
    }
}
