/*
 * Lists the logged-in user's declarations, filtered by a state taken from a menu option, and
 * forwards actions on a row to the owner form. The host must call Inicializar(OpcionMenu) first,
 * because it creates formulariosCp, sets the filter and wires the file watcher and sort hook;
 * Mostrar or MostrarDialogo then reload the table through GestorFormulariosCP and bind
 * dtFormularios to the grid. Clicking an action cell builds a CabeceraFormulario from the row and
 * passes it, with an action name, to the owner cast to IPrincipal. Sorting by period is turned
 * into a reload with a toggled order string.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CalneLix.ControlAgente.CP;
using CalneLix.ControlAgente.EN;
using CalneLix.GestorFormularios.CP;
using CalneLix.Usuarios.CP;
using CalneLix.ControlAgente.Utilitarios;

namespace CalneLix.GestorFormularios.IU
{
    public partial class GestorFormularios : Form, IAplicativos
    {
        #region Miembros de la Clase

        /// <summary>
        /// State passed to the data layer on every reload; set only in Inicializar(OpcionMenu).
        /// </summary>
        public EstadoFormulario filtro;
        GestorFormulariosCP formulariosCp;
        /// <summary>
        /// Order text handed to GestorFormulariosCP, either "Ascending" or "Descending";
        /// GridView_StartSorting flips it after each period sort.
        /// </summary>
        private string ordenPeriodo = "Ascending";

        #endregion

        #region Constructor

        public GestorFormularios()
        {
            InitializeComponent();
        }
        #endregion

        #region Implementación Interfaz

        public void Inicializar()
        {
        }

        /// <summary>
        /// Mostrar and MostrarDialogo use formulariosCp, so this overload must run before them; the
        /// parameterless one leaves it unset.
        /// </summary>
        public void Inicializar(OpcionMenu opcion)
        {
            formulariosCp = new GestorFormulariosCP();

            try
            {
                // A description that does not exactly match an EstadoFormulario member name
                // throws, and the filter falls back to VIGENTE.
                filtro = (EstadoFormulario)Enum.Parse(typeof(EstadoFormulario), opcion.Descripcion);
            }
            catch
            {
                filtro = EstadoFormulario.VIGENTE;
            }

            // For example, the title becomes "Gestor Formularios: VIGENTE".
            Text = Text + ": " + filtro.ToString().ToUpper();

            DirectoryInfo directorioWeb = new DirectoryInfo(VariablesGlobales.XpathUsuarioLogueado);
            DirectoryInfo directorioFormularios = new DirectoryInfo(VariablesGlobales.XpathUsuarioLogueado + formulariosCp.subXpath);

            // The watcher is wired only when the forms subdirectory exists; otherwise the list
            // never refreshes on its own. The designer sets SynchronizingObject to this form, so
            // the handler runs on the UI thread.
            if (directorioFormularios.Exists)
            {
                fileSystemWatcher.Path = VariablesGlobales.XpathUsuarioLogueado + formulariosCp.subXpath;
                fileSystemWatcher.Changed += OnFileSystemWatcherFormulariosChanged;
                fileSystemWatcher.Created += OnFileSystemWatcherFormulariosChanged;
                fileSystemWatcher.Deleted += OnFileSystemWatcherFormulariosChanged;
                fileSystemWatcher.Renamed += OnFileSystemWatcherFormulariosChanged;
                fileSystemWatcher.IncludeSubdirectories = true;
                // Only changes to .zip names under the folder or its subfolders trigger a reload,
                // and all four events share one handler.
                fileSystemWatcher.Filter = "*.zip";
                fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.LastAccess |
                                                 NotifyFilters.FileName | NotifyFilters.DirectoryName |
                                                 NotifyFilters.Attributes | NotifyFilters.Size |
                                                 NotifyFilters.CreationTime | NotifyFilters.LastAccess | NotifyFilters.Security;
                fileSystemWatcher.EnableRaisingEvents = true;
            }

            gridView.StartSorting += GridView_StartSorting;
        }

        public void Mostrar()
        {
            // The table is loaded before binding so the first paint already shows data.
            ActualizaTablaFormularios(ordenPeriodo);
            AsignarDatos();
           
            base.Show();
        }

        public DialogResult MostrarDialogo()
        {
            ActualizaTablaFormularios(ordenPeriodo);
            AsignarDatos();

            // Modal variant of Mostrar; returns the dialog result.
            return ShowDialog();
        }

        public void Cerrar()
        {
            Close();
        }

        #endregion

        #region Métodos Privados

        private void GridViewRowCellClick(object sender, RowCellClickEventArgs e)
        {
            //ATRAPADOR DE EXCEPCIONES
            try
            {
                bool cerrar = true;
                string opcion = string.Empty;
                // The fields below are read by column position in dtFormularios, not by name, so
                // reordering that table's columns changes what is read. Flag columns 12, 14, 16,
                // 18, 20 and 22 enable the six actions when their text is "True".
                DataRow drSeleccionado = gridView.GetDataRow(e.RowHandle);
                
                CabeceraFormulario formularioSeleccionado = new CabeceraFormulario();

                formularioSeleccionado.Libreria = drSeleccionado[9].ToString();
                formularioSeleccionado.Instancia = drSeleccionado[10].ToString();
                formularioSeleccionado.XpathFormulario = drSeleccionado[11].ToString();
                formularioSeleccionado.Formulario = Convert.ToInt32(drSeleccionado[3].ToString());
                formularioSeleccionado.Impuesto = drSeleccionado[2].ToString();
                // A value in column 24 that is not a TipoEnlace name throws, and the empty catch
                // makes the click do nothing.
                formularioSeleccionado.TipoEnlace = (TipoEnlace)Enum.Parse(typeof(TipoEnlace), drSeleccionado[24].ToString());
                formularioSeleccionado.Periodo = drSeleccionado[1].ToString(); 

                // Matched against the designer's column Name. A disabled action leaves opcion
                // empty and keeps the form open.
                switch (e.Column.Name)
                {
                    case "gridColumnEditar":
                        if (drSeleccionado[12].ToString() == "True")
                        {
                            opcion = "Editar";
                        }
                        else
                        {
                            cerrar = false;
                        }
                        break;

                    case "gridColumnEliminar":
                        if (drSeleccionado[14].ToString() == "True")
                        {
                            // Eliminar keeps the form open even when it is allowed.
                            opcion = "Eliminar";
                            cerrar = false;
                        }
                        else
                        {
                            cerrar = false;
                        }
                        break;

                    case "gridColumnEnviar":
                        if (drSeleccionado[16].ToString() == "True")
                        {
                            opcion = "Enviar";
                        }
                        else
                        {
                            cerrar = false;
                        }
                        break;

                    case "gridColumnGenerar":
                        if (drSeleccionado[18].ToString() == "True")
                        {
                            opcion = "Generar";
                        }
                        else
                        {
                            cerrar = false;
                        }
                        break;

                    case "gridColumnVer":
                        if (drSeleccionado[20].ToString() == "True")
                        {
                            opcion = "Ver";
                        }
                        else
                        {
                            cerrar = false;
                        }
                        break;

                    case "gridColumnImprimir":
                        if (drSeleccionado[22].ToString() == "True")
                        {
                            opcion = "Imprimir";
                        }
                        else
                        {
                            cerrar = false;
                        }
                        break;
                    default:
                        cerrar = false;
                        break;
                }

                // The form closes before the owner is called, but the owner is still called.
                if (cerrar)
                    Close();

                // MostrarFormulario runs for every click that gets this far, including data
                // columns and disabled actions, with opcion empty. A null Owner or one that is not
                // IPrincipal throws, and the catch swallows it.
                IPrincipal principal = (IPrincipal)Owner;
                principal.MostrarFormulario(formularioSeleccionado, opcion);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reloads the table in formulariosCp without rebinding the grid.
        /// </summary>
        private void OnFileSystemWatcherFormulariosChanged(object sender, FileSystemEventArgs fileSystemEventArgs)
        {
            ActualizaTablaFormularios(ordenPeriodo);
        }

        private void BtnCerrarClick(object sender, EventArgs e)
        {
            Cerrar();
        }

        private void ActualizaTablaFormularios(string ordenPeriodo)
        {
            formulariosCp.ActualizaTablaFormularios(filtro, ordenPeriodo);
        }

        private void AsignarDatos()
        {
            // Rebinds to whatever table formulariosCp holds after the last reload.
            gridControl.DataSource = formulariosCp.dtFormularios;
            gridControl.Refresh();
        }

        private void GridView_StartSorting(object sender, EventArgs e)
        {
            GridColumnSortInfoCollection sortInfo = gridView.SortInfo;

            // Acts only when the first sorted column's text is "PERIODO", the caption of the
            // period column.
            if (sortInfo.View.SortedColumns.Count > 0 && sortInfo.View.SortedColumns[0].ToString() == "PERIODO")
            {
                if (ordenPeriodo == "Ascending")
                {
                    // Reloads with the current value and only then flips it: the first period sort
                    // loads "Ascending" and stores "Descending", and the next loads "Descending".
                    // Setting DataSource to null before rebinding forces the grid to take the new
                    // table, and ClearSorting drops the grid's own sort so row order comes from
                    // the data layer.
                    ActualizaTablaFormularios(ordenPeriodo);
                    gridControl.DataSource = null;
                    AsignarDatos();
                    gridView.ClearSorting();
                    ordenPeriodo = "Descending";
                }
                else
                {
                    // Same steps as the other branch; only the stored order differs.
                    ActualizaTablaFormularios(ordenPeriodo);
                    gridControl.DataSource = null;
                    AsignarDatos();
                    gridView.ClearSorting();
                    ordenPeriodo = "Ascending";
                }
            }
        }   

        #endregion
    }
}
