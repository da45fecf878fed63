/*
 * Lists the logged-in user's declarations in a DevExpress grid filtered by form state, and passes
 * the action chosen on a clicked row to the owning window. Inicializar(OpcionMenu) must run first:
 * it creates the GestorFormulariosCP, parses the state filter and, when the user's forms folder
 * exists, points the FileSystemWatcher at it. Mostrar and MostrarDialogo have formulariosCp
 * rebuild its table for the filter and period order, then bind formulariosCp.dtFormularios to the
 * grid. Any watched zip change rebuilds that table again. Sorting on the period column reloads it
 * in ordenPeriodo's order and flips that field.
 */
namespace EVRITEC.Elsavan.Facilito.GestorFormularios.IU
{
    #region Using de la clase
    using EVRITEC.Elsavan.ControlFacilito.CP;
    using EVRITEC.Elsavan.ControlFacilito.EN;
    using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
    using EVRITEC.Elsavan.Facilito.GestorFormularios.CP;
    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    #endregion

    public partial class GestorFormularios : Form, IAplicativos
    {
        /// <summary>
        /// State passed to every table reload; filled by Inicializar(OpcionMenu).
        /// </summary>
        public EstadoFormulario filtro;
        GestorFormulariosCP formulariosCp;
        /// <summary>
        /// Holds either Ascending or Descending and is handed to GestorFormulariosCP on each
        /// reload; GridView_StartSorting switches it after each period sort.
        /// </summary>
        string ordenPeriodo = "Ascending";

        #region Constructores

        public GestorFormularios()
        {
            InitializeComponent();
        }
    #endregion

        #region Metodos

        /// <summary>
        /// Does nothing; formulariosCp, which Mostrar and MostrarDialogo use, is created only by
        /// the overload below.
        /// </summary>
        public void Inicializar()
        {
        }

        public void Inicializar(OpcionMenu opcion)
        {
            formulariosCp = new GestorFormulariosCP();
            try
            {
                filtro = (EstadoFormulario)Enum.Parse(typeof(EstadoFormulario), opcion.Descripcion);
            }
            catch
            {
                filtro = EstadoFormulario.Pendiente;
            }
            Text = Text + @": " + filtro.ToString().ToUpper();
            
            DirectoryInfo dirInfo = new DirectoryInfo(VariablesGlobales.XpathUsuarioLogueado);
            DirectoryInfo formularioDir = new DirectoryInfo(VariablesGlobales.XpathUsuarioLogueado + formulariosCp.subXpath);

            // When the folder is missing, the watcher is left unconfigured and the table reloads
            // only on show or sort.
            if (formularioDir.Exists)
            {
                //Inicializacion de Sistema de Archivo de Control - ControlFacilito
                fileSystemWatcher.Path = UtilitariosCP.Ruta(VariablesGlobales.XpathUsuarioLogueado + formulariosCp.subXpath);
                /* Watch for changes in LastWrite times, and
                   the renaming of files or directories. */
                fileSystemWatcher.Changed += OnFileSystemWatcherFormulariosChanged;
                // RenamedEventArgs derives from FileSystemEventArgs, so one handler serves all
                // four events.
                fileSystemWatcher.Created += OnFileSystemWatcherFormulariosChanged;
                fileSystemWatcher.Deleted += OnFileSystemWatcherFormulariosChanged;
                fileSystemWatcher.Renamed += OnFileSystemWatcherFormulariosChanged;
                
                // Sub Directorios
                fileSystemWatcher.IncludeSubdirectories = true;
                // Only names ending in .zip raise file events, in the folder and every subfolder
                // below it.
                fileSystemWatcher.Filter = "*.zip";

                // With this many filters, one save can raise several events, and each one reloads
                // the whole table. No LastAccess: Mono raises it for each read, and the reload reads
                // the files again.
                fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.CreationTime | NotifyFilters.Security;
                // Turned on after Path, Filter and NotifyFilter are set, so watching starts with
                // the final settings.
                fileSystemWatcher.EnableRaisingEvents = true;
            }
            // Attached whether or not the folder exists, so period sorting works without the
            // watcher.
            gridView.StartSorting += GridView_StartSorting;
        }

        public void Mostrar()
        {
            // The table is rebuilt before it is bound, so the grid opens with current data for the
            // filter.
            ActualizaTablaFormularios(ordenPeriodo);
            AsignarDatos();
            Show();
        }

        public DialogResult MostrarDialogo()
        {
            ActualizaTablaFormularios(ordenPeriodo);
            AsignarDatos();
            return ShowDialog();
        }

        public void Cerrar()
        {
            Close();
        }

        /// <summary>
        /// Builds a CabeceraFormulario from fixed positions of the row's DataRow (positions in
        /// dtFormularios, not grid column order). It closes this window only when the clicked
        /// action is allowed and is not Eliminar, then always calls the owner's MostrarFormulario.
        /// For example, clicking EDITAR with position 12 equal to "True" closes the window and
        /// sends "Editar". Clicking PERIODO sends an empty event and leaves the window open.
        /// </summary>
        private void GridViewRowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                bool isClose = true;
                DataRow item = gridView.GetDataRow(e.RowHandle);
                string evento = string.Empty;
                CabeceraFormulario c = new CabeceraFormulario();
                c.Libreria = item[9].ToString();
                c.Instancia = item[10].ToString();
                c.XpathFormulario = item[11].ToString();
                // A non-numeric value throws here and, like an unknown TipoEnlace name or an owner
                // that is not IPrincipal, ends in the empty catch with nothing shown.
                c.Formulario = Convert.ToInt32(item[3].ToString());
                c.Impuesto = item[2].ToString();
                c.TipoEnlace = (TipoEnlace)Enum.Parse(typeof(TipoEnlace), item[24].ToString());
                c.Periodo = item[1].ToString();

                switch (e.Column.Name)
                {
                    case "gridColumnEditar":
                        // Each action column has its own flag position (12, 14, 16, 18, 20, 22),
                        // compared with the text "True".
                        if (item[12].ToString() == "True")
                        {
                            evento = "Editar";
                        }
                        else
                        {
                            isClose = false;
                        }
                        break;
                    case "gridColumnEliminar":
                        if (item[14].ToString() == "True")
                        {
                            evento = "Eliminar";
                            // An allowed delete keeps the window open, unlike the other allowed
                            // actions.
                            isClose = false;
                        }
                        else
                        {
                            isClose = false;
                        }
                        break;
                    case "gridColumnEnviar":
                        if (item[16].ToString() == "True")
                        {
                            evento = "Enviar";
                        }
                        else
                        {
                            isClose = false;
                        }
                        break;
                    case "gridColumnGenerar":
                        if (item[18].ToString() == "True")
                        {
                            evento = "Generar";
                        }
                        else
                        {
                            isClose = false;
                        }
                        break;
                    case "gridColumnVer":
                        if (item[20].ToString() == "True")
                        {
                            evento = "Ver";
                        }
                        else
                        {
                            isClose = false;
                        }
                        break;
                    case "gridColumnImprimir":
                        if (item[22].ToString() == "True")
                        {
                            evento = "Imprimir";
                        }
                        else
                        {
                            isClose = false;
                        }
                        break;
                    default:
                        isClose = false;
                        break;
                }

                if (isClose)
                {
                    this.Close();
                }

                // Reached even when evento is empty, because isClose only decides whether the
                // window closes.
                IPrincipal principal = (IPrincipal)Owner;
                principal.MostrarFormulario(c, evento);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The designer sets SynchronizingObject to this form, so this runs on the UI thread.
        /// </summary>
        private void OnFileSystemWatcherFormulariosChanged(object sender, FileSystemEventArgs fileSystemEventArgs)
        {
            ActualizaTablaFormularios(ordenPeriodo);
        }
        #endregion

        #region Eventos
        private void BtnCerrarClick(object sender, EventArgs e)
        {
            Cerrar();
        }
        #endregion

        #region Funciones
        /// <summary>
        /// Uses the parameter, which shadows the field of the same name.
        /// </summary>
        private void ActualizaTablaFormularios(string ordenPeriodo)
        {
            formulariosCp.ActualizaTablaFormularios(filtro, ordenPeriodo);
        }

        private void AsignarDatos()
        {
            // Binds the table GestorFormulariosCP holds after its last rebuild.
            gridControl.DataSource = formulariosCp.dtFormularios;
            gridControl.Refresh();
        }
        #endregion

        /// <summary>
        /// Sorting on the PERIODO caption is done by GestorFormulariosCP rather than the grid. The
        /// table is reloaded in ordenPeriodo's order and rebound, the grid's own sort is cleared so
        /// that order stays, and the field is flipped for the next click. Because Mostrar also
        /// loads Ascending, the first period click reloads ascending and the second descending.
        /// </summary>
        private void GridView_StartSorting(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection sortInfo = gridView.SortInfo;
            if (sortInfo.View.SortedColumns.Count == 0)
            {
                return;
            }
            string campo = sortInfo.View.SortedColumns[0].ToString();
            if (campo == "PERIODO")
            {
                if(ordenPeriodo == "Ascending")
                {
                    ActualizaTablaFormularios(ordenPeriodo);
                    // Clearing DataSource first makes the grid rebind even when dtFormularios is
                    // the same object.
                    gridControl.DataSource = null;
                    AsignarDatos();
                    gridView.ClearSorting();
                    ordenPeriodo = "Descending";
                }
                else
                {
                    ActualizaTablaFormularios(ordenPeriodo);
                    gridControl.DataSource = null;
                    AsignarDatos();
                    gridView.ClearSorting();
                    ordenPeriodo = "Ascending";
                }
            }
        }
      }
}
