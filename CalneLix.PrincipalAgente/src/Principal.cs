/*
 * Main MDI window of the desktop client. Construction records two version strings, fixes the UI
 * thread's culture, loads the logged-in user's taxpayer data into VariablesGlobales, and builds
 * two menus from trees that agenteCp retrieves: a tile panel inside the Modulos child window and a
 * ribbon. Clicks on tiles, ribbon buttons or open-module shortcuts are resolved back to a menu
 * option by identifier and dispatched by link type: open a sub-menu, start an application form,
 * open a module form with a shortcut in the left panel, launch a link, or run a built-in function.
 * Two FileSystemWatchers rebuild the menus or the status bar when XML files change. On closing,
 * modules flagged for saving are closed one by one, with their Guardar method called first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneLix.ControlAgente.EN;
using CalneLix.ControlAgente.CP;
using CalneLix.PrincipalAgente.CP;
using CalneLix.ControlAgente.Utilitarios;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using DevExpress.XtraBars.Ribbon;
using Control = System.Windows.Forms.Control;

namespace CalneLix.PrincipalAgente
{
    /// <summary>
    /// Principal.
    /// </summary>
    public class Principal : DevExpress.XtraEditors.XtraForm
    {
        #region Atributos
        //componentes
        private AgenteCp agenteCp; //componente principal

        /// <summary>
        /// Child window that hosts the tile panel flpMenuGrafico. It is created before Inicializar
        /// runs, because formatting and drawing the graphical menu both write into it.
        /// </summary>
        private Modulos modulos;

        /// <summary>
        /// Help alerts loaded by CargarAyudas at the end of Inicializar; MostrarAlertaAyuda filters
        /// its Ayudas list by type.
        /// </summary>
        private ListaAlertaAyuda ListaAyudas;

        /// <summary>
        /// Help type of the alert shown last, so the "next" button on the alert draws another tip
        /// of the same type.
        /// </summary>
        private TipoAyuda TipoAyudaAlertaActual;
        #endregion

        #region Constructores

        /// <summary>
        /// Initializes a new instance of the <see cref="Principal" /> class.
        /// </summary>
        public Principal(string usuarioLogueado)
        {
            // Must run first: it creates the ribbon, the watchers, the shortcut panel and the
            // alert control that every later step uses, and it sets IsMdiContainer, which the
            // MdiParent assignment below needs.
            InitializeComponent();
            actualizarFileVersion();
            actualizarAssemblyVersion();
            modulos = new Modulos();
            modulos.MdiParent = this;
            //configuramos la cultura
            Thread.CurrentThread.CurrentCulture = ObtenerCultura();
            // The culture is set before Inicializar so the login time and date that
            // MostrarBarraInferior writes into the status bar already follow the dd/MM/yyyy
            // pattern.
            Inicializar(usuarioLogueado);
            // The open-modules panel starts at zero width; AbrirModulo widens it when the first
            // shortcut is added.
            PanelAccesoOcultar();

        }

        /// <summary>
        /// Reads the Win32 file version resource of the executing assembly's file on disk, which
        /// can differ from the AssemblyVersion that actualizarAssemblyVersion stores.
        /// </summary>
        private void actualizarFileVersion()
        {
            // Get the application assembly
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            // Location is the full path of the loaded assembly file, so the version is read from
            // the copy that is actually running.
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(assembly.Location);

            // Get the file version (with build and revision numbers)
            string fileVersion = info.FileVersion;

            // FileVersion can be null when the file carries no version resource, and in that case
            // null is stored.
            VariablesGlobales.principalAgenteFileVersion = fileVersion;

        }

        /// <summary>
        /// Stores the AssemblyVersion of the assembly that contains Principal, taken from
        /// CoreAssembly.
        /// </summary>
        private void actualizarAssemblyVersion()
        {
            // Get the assembly version
            VariablesGlobales.principalAgenteAssemblyVersion = CoreAssembly.Version.ToString();
        }

        /// <summary>
        /// Nested holder whose static readonly fields are filled once, on first access, from the
        /// assembly that declares this class.
        /// </summary>
        public static class CoreAssembly
        {
            public static readonly System.Reflection.Assembly Reference = typeof(CoreAssembly).Assembly;
            public static readonly Version Version = Reference.GetName().Version;
        }

        #endregion
        #region Metodos Privados
        /// <summary>
        /// Order matters here. The user fields are filled first, then the menus, the watchers and
        /// the status bar read them. When usuarioLogueado is null or empty, the user-related
        /// globals keep whatever values they already held, and every later step still runs against
        /// those values.
        /// </summary>
        public void Inicializar(string usuarioLogueado)
        {
            agenteCp = new AgenteCp();

            if (!string.IsNullOrEmpty(usuarioLogueado))
            {
                VariablesGlobales.UsuarioLogueado = usuarioLogueado;

                OperacionesUsuario operacionesUsuario = new OperacionesUsuario();

                // ObtenerContribuyente can return either a Contribuyente or a Dependiente. The
                // "as" cast yields null for a Dependiente, so dependents fall into the else branch
                // with both codes set to 0.
                Contribuyente contribuyente = operacionesUsuario.ObtenerContribuyente(usuarioLogueado) as Contribuyente;

                if (contribuyente != null)
                {
                    VariablesGlobales.TipoContribuyente = contribuyente.CodigoTipoContribuyente;
                    VariablesGlobales.RegimenContribuyente = contribuyente.CodigoRegimenContribuyente;
                }
                else
                {
                    VariablesGlobales.TipoContribuyente = 0;
                    VariablesGlobales.RegimenContribuyente = 0;
                }

                // Builds the user's data folder under the users root with a backslash. For
                // example, root C:\Datos\Usuarios and user 1234567 give C:\Datos\Usuarios\1234567,
                // and the forms folder becomes C:\Datos\Usuarios\1234567\Formularios.
                VariablesGlobales.XpathUsuarioLogueado = string.Format(@"{0}\{1}", VariablesGlobales.XpathUsuarios, VariablesGlobales.UsuarioLogueado);
                VariablesGlobales.XpathFormulariosUsuarioLogueado = string.Format(@"{0}\{1}", VariablesGlobales.XpathUsuarioLogueado, "Formularios");
            }
            //cargamos los valore graficos
            FormatoInterfazPrincipal();

            //Configuramos para que trabaje con los cambios de los xml
            ConfiguracionCambiosXmlMenus();

            // Needs XpathUsuarioLogueado, which is set above. The watcher is only armed if that
            // folder already exists.
            ConfiguracionCambiosXmlDatosUsuario();

            //Mostramos la linferior
            MostrarBarraInferior();

            //cargamos las librerias
            agenteCp.CargarLibrerias();

            //Mostramos el menus y mediador del usuario
            MostrarMenusDinamicos();

            // Runs after the libraries are loaded and the menus are shown.
            agenteCp.VerificarBackups();

            // The service routes are resolved near the end of Inicializar, after the backup check.
            ObtenerRutasDinamicas();

            // Loaded last. Alerts can only be shown once ListaAyudas is filled, which first
            // happens when a ribbon option opens user administration or the modules window.
            CargarAyudas();

        }

        /// <summary>
        /// Replaces the whole help list with what OperacionesGenerales.RecuperarAyudas returns.
        /// </summary>
        private void CargarAyudas()
        {
            OperacionesGenerales operacionesGeneral = new OperacionesGenerales();

            ListaAyudas = operacionesGeneral.RecuperarAyudas();
        }

        /// <summary>
        /// The notes server is always read from appSettings first. The four service routes are read
        /// from appSettings only when AgenteCp.ObtenerRutasDinamicas returns false.
        /// </summary>
        private void ObtenerRutasDinamicas()
        {
            // Set before the dynamic lookup, so ServerNotas has a configured value even if that
            // lookup succeeds.
            VariablesGlobales.ServerNotas = ConfigurationManager.AppSettings["RutaServerNotas"];

            if (!AgenteCp.ObtenerRutasDinamicas())
            {
                VariablesGlobales.ServerNotas = ConfigurationManager.AppSettings["RutaServerNotas"];
                VariablesGlobales.RutaServicio = ConfigurationManager.AppSettings["RutaServer"];
                VariablesGlobales.RutaServicioEnvioDEC = ConfigurationManager.AppSettings["RutaServerEnvioDEC"];
                VariablesGlobales.ServerCircuito8 = ConfigurationManager.AppSettings["RutaServerCircuito8"];
            }

        }

        /// <summary>
        /// Makes the tile panel wrap tiles into rows and scroll vertically only, so a long menu
        /// grows downwards instead of sideways.
        /// </summary>
        private void FormatoInterfazPrincipal()
        {
            modulos.flpMenuGrafico.WrapContents = true;
            modulos.flpMenuGrafico.AutoScroll = true;
            modulos.flpMenuGrafico.VerticalScroll.Enabled = true;
            modulos.flpMenuGrafico.VerticalScroll.Visible = true;
            modulos.flpMenuGrafico.HorizontalScroll.Enabled = false;
            modulos.flpMenuGrafico.HorizontalScroll.Visible = false;
        }

        /// <summary>
        /// The menu watcher is set up only if the menus folder exists; otherwise menu XML changes
        /// are not picked up until the menus are rebuilt some other way.
        /// </summary>
        private void ConfiguracionCambiosXmlMenus()
        {
            //configuramos los componentes de FileSystemWatcher
            var dirInfo = new DirectoryInfo(VariablesGlobales.XpathMenus);
            if (dirInfo.Exists)
            {

                // Path is assigned before EnableRaisingEvents is turned on below, because the
                // watcher needs a valid folder to start.
                fileSystemWatcherMenus.Path = VariablesGlobales.XpathMenus;
                // Add event handlers.
                fileSystemWatcherMenus.Changed += OnFileSystemWatcherMenusChanged;
                // Created, Deleted and Renamed all go to the same handler as Changed. A
                // RenamedEventHandler accepts this method because RenamedEventArgs derives from
                // FileSystemEventArgs.
                fileSystemWatcherMenus.Created += OnFileSystemWatcherMenusChanged;
                fileSystemWatcherMenus.Deleted += OnFileSystemWatcherMenusChanged;
                fileSystemWatcherMenus.Renamed += OnFileSystemWatcherMenusChanged;
                // Only XML files directly in the menus folder count; subfolders are ignored.
                fileSystemWatcherMenus.IncludeSubdirectories = false;
                // Watch for changes in LastAccess and LastWrite times, and the renaming of files or directories.
                fileSystemWatcherMenus.Filter = "*.xml";
                // With this many notify flags, a single save can raise several events, and each
                // one triggers a full rebuild of both menus.
                fileSystemWatcherMenus.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size |
                                                      NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime | NotifyFilters.Security;
                // Raise the event.
                fileSystemWatcherMenus.EnableRaisingEvents = true;
            }

        }

        /// <summary>
        /// Watches the logged-in user's folder so that edits to that user's XML files refresh the
        /// status bar. Only Changed is subscribed, so creating, deleting or renaming files there
        /// does not trigger a refresh.
        /// </summary>
        private void ConfiguracionCambiosXmlDatosUsuario()
        {
            //configuramos los componentes de FileSystemWatcher
            var dirInfo = new DirectoryInfo(VariablesGlobales.XpathUsuarioLogueado);
            // Skipped entirely when the user's folder does not exist yet.
            if (dirInfo.Exists)
            {
                // The path depends on Inicializar having set XpathUsuarioLogueado just before this
                // call.
                fileSystemWatcherUsers.Path = VariablesGlobales.XpathUsuarioLogueado;
                // Add event handlers.
                fileSystemWatcherUsers.Changed += OnFileSystemWatcherUsersChanged;
                // Files in the user's Formularios subfolder do not raise events.
                fileSystemWatcherUsers.IncludeSubdirectories = false;
                // Watch for changes in LastAccess and LastWrite times, and the renaming of files or directories.
                fileSystemWatcherUsers.Filter = "*.xml";
                // As with the menus watcher, several events can arrive for one write, and each
                // redraws the status bar.
                fileSystemWatcherUsers.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size |
                                                      NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime | NotifyFilters.Security;
                // Raise the event.
                fileSystemWatcherUsers.EnableRaisingEvents = true;
            }
        }

        /// <summary>
        /// Starts from es-BO and forces fixed separators and patterns. For example, 1234.5 with the
        /// "N" format prints 1,234.50, and a date on day 5 of month 3 prints 05/03 followed by the
        /// four-digit year. Only CurrentCulture of the calling thread is changed, not
        /// CurrentUICulture.
        /// </summary>
        private static CultureInfo ObtenerCultura()
        {
            // The second argument lets user overrides from the Windows regional settings apply to
            // every property that is not overwritten below.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("es-BO", true);

            // Day first, with two-digit day and month, which is the pattern ToShortDateString uses
            // in the status bar.
            culture.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            culture.DateTimeFormat.DateSeparator = "/";
            culture.DateTimeFormat.TimeSeparator = ":";
            // 24-hour clock for the long time pattern; the short time pattern keeps the es-BO
            // default.
            culture.DateTimeFormat.LongTimePattern = "HH:mm:ss";

            // The decimal point and comma grouping are set for both currency and plain numbers, so
            // parsing and formatting agree across both.
            culture.NumberFormat.CurrencyDecimalSeparator = ".";
            culture.NumberFormat.CurrencyGroupSeparator = ",";
            culture.NumberFormat.NumberDecimalSeparator = ".";
            culture.NumberFormat.NumberGroupSeparator = ",";
            // Default precision of "N" when the format string gives none: "N" prints two decimals,
            // while "N0" still prints none.
            culture.NumberFormat.NumberDecimalDigits = 2;

            return culture;
        }

        #endregion
        #region MenuGrafico
        /// <summary>
        /// Rebuilds both menus from agenteCp. The ribbon pages are cleared up front. The tile panel
        /// is cleared only inside MostrarMenuGrafico, so a failed graphical retrieval leaves the
        /// previous tiles in place, and a failed superior retrieval leaves the ribbon empty.
        /// </summary>
        public void MostrarMenusDinamicos()
        {

            //Limpiamos los menus
            ribbonControl.Pages.Clear();

            // On success agenteCp.MenuGrafico holds the tree, and its first level is drawn.
            if (agenteCp.RecuperarMenuGrafico())
            {
                MostrarMenuGrafico(agenteCp.MenuGrafico);

            }
            // On success agenteCp.MenuSuperior holds the pages, groups and items tree for the
            // ribbon.
            if (agenteCp.RecuperarMenuSuperior())
            {
                MostrarMenuDefaultSuperior(agenteCp.MenuSuperior);
            }
        }

        /// <summary>
        /// Draws one level of the tree: each direct sub-option of opcionesMenu becomes a tile. A
        /// FormularioAplicativo tile stays enabled only if its DescripcionContribuyente equals the
        /// user's or is "MIXTO". For example, a user described as A sees tiles for A and MIXTO
        /// enabled, while a tile for B is disabled and loses its image. A Habilitado false tile is
        /// always disabled.
        /// </summary>
        private void MostrarMenuGrafico(OpcionCompuesta opcionesMenu)
        {
            // Stays empty when the user is neither a Contribuyente nor a Dependiente, so any
            // FormularioAplicativo tile with a non-empty description other than "MIXTO" is
            // disabled.
            string DescripcionContribuyente = string.Empty;

            //Capturamos la descripcion del contribuyente
            OperacionesUsuario operacionesUsuario = new OperacionesUsuario();
            Contribuyente contribuyente = operacionesUsuario.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Contribuyente;
            if (contribuyente == null)
            {
                // The lookup is repeated and cast to the other type, because the same call returns
                // either kind of object.
                Dependiente dependiente = operacionesUsuario.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Dependiente;
                DescripcionContribuyente = dependiente == null ? string.Empty : dependiente.DescripcionContribuyente;
            }
            else
                DescripcionContribuyente = contribuyente.DescripcionContribuyente;


            // Navigating replaces the panel's tiles with the new level instead of adding to them.
            modulos.flpMenuGrafico.Controls.Clear();

            foreach (var opcionMenu in opcionesMenu.subOpciones)
            {

                // The image path is built by plain concatenation, so XpathImagenes must end with a
                // path separator.
                MenuGrafico rbtn = new MenuGrafico()
                {
                    Identificador = opcionMenu.Identificador,
                    Opcion = opcionMenu.Nombre,
                    Descripcion = opcionMenu.Descripcion,
                    Imagen = VariablesGlobales.XpathImagenes + opcionMenu.Imagen,
                    Fondo = opcionMenu.Fondo
                };

                // Compares the enum names as strings, which gives the same result as comparing the
                // values directly.
                if (opcionMenu.TipoEnlace.ToString() == TipoEnlace.FormularioAplicativo.ToString())
                {
                    // The rule is only checked when the descriptions differ; a matching
                    // description leaves the tile as created.
                    if (DescripcionContribuyente != opcionMenu.DescripcionContribuyente)
                    {
                        if (opcionMenu.DescripcionContribuyente == "MIXTO")
                        {
                            rbtn.Enabled = true;
                        }
                        else
                        {
                            rbtn.Enabled = false;
                            // An empty image path marks the tile as unavailable.
                            rbtn.Imagen = string.Empty;
                        }
                    }
                }

                // Applied after the description rule, so it overrides an enable from "MIXTO".
                if (opcionMenu.Habilitado == false)
                {
                    rbtn.Enabled = false;
                    rbtn.Imagen = string.Empty;
                }

                //Agregamos a la lista
                modulos.flpMenuGrafico.Controls.Add(rbtn);

                //Evento click
                rbtn.ControlClick += EventoClickMenuGrafico;
            }

            // Zero tiles happens when the chosen node has no sub-options. ModuloInicio.png is then
            // shown as the window background; otherwise a general background image is shown.
            if (modulos.flpMenuGrafico.Controls.Count == 0)
            {
                // Image.FromFile keeps the file open until the image is disposed, and a missing
                // file throws FileNotFoundException.
                modulos.BackgroundImage = Image.FromFile(VariablesGlobales.XpathImagenes + "ModuloInicio.png");
                modulos.BackgroundImageLayout = ImageLayout.Center;
            }
            else
            {
                modulos.BackgroundImage = Image.FromFile(VariablesGlobales.XpathImagenes + "FondoEVRITEC.png");
                modulos.BackgroundImageLayout = ImageLayout.Center;
            }
        }

        /// <summary>
        /// Builds the ribbon from a three-level tree: pages, then groups, then items. The foreach
        /// casts require OpcionCompuesta at the first two levels and OpcionFinal at the third, or
        /// an InvalidCastException is thrown. The same description and Habilitado rules as the
        /// tiles apply, but images are kept.
        /// </summary>
        private void MostrarMenuDefaultSuperior(OpcionCompuesta opcionesMenu)
        {

            string DescripcionContribuyente = string.Empty;

            //Capturamos la descripcion del contribuyente
            OperacionesUsuario operacionesUsuario = new OperacionesUsuario();
            Contribuyente contribuyente = operacionesUsuario.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Contribuyente;
            if (contribuyente == null)
            {
                Dependiente dependiente = operacionesUsuario.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Dependiente;
                DescripcionContribuyente = dependiente == null ? string.Empty : dependiente.DescripcionContribuyente;
            }
            else
                DescripcionContribuyente = contribuyente.DescripcionContribuyente;

            // Each first-level option is one ribbon page.
            foreach (OpcionCompuesta opcionMenuPage in opcionesMenu.subOpciones)
            {
                //agregamos los Page
                RibbonPage menuPage = CrearMenuPage(opcionMenuPage);
                // Pages without groups are never added to the ribbon.
                if (opcionMenuPage.subOpciones.Count > 0)
                {
                    //agregamos los subpages
                    foreach (OpcionCompuesta opcionMenuGroupPage in opcionMenuPage.subOpciones)
                    {
                        // Groups are added even when they contain no items.
                        RibbonPageGroup menuGroupPage = CrearMenuGroup(opcionMenuGroupPage);
                        if (opcionMenuGroupPage.subOpciones.Count > 0)
                        {
                            //agregamos los subGroups
                            foreach (OpcionFinal opcionMenuItem in opcionMenuGroupPage.subOpciones)
                            {
                                // CrearMenuItem stores the option's Identificador in
                                // AccessibleName, and EventoClickMenuSuperior uses it to find the
                                // option again.
                                BarButtonItem menuItem = CrearMenuItem(opcionMenuItem);
                                menuItem.ItemClick += EventoClickMenuSuperior;
                                menuGroupPage.ItemLinks.Add(menuItem);
                                // Same rule as the tiles: enabled if the description matches the
                                // user's or is "MIXTO".
                                if (opcionMenuItem.TipoEnlace.ToString() == TipoEnlace.FormularioAplicativo.ToString())
                                {
                                    if (DescripcionContribuyente != opcionMenuItem.DescripcionContribuyente)
                                    {
                                        if (opcionMenuItem.DescripcionContribuyente == "MIXTO")
                                        {
                                            menuItem.Enabled = true;
                                        }
                                        else
                                        {
                                            menuItem.Enabled = false;
                                        }
                                    }
                                }

                                // Habilitado false wins over the description rule because it runs
                                // afterwards.
                                if (opcionMenuItem.Habilitado == false)
                                {
                                    menuItem.Enabled = false;
                                }

                                //agregamos BarButtonItem (Opciones)
                                ribbonControl.Items.Add(menuItem);
                            }
                        }
                        //agregamos RibbonPageGroup
                        menuPage.Groups.Add(menuGroupPage);
                    }

                    //agregamos page
                    ribbonControl.Pages.Add(menuPage);
                }
            }
        }

        /// <summary>
        /// Selects the first ribbon page, which must exist, and redraws the tiles with the node
        /// BuscarMenuPadre returns for identifier OP-1.
        /// </summary>
        private void MostrarPantallaInicio()
        {
            ribbonControl.SelectedPage = ribbonControl.Pages[0];
            this.Refresh();
            MostrarMenuGrafico(agenteCp.BuscarMenuPadre(agenteCp.MenuGrafico, "OP-1"));
        }
        #endregion

        #region Eventos Menus
        /// <summary>
        /// Dispatches a tile click by option kind and link type. Because &amp;&amp; binds tighter
        /// than ||, the first test means "a composite option, or a final option of type Regresar".
        /// The tests are independent ifs; an identifier that is not found gives null, so no branch
        /// runs.
        /// </summary>
        protected void EventoClickMenuGrafico(object sender, EventArgs e)
        {
            MenuGrafico menuGrafico = (MenuGrafico)sender;
            // Looks the option up only in the graphical tree, since tiles are built from that tree
            // alone.
            OpcionMenu opcionMenu = agenteCp.BuscarMenu(agenteCp.MenuGrafico, menuGrafico.Identificador);

            if (opcionMenu is OpcionCompuesta || opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Regresar)
            {
                RepintarMenuGrafico(opcionMenu);
            }
            if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Aplicativo)
            {
                AbrirAplicativo(opcionMenu);
            }
            if (opcionMenu is OpcionFinal && (opcionMenu.TipoEnlace == TipoEnlace.Formulario || opcionMenu.TipoEnlace == TipoEnlace.FormularioAplicativo))
            {
                AbrirModulo(opcionMenu);
            }
            if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Explorador)
            {
                AbrirExplorador(opcionMenu);
            }
        }

        /// <summary>
        /// CrearInstanciaModulo returns the form and tells whether it already existed, and only a
        /// new instance is initialized. The form must implement IAplicativos, or the cast throws. A
        /// modal option is shown through MostrarDialogo; otherwise the form becomes an MDI child
        /// and the first merged ribbon page is selected.
        /// </summary>
        private void AbrirAplicativo(OpcionMenu opcionMenu)
        {
            bool existeInstancia;
            // The cast to XtraForm requires the created module to derive from it.
            XtraForm formulario = (XtraForm)AgenteCp.CrearInstanciaModulo(opcionMenu, out existeInstancia);
            formulario.StartPosition = FormStartPosition.CenterParent;
            formulario.Owner = this;
            IAplicativos aplicativo = (IAplicativos)formulario;

            if (!existeInstancia)
            {
                // Compares the short type name only. A GestorFormularios form receives the menu
                // option, and any other application form gets the parameterless Inicializar.
                if (aplicativo.GetType().Name == "GestorFormularios")
                {
                    aplicativo.Inicializar(opcionMenu);
                }
                else
                {
                    aplicativo.Inicializar();
                }
            }

            // An exact, case-sensitive match on the option name, "Desinstalar".
            if (opcionMenu.Nombre.Equals("Desinstalar"))
            {
                CargarModulosAbiertos(formulario);
            }

            if (opcionMenu.Modal)
            {
                aplicativo.MostrarDialogo();
            }
            else
            {
                formulario.MdiParent = this;
                formulario.Show();
                // When the child brings its own ribbon pages into this ribbon, the first of them
                // is brought to the front.
                if (ribbonControl.MergedPages != null)
                {
                    ribbonControl.SelectedPage = ribbonControl.MergedPages[0];
                }
                aplicativo.Mostrar();
            }
            // Set last, after the form has already been shown.
            formulario.ShowInTaskbar = false;
        }

        /// <summary>
        /// Collects the database identifier of every open-module shortcut and passes the list, as
        /// one List&lt;int&gt; argument, to the application's CargarModulosAbiertos method through
        /// AgenteCp.EjecutarMetodo. With no shortcuts, the method is not invoked at all.
        /// </summary>
        private void CargarModulosAbiertos(XtraForm aplicativo)
        {
            if (flpAccesos.Controls.Count > 0)
            {
                List<int> identificadores = new List<int>();
                foreach (AccesoDirecto acceso in flpAccesos.Controls.OfType<AccesoDirecto>())
                {
                    identificadores.Add(acceso.IdentificadorBD);
                }
                AgenteCp.EjecutarMetodo(aplicativo, "CargarModulosAbiertos", new object[] { identificadores });
            }
        }

        /// <summary>
        /// A Regresar option redraws the node BuscarMenuPadre returns for its IdentificadorPadre.
        /// Any other option redraws its own children, which is how a click on a group tile goes
        /// down one level. The cast requires the option found to be an OpcionCompuesta.
        /// </summary>
        private void RepintarMenuGrafico(OpcionMenu opcionMenu)
        {
            if (opcionMenu.TipoEnlace == TipoEnlace.Regresar)
            {
                MostrarMenuGrafico(agenteCp.BuscarMenuPadre(agenteCp.MenuGrafico, opcionMenu.IdentificadorPadre));
            }
            else
            {
                MostrarMenuGrafico((OpcionCompuesta)agenteCp.BuscarMenu(agenteCp.MenuGrafico, opcionMenu.Identificador));
            }
        }

        /// <summary>
        /// Resolves the clicked ribbon button through the identifier kept in AccessibleName, then
        /// dispatches by link type. For Funcion links it dispatches by the Intancia text: Abrir,
        /// Cerrar, Ayuda, AlertasAyuda, Modulos or Actualizar. Opening user administration or the
        /// modules window also shows a help alert of the matching type.
        /// </summary>
        protected void EventoClickMenuSuperior(object sender, ItemClickEventArgs e)
        {
            OpcionMenu opcionMenu = agenteCp.BuscarMenu(agenteCp.MenuSuperior, e.Item.AccessibleName);

            if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Aplicativo)
            {
                AbrirAplicativo(opcionMenu);
            }
            if (opcionMenu is OpcionFinal && (opcionMenu.TipoEnlace == TipoEnlace.Formulario || opcionMenu.TipoEnlace == TipoEnlace.FormularioAplicativo))
            {
                AbrirModulo(opcionMenu);
                // The alert is raised after the form is opened, so it appears on top of it.
                if (opcionMenu.Intancia.Equals("ADMUsuarios"))
                {
                    MostrarAlertaAyuda(TipoAyuda.Usuarios);
                }
            }
            if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Explorador)
            {
                AbrirExplorador(opcionMenu);
            }
            if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Funcion && opcionMenu.Intancia == "Abrir")
            {
                Abrir();
            }
            if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Funcion && opcionMenu.Intancia == "Cerrar")
            {
                Cerrar();
            }
            if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Funcion && opcionMenu.Intancia == "Ayuda")
            {
                MostrarAyuda();
            }
            if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Funcion && opcionMenu.Intancia == "AlertasAyuda")
            {
                ActivarDesactivarAyuda(opcionMenu);
            }
            if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Funcion && opcionMenu.Intancia == "Modulos")
            {
                AbrirModulos();
                MostrarAlertaAyuda(TipoAyuda.Modulos);
            }
            if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Funcion && opcionMenu.Intancia == "Actualizar")
            {
                ActualizarModulos();
            }
        }

        /// <summary>
        /// Opens the manual at XpathManualAyuda with the form as parent, through the Windows Forms
        /// Help class.
        /// </summary>
        private void MostrarAyuda()
        {
            Help.ShowHelp(this, VariablesGlobales.XpathManualAyuda);
        }

        /// <summary>
        /// Reads the current flag and writes its inverse to the exe configuration; for example,
        /// "True" becomes "False". Convert.ToBoolean throws a FormatException for any text other
        /// than true or false, ignoring case.
        /// </summary>
        private void ActivarDesactivarAyuda(OpcionMenu opcion)
        {
            bool mostrarAlertas = Convert.ToBoolean(VariablesGlobales.MostrarAlertas.ToString());
            ActualizarVariablesGlobales("MostrarAlertas", (!mostrarAlertas).ToString());
        }

        /// <summary>
        /// Maximized after Show, so the tile window fills the MDI client area.
        /// </summary>
        private void AbrirModulos()
        {
            modulos.Show();
            modulos.WindowState = FormWindowState.Maximized;
        }

        protected void EventoClickMenuPersonalizadoSuperior(object sender, ItemClickEventArgs e)
        {
        }
        #endregion

        #region Modulos
        /// <summary>
        /// Shows the module as an MDI child with no control box. It is shown minimized and then
        /// maximized, set TopMost, and pinned to the origin by FormularioLocationChanged. A
        /// shortcut is added only for a new instance, and never for ADMUsuarios, so reopening an
        /// open module does not duplicate its shortcut.
        /// </summary>
        private void AbrirModulo(OpcionMenu opcionMenu)
        {
            bool existeInstancia;
            Form formulario = AgenteCp.CrearInstanciaModulo(opcionMenu, out existeInstancia);
            formulario.ControlBox = false;
            formulario.MdiParent = this;
            formulario.WindowState = FormWindowState.Minimized;
            formulario.LocationChanged += FormularioLocationChanged;
            formulario.Show();
            formulario.WindowState = FormWindowState.Maximized;
            formulario.TopMost = true;

            if (ribbonControl.MergedPages != null)
            {
                ribbonControl.SelectedPage = ribbonControl.MergedPages[0];
            }

            // Case-sensitive match on the instance name "ADMUsuarios".
            if (!opcionMenu.Intancia.Equals("ADMUsuarios"))
            {
                if (!existeInstancia)
                {
                    // The shortcut carries everything needed later: Identificador for menu
                    // lookups, SeGuarda for the exit prompt, and IdentificadorBD for
                    // CargarModulosAbiertos.
                    AccesoDirecto accesoDirecto = new AccesoDirecto()
                    {
                        Identificador = opcionMenu.Identificador,
                        Opcion = opcionMenu.Nombre,
                        SeGuarda = opcionMenu.Guardar,
                        IdentificadorBD = opcionMenu.IdentificadorBD
                    };
                    accesoDirecto.ControlClick += EventoClickAccesoDirecto;
                    accesoDirecto.CerrarClick += EventoClickAccesoDirectoCerrar;
                    flpAccesos.Controls.Add(accesoDirecto);
                    PanelAccesoMostrar();
                }
            }
        }

        /// <summary>
        /// Keeps the panel width in step with the shortcuts: full width (200) while any remain,
        /// zero once the last is removed.
        /// </summary>
        public void ControlMenusAccesos()
        {
            if (flpAccesos.Controls.Count > 0)
            {
                PanelAccesoMostrar();
            }
            else
            {
                PanelAccesoOcultar();
            }
        }

        /// <summary>
        /// Removes the module from AgenteCp's registry and runs its Guardar method if the option
        /// asks for it. It then closes the first MDI child whose full type name is Libreria + "." +
        /// Intancia, for example Lib + "." + Frm gives Lib.Frm, disposes the form and removes the
        /// matching shortcut. Any exception makes it return false, which stops CerrarModulos and
        /// cancels closing the main window.
        /// </summary>
        private bool CerrarModulo(OpcionMenu opcionMenu)
        {
            try
            {
                Form formulario = AgenteCp.EliminarInstanciaModulo(opcionMenu);
                if (opcionMenu.Guardar)
                {
                    AgenteCp.EjecutarMetodo(formulario, "Guardar");
                }

                // Must match the child's namespace-qualified type name exactly for the child to be
                // closed.
                string nombreTipo = opcionMenu.Libreria + "." + opcionMenu.Intancia;
                foreach (Form hijo in MdiChildren)
                {
                    if (nombreTipo.Equals(hijo.GetType().FullName))
                    {
                        hijo.Close();
                        break;
                    }
                }

                formulario.RemoveOwnedForm(this);
                formulario.Dispose();
                formulario.Close();
                formulario = null;
                // Forces a full collection after the form is released.
                GC.Collect();

                // Matches by menu Identificador, the same key AbrirModulo gave the shortcut.
                foreach (AccesoDirecto acceso in flpAccesos.Controls.OfType<AccesoDirecto>())
                {
                    if (acceso.Identificador.Equals(opcionMenu.Identificador))
                    {
                        flpAccesos.Controls.Remove(acceso);
                    }
                }

                // Hides the panel when the shortcut removed was the last one.
                ControlMenusAccesos();

                // HasChildren counts every child control of this form, including the ribbon and
                // panels, not only MDI children.
                if (HasChildren)
                {
                    MdiChildren[0].WindowState = FormWindowState.Maximized;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private void AbrirModulo(CabeceraFormulario cabecera, string ruta)
        {
        }

        /// <summary>
        /// Builds a launcher address from the RutaLanzadorEnlaces setting plus escaped opcion and
        /// nit query values. For example, a base B, an instance "IVA mensual" and user 123 give
        /// B?opcion=IVA%20mensual&amp;nit=123. A null user is sent as an empty nit.
        /// </summary>
        private void AbrirExplorador(OpcionMenu opcionMenu)
        {
            string rutaLanzador = ConfigurationManager.AppSettings.Get("RutaLanzadorEnlaces");
            string enlace = rutaLanzador + "?opcion=" + Uri.EscapeDataString(opcionMenu.Intancia.ToString()) + "&nit=" + Uri.EscapeDataString(VariablesGlobales.UsuarioLogueado ?? string.Empty);
            // Hands the address to the shell, which opens it with its default handler.
            Process.Start(enlace);
        }

        private void Cerrar()
        {
            Close();
        }

        /// <summary>
        /// Accepts a file only if its name is FORM_*.zip, its header Nit equals the logged-in user,
        /// and the tax and form it names are installed. Each failed check shows its own warning. A
        /// file that passes is handed to the two-argument AbrirModulo with its full path.
        /// </summary>
        private void Abrir()
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // SafeFileName has no folder, so only the name and extension are checked.
                if (VerificarArhivo(openFileDialog.SafeFileName))
                {
                    CabeceraFormulario cabecera = agenteCp.AbrirArchivo(openFileDialog.FileName);
                    if (cabecera.Nit == VariablesGlobales.UsuarioLogueado)
                    {
                        if (VerificarPlantillaInstalada(cabecera))
                        {
                            AbrirModulo(cabecera, openFileDialog.FileName);
                        }
                        else
                        {
                            // The module label joins the tax code and the form number, leaving the
                            // number out when it is 0. For example, IVA with form 200 shows
                            // IVA200, and IVA with form 0 shows IVA.
                            XtraMessageBox.Show(this, "Debe tener instalado el módulo " + cabecera.Impuesto + (cabecera.Formulario == 0 ? string.Empty : cabecera.Formulario.ToString()) + " instalado para abrir este archivo", "Alerta",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(this, "El archivo seleccionado no corresponde al usuario logueado.", "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    XtraMessageBox.Show(this, "El archivo seleccionado no es un archivo válido.", "Alerta",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Needs an internet connection and at least one installed form. After a Yes, it downloads
        /// every installed template again and restarts with the argument "actualizar" when the
        /// download returns a list. Any exception is rethrown as a new Exception carrying only the
        /// message.
        /// </summary>
        private void ActualizarModulos()
        {
            try
            {
                UtilitariosCP utilitarios = new UtilitariosCP();
                if (utilitarios.VerificarConexion())
                {
                    OperacionesFormulario operacionesFormulario = new OperacionesFormulario();
                    List<Plantilla> instalados = operacionesFormulario.RecuperarFormulariosInstalados();
                    if (instalados.Count > 0)
                    {
                        List<int> identificadores = new List<int>();
                        foreach (Plantilla plantilla in instalados)
                        {
                            identificadores.Add(plantilla.Identificador);
                        }

                        if (XtraMessageBox.Show(this, "Para completar la actualización de los módulos instalados, se reiniciara el aplicativo. ¿Está seguro de continuar?", "Confirmación",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The two null string arguments are passed explicitly typed as string.
                            List<Plantilla> descargados = operacionesFormulario.DescargarFormulario(identificadores, (string)null, (string)null, VariablesGlobales.UsuarioLogueado);
                            if (descargados != null)
                            {
                                // Application.Exit only asks the forms to close and then returns,
                                // so the next line still starts the new process.
                                Application.Exit();
                                Process.Start(Application.ExecutablePath, "actualizar");
                            }
                        }
                        // Runs whether the user answered Yes or No, looking for an "Agente" folder
                        // among the templates.
                        VerificarActualizacionSoftware();
                    }
                    else
                    {
                        XtraMessageBox.Show(this, "No tiene ningún módulo instalado", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    XtraMessageBox.Show(this, "No existe una conexión a internet para la actualización de los módulos ", "Alerta",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Searches the templates folder, at any depth, for directories named exactly "Agente". For
        /// each one it appends "exe path|found folder|startup folder" to parametros.txt beside the
        /// executable, exits, and starts ActualizarSoftware.exe from the same folder.
        /// </summary>
        private void VerificarActualizacionSoftware()
        {
            string[] directorios = Directory.GetDirectories(VariablesGlobales.XpathPlantillas, "Agente", SearchOption.AllDirectories);
            foreach (string directorio in directorios)
            {
                if (XtraMessageBox.Show(this, "Se detecto cambios del aplicativo Agentes, se reiniciara el aplicativo para la realizar la actualización", "Actualización",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    string parametros = Application.ExecutablePath + "|" + directorio + "|" + Application.StartupPath;
                    // The true argument appends, so earlier runs' lines stay in the file ahead of
                    // the new one.
                    StreamWriter escritor = new StreamWriter(Application.StartupPath + "\\parametros.txt", true);
                    escritor.Write(parametros);
                    escritor.Close();
                    Application.Exit();
                    Process.Start(Application.StartupPath + "\\ActualizarSoftware.exe");
                }
            }
        }

        /// <summary>
        /// A case-sensitive test on both parts of the name. For example, FORM_IVA200.zip passes,
        /// while form_IVA200.zip and FORM_IVA200.ZIP fail.
        /// </summary>
        private static bool VerificarArhivo(string file)
        {
            string nombre = Path.GetFileName(file);
            if (Path.GetExtension(file) == ".zip" && nombre.Substring(0, 5) == "FORM_")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches on the tax code and the form number together against the installed forms list.
        /// </summary>
        public bool VerificarPlantillaInstalada(CabeceraFormulario cabecera)
        {
            return VariablesGlobales.FormulariosInstalados.Exists(p => p.SiglaImpuesto == cabecera.Impuesto && p.Formulario == cabecera.Formulario);
        }
        #endregion

        #region Mostrar Barra
        /// <summary>
        /// Clears the status bar and adds four items in this order: the user's name, the document
        /// label with the user identifier, an "Actualizado" icon, and the current time and date on
        /// the right. The date follows the culture set in the constructor.
        /// </summary>
        private void MostrarBarraInferior()
        {
            //Capturamos la información del usuario logueado para mostrarlo en la barra inferior
            ribbonStatusBar.ItemLinks.Clear();
            OperacionesUsuario ouser = new OperacionesUsuario();
            // Both casts come from the same lookup; at most one of them is non-null.
            Dependiente dependiente = ouser.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Dependiente;
            Contribuyente contribuyente = ouser.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Contribuyente;
            //obtenemos el nombre del Contribuyente
            var contribuyente_nombre = " ";
            var info = " ";

            // A Dependiente shows their full name under "Nombre:", and a Contribuyente shows Razon
            // under "Razón social:".
            if (VariablesGlobales.UsuarioLogueado != string.Empty)
            {

                // A Dependiente is checked first; if the lookup gives neither type, the caption
                // stays blank.
                if (dependiente != null)
                {
                    info = dependiente.Nombres + " " + dependiente.PrimerApellido + " " + dependiente.SegundoApellido;
                    contribuyente_nombre = "Nombre: ";
                }
                else if (contribuyente != null)
                {
                    info = contribuyente.Razon;
                    contribuyente_nombre = "Razón social: ";
                }

            }

            var barContribuyenteItem = new BarStaticItem() { Caption = contribuyente_nombre + info, Id = 0, Name = "Nombre Usuario", TextAlignment = StringAlignment.Far };
            ribbonStatusBar.ItemLinks.Add(barContribuyenteItem);
            //obtenemos el NIT
            string contribuyente_nit = string.Empty;
            // The identifier is shown as entered at login, whatever the document label turns out
            // to be.
            var info2 = VariablesGlobales.UsuarioLogueado;
            if (VariablesGlobales.UsuarioLogueado != string.Empty)
            {
                // The lookup is repeated here. A Contribuyente is labelled NIT, a Dependiente uses
                // its own TipoDocumento, and neither gives "0". For example, a Dependiente whose
                // TipoDocumento is CI and identifier is 123 shows "CI: 123".
                contribuyente = ouser.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Contribuyente;
                contribuyente_nit = "NIT";
                if (contribuyente == null)
                {
                    dependiente = ouser.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Dependiente;
                    contribuyente_nit = dependiente == null ? "0" : dependiente.TipoDocumento;
                }
            }
            var barItemNit = new BarStaticItem() { Caption = contribuyente_nit + ": " + info2, Id = 1, Name = "NIT", TextAlignment = StringAlignment.Far };
            ribbonStatusBar.ItemLinks.Add(barItemNit);

            // The icon file is loaded from the images folder on every redraw of the bar.
            var barIconItem = new BarStaticItem() { Caption = "Actualizado", Glyph = Image.FromFile(VariablesGlobales.XpathImagenes + "Agente-icon.png"), Id = 3, Name = "Actualizado", TextAlignment = StringAlignment.Near };
            ribbonStatusBar.ItemLinks.Add(barIconItem);

            var barFechaItem = new BarStaticItem()
            {
                Caption = "Último ingreso " + DateTime.Now.ToShortTimeString() + " - " + DateTime.Now.ToShortDateString(),
                Id = 4,
                Name = "Fecha",
                TextAlignment = StringAlignment.Far,
                Alignment = BarItemLinkAlignment.Right
            };
            ribbonStatusBar.ItemLinks.Add(barFechaItem);
        }
        #endregion

        #region CreateMenu
        /// <summary>
        /// Crear el Menu que contendra subpermisos y la respectiva barra de opciones.
        /// <para>Convercion de tipo de dato string a <seealso cref="RibbonPage"/> .</para>
        /// </summary>
        /// <param name="opcionMenuPage">Menu que contiene subpermisos</param>
        /// <returns><see cref="RibbonPage"/> - Objeto de presentación que contendra subpermisos adentro</returns>
        private static RibbonPage CrearMenuPage(OpcionMenu opcionMenuPage)
        {
            // The page's Name and Text both come from the option name, so two pages with the same
            // name get the same Name.
            var menuPage = new RibbonPage()
            {
                Name = "menuPage" + opcionMenuPage.Nombre,
                Text = opcionMenuPage.Nombre
            };
            return menuPage;
        }

        /// <summary>
        /// Crear RibbonPageGroup donde se ubicaran todas las opciones habilitadas del <see cref="MenuItem"/>
        /// </summary>
        /// <param name="opcionMenuGroupPage">Item colección de <see cref="MenuItem"/></param>
        /// <returns><seealso cref="RibbonPageGroup"/> - Obj items</returns>
        private static RibbonPageGroup CrearMenuGroup(OpcionMenu opcionMenuGroupPage)
        {
            // The group's caption button is hidden, and its text is not clipped.
            var menuGroup = new RibbonPageGroup
            {
                Name = "groupPage" + opcionMenuGroupPage.Nombre,
                Text = opcionMenuGroupPage.Nombre,
                AllowTextClipping = false,
                ShowCaptionButton = false
            };
            return menuGroup;
        }

        /// <summary>
        /// Crear BarButtonItem por MenuItem.
        /// </summary>
        /// <param name="opcionMenuItem"><see cref="MenuItem"/></param>
        /// <returns><seealso cref="BarButtonItem"/> - Obj Resultado.</returns>
        private BarButtonItem CrearMenuItem(OpcionMenu opcionMenuItem)
        {
            // Loads the same image file twice, as separate Image objects for the large and small
            // glyphs. A missing file throws while the ribbon is being built.
            BarButtonItem menuItem = new BarButtonItem()
            {
                Caption = opcionMenuItem.Nombre,
                AccessibleName = opcionMenuItem.Identificador,
                LargeGlyph = Image.FromFile(VariablesGlobales.XpathImagenes + opcionMenuItem.Imagen),
                Glyph = Image.FromFile(VariablesGlobales.XpathImagenes + opcionMenuItem.Imagen),
                Name = "barButtonItem" + opcionMenuItem.Nombre
            };
            return menuItem;
        }

        #endregion

        #region EventosFile
        /// <summary>
        /// SynchronizingObject is set to this form in InitializeComponent, so this handler runs on
        /// the UI thread and can rebuild controls directly.
        /// </summary>
        private void OnFileSystemWatcherMenusChanged(object sender, FileSystemEventArgs fileSystemEventArgs)
        {

            MostrarMenusDinamicos();
        }

        /// <summary>
        /// Also runs on the UI thread through the watcher's SynchronizingObject.
        /// </summary>
        void OnFileSystemWatcherUsersChanged(object sender, FileSystemEventArgs fileSystemEventArgs)
        {
            MostrarBarraInferior();
        }
        #endregion
        #region Metodos Explorador principal

        public void MostrarFormulario(CabeceraFormulario cabecera, string metodo)
        {

        }

        #endregion

        /// <summary>
        /// Puts a moved module window back at the top-left corner of the MDI area. When the handler
        /// runs again for that assignment, it sets the same point.
        /// </summary>
        void FormularioLocationChanged(object sender, EventArgs e)
        {
            Form frmSender = sender as Form;
            frmSender.Location = new Point(0, 0);
        }

        public void ActualizarNombreFormulario(string nombre)
        {

        }

        public void CerrarFormulario()
        {
        }

        /// <summary>
        /// Quick-access "home" action that returns the tiles and the ribbon to their starting page.
        /// </summary>
        private void EventoClickQuickAccessMenuInicio(object sender, EventArgs e)
        {
            MostrarPantallaInicio();
        }

        private void EventoClickQuickAccessMenuSalir(object sender, EventArgs e)
        {
            this.Close();
        }

        void XtraTabControlSelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
        }

        /// <summary>
        /// When leaving a tab whose caption is not empty, its first control must implement
        /// IFormularios, or the cast throws. Its GuardarVariable method is then called through
        /// AgenteCp.EjecutarMetodo before the new tab is shown.
        /// </summary>
        void XtraTabControlSelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            //pestaña saliendo
            if (e.PrevPage.Text != string.Empty)
            {
                IFormularios formularioSaliendo = (IFormularios)e.PrevPage.Controls[0];
                AgenteCp.EjecutarMetodo(formularioSaliendo, "GuardarVariable");
            }
        }

        /// <summary>
        /// Uses the clicked button's caption as the skin name for the bars controller.
        /// </summary>
        private void EventoClickBtnSkin(object sender, EventArgs e)
        {

            SimpleButton sb = (SimpleButton)sender;

            barAndDockingController.LookAndFeel.SkinName = sb.Text;
            barAndDockingController.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            barAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;

            barAndDockingController.PropertiesBar.AllowLinkLighting = false;
        }

        /// <summary>
        /// Asks for confirmation only while some open module is marked to be saved. On Yes, every
        /// module is closed and saved through CerrarModulos, and a failure there cancels the exit.
        /// On No, the exit is cancelled. With nothing to save, the form closes without asking.
        /// </summary>
        private void PrincipalFormClosing(object sender, FormClosingEventArgs e)
        {
            if (ExisteModulosPersistibles())
            {
                if (XtraMessageBox.Show(this, "¿Está seguro que desea salir del aplicativo?. Si continúa todos los módulos abiertos se guardarán.", "Confirmación",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (CerrarModulos())
                    {
                        // The form is disposed from inside its own closing handler once all
                        // modules have closed.
                        Dispose();
                        GC.Collect();

                    }
                    else
                    {
                        e.Cancel = true;
                    }

                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                GC.Collect();

            }

        }

        /// <summary>
        /// True as soon as one shortcut has SeGuarda set; returns false when the panel is empty.
        /// </summary>
        private bool ExisteModulosPersistibles()
        {
            bool modulosPersistibles = false;
            foreach (var acceso in flpAccesos.Controls.OfType<AccesoDirecto>())
            {
                if (acceso.SeGuarda)
                {
                    modulosPersistibles = true;
                    break;
                }
            }
            return modulosPersistibles;

        }

        /// <summary>
        /// Always takes the first remaining shortcut, looks its option up in the graphical tree and
        /// then in the ribbon tree, and closes it. The loop only advances because a successful
        /// CerrarModulo removes that shortcut from flpAccesos. The first failure stops the loop and
        /// returns false.
        /// </summary>
        public bool CerrarModulos()
        {
            bool cerro = true;


            while (flpAccesos.Controls.Count > 0)
            {
                AccesoDirecto acceso = flpAccesos.Controls.OfType<AccesoDirecto>().FirstOrDefault();
                OpcionMenu menuPadre = agenteCp.BuscarMenu(agenteCp.MenuGrafico, acceso.Identificador)
                                       ?? agenteCp.BuscarMenu(agenteCp.MenuSuperior, acceso.Identificador);

                if (!CerrarModulo(menuPadre))
                {
                    cerro = false;
                    break;
                }

            }

            GC.Collect();
            return cerro;
        }

        /// <summary>
        /// Writes one appSettings value into the executable's configuration file and refreshes the
        /// cached section, so later ConfigurationManager.AppSettings reads see the new value. The
        /// key must already exist; otherwise the indexer returns null.
        /// </summary>
        private void ActualizarVariablesGlobales(string key, string value)
        {

            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configuration.AppSettings.Settings[key].Value = value;
            configuration.Save();

            ConfigurationManager.RefreshSection("appSettings");

        }


        /// <summary>
        /// The modules window is shown once the main form appears. The welcome alert is shown only
        /// while the MostrarMensajeBienvenida setting is true, and the setting is then switched to
        /// false, so the alert appears on first start only.
        /// </summary>
        private void Principal_Shown(object sender, EventArgs e)
        {

            modulos.Show();
            if (Convert.ToBoolean(VariablesGlobales.MostrarMensajeBienvenida))
            {
                //Alertamos
                alertControl.Show(this, "Mensaje de Inicio", "Bienvenid@ al software Agentes de Información de la Oficina Tributaria Modelo");
                ActualizarVariablesGlobales("MostrarMensajeBienvenida", "false");
            }


        }

        /// <summary>
        /// Picks one tip at random among those whose Tipo equals the given type, and only while
        /// alerts are enabled. For example, with three matching tips, Next(0, 3) returns 0, 1 or 2.
        /// Any exception, including a ListaAyudas that was never loaded, is swallowed, and no alert
        /// is shown.
        /// </summary>
        private void MostrarAlertaAyuda(TipoAyuda tipo)
        {
            try
            {
                //recuperamos la lista

                var ayudas =
                    ListaAyudas.Ayudas.Where(x => x.Tipo == (short)tipo).ToList();

                // Convert.ToBoolean parses the stored setting; invalid text throws and ends up in
                // the empty catch below.
                if (Convert.ToBoolean(VariablesGlobales.MostrarAlertas) && ayudas.Count > 0)
                {

                    Random r = new Random();

                    int random = r.Next(0, ayudas.Count);

                    AlertaAyuda alerta = ayudas.ElementAt(random);

                    if (alerta != null)
                    {
                        DevExpress.XtraBars.Alerter.AlertInfo info = new DevExpress.XtraBars.Alerter.AlertInfo(alerta.TituloAyuda, alerta.Ayuda);
                        if (!string.IsNullOrEmpty(alerta.Imagen))
                        {
                            // The tip image, when given, comes from the support folder.
                            info.Image = Image.FromFile(VariablesGlobales.XpathSoporte + alerta.Imagen);
                        }
                        alertControl.Show(this, info);
                        // Remembered only when an alert is actually shown, so the next button
                        // stays on the same topic.
                        TipoAyudaAlertaActual = tipo;
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Every alert window gets a fixed 350 by 200 size before it opens.
        /// </summary>
        private void alertControl_BeforeFormShow(object sender, DevExpress.XtraBars.Alerter.AlertFormEventArgs e)
        {
            e.AlertForm.Height = 200;
            e.AlertForm.Width = 350;
        }

        /// <summary>
        /// The button names match the AlertButton names set in InitializeComponent. The "next"
        /// button shows another tip of the last type, and the disable button writes "false" to
        /// MostrarAlertas.
        /// </summary>
        private void alertControl_ButtonClick(object sender, DevExpress.XtraBars.Alerter.AlertButtonClickEventArgs e)
        {
            if (e.ButtonName.Equals("btnAlertSiguiente"))
            {
                MostrarAlertaAyuda(TipoAyudaAlertaActual);
            }
            if (e.ButtonName.Equals("btnAlertDeshabilitar"))
            {
                ActualizarVariablesGlobales("MostrarAlertas", "false");
            }
        }

        /// <summary>
        /// A shortcut click reopens its module through AbrirModulo. The instance already exists, so
        /// no second shortcut is added. The option is searched in the graphical tree first, then in
        /// the ribbon tree.
        /// </summary>
        protected void EventoClickAccesoDirecto(object sender, EventArgs e)
        {
            AccesoDirecto accesoDirecto = (AccesoDirecto)sender;
            OpcionMenu menuPadre = agenteCp.BuscarMenu(agenteCp.MenuGrafico, accesoDirecto.Identificador)
                                   ?? agenteCp.BuscarMenu(agenteCp.MenuSuperior, accesoDirecto.Identificador);
            AbrirModulo(menuPadre);
        }

        /// <summary>
        /// Looks the option up in the graphical menu tree and closes it through CerrarModulo.
        /// </summary>
        protected void EventoClickAccesoDirectoCerrar(object sender, EventArgs e)
        {
            AccesoDirecto accesoDirecto = (AccesoDirecto)sender;
            OpcionMenu menuPadre = agenteCp.BuscarMenu(agenteCp.MenuGrafico, accesoDirecto.Identificador);
            CerrarModulo(menuPadre);
        }

        /// <summary>
        /// The button text records the panel state: "&lt;" while expanded and "&gt;" while
        /// collapsed.
        /// </summary>
        private void btnAccesos_Click(object sender, EventArgs e)
        {
            if (btnAccesos.Text == "<")
            {
                PanelAccesoMinimizar();
            }
            else
            {
                PanelAccesoMostrar();
            }
        }

        /// <summary>
        /// Collapses the panel to 40 pixels by zeroing the first column of both tables, which
        /// leaves only the toggle button and the vertical "Módulos Abiertos" label visible.
        /// </summary>
        private void PanelAccesoMinimizar()
        {
            PanelAccesos.Width = 40;
            btnAccesos.Text = ">";
            TablaAccesosControles.ColumnStyles[0].Width = 0;
            TablaAccesosTitulo.ColumnStyles[0].Width = 0;

        }

        /// <summary>
        /// Hides the panel completely; the button text is left unchanged.
        /// </summary>
        private void PanelAccesoOcultar()
        {
            PanelAccesos.Width = 0;
        }

        /// <summary>
        /// Restores the full 200-pixel layout with the shortcut list and the title column.
        /// </summary>
        private void PanelAccesoMostrar()
        {
            PanelAccesos.Width = 200;
            btnAccesos.Text = "<";
            TablaAccesosControles.ColumnStyles[0].Width = 200;
            TablaAccesosTitulo.ColumnStyles[0].Width = 160;
        }

        #region Diseñador
        private System.ComponentModel.IContainer components = null;
        private RibbonControl ribbonControl;
        private RibbonStatusBar ribbonStatusBar;
        private BarAndDockingController barAndDockingController;
        /// <summary>
        /// Watches the menus folder; wired in ConfiguracionCambiosXmlMenus.
        /// </summary>
        private FileSystemWatcher fileSystemWatcherMenus;
        private OpenFileDialog openFileDialog;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private FileSystemWatcher fileSystemWatcherUsers;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl;
        private ImageList listaImagenes;
        private PanelControl PanelAccesos;
        private TableLayoutPanel TablaAccesos;
        private TableLayoutPanel TablaAccesosTitulo;
        private SimpleButton btnAccesos;
        private LabelControl lblTituloAccesos;
        private TableLayoutPanel TablaAccesosControles;
        /// <summary>
        /// Holds one AccesoDirecto per open module. Its contents are what
        /// ExisteModulosPersistibles, CerrarModulos and CargarModulosAbiertos work from.
        /// </summary>
        private FlowLayoutPanel flpAccesos;
        private LabelControl lblModulosAbiertos;

        /// <summary>
        /// Disposes the designer container, then lets the base form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. It also starts a splash screen, points both watchers'
        /// SynchronizingObject at this form, and gives the alert buttons ImageIndex values that
        /// match listaImagenes: 0 for disable and 1 for next. The form itself is made an MDI
        /// container that opens maximized with a fixed border.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(EVRITEC.Elsavan.PrincipalAgente.SplashScreenAgente), true, true);
            DevExpress.XtraBars.Alerter.AlertButton btnAlertSiguiente = new DevExpress.XtraBars.Alerter.AlertButton();
            DevExpress.XtraBars.Alerter.AlertButton btnAlertDeshabilitar = new DevExpress.XtraBars.Alerter.AlertButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            this.ribbonControl = new RibbonControl();
            this.barAndDockingController = new BarAndDockingController();
            this.ribbonStatusBar = new RibbonStatusBar();
            this.fileSystemWatcherMenus = new FileSystemWatcher();
            this.openFileDialog = new OpenFileDialog();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.fileSystemWatcherUsers = new FileSystemWatcher();
            this.alertControl = new DevExpress.XtraBars.Alerter.AlertControl();
            this.listaImagenes = new ImageList();
            this.PanelAccesos = new PanelControl();
            this.TablaAccesos = new TableLayoutPanel();
            this.TablaAccesosTitulo = new TableLayoutPanel();
            this.btnAccesos = new SimpleButton();
            this.lblTituloAccesos = new LabelControl();
            this.TablaAccesosControles = new TableLayoutPanel();
            this.flpAccesos = new FlowLayoutPanel();
            this.lblModulosAbiertos = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherMenus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelAccesos)).BeginInit();
            this.PanelAccesos.SuspendLayout();
            this.TablaAccesos.SuspendLayout();
            this.TablaAccesosTitulo.SuspendLayout();
            this.TablaAccesosControles.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.Controller = this.barAndDockingController;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new BarItem[] { this.ribbonControl.ExpandCollapseItem });
            this.ribbonControl.Location = new Point(0, 0);
            this.ribbonControl.MaxItemId = 1;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl.Size = new Size(1008, 23);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.LookAndFeel.SkinName = "Seven Classic";
            this.barAndDockingController.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.barAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new Point(0, 705);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new Size(1008, 25);
            // 
            // fileSystemWatcherMenus
            // 
            this.fileSystemWatcherMenus.EnableRaisingEvents = true;
            this.fileSystemWatcherMenus.SynchronizingObject = this;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Office 2010 Silver";
            // 
            // fileSystemWatcherUsers
            // 
            this.fileSystemWatcherUsers.EnableRaisingEvents = true;
            this.fileSystemWatcherUsers.SynchronizingObject = this;
            // 
            // alertControl
            // 
            btnAlertSiguiente.Hint = "Siguiente ayuda";
            btnAlertSiguiente.ImageIndex = 1;
            btnAlertSiguiente.Name = "btnAlertSiguiente";
            btnAlertDeshabilitar.Hint = "Deshabilitar ayudas rápidas";
            btnAlertDeshabilitar.ImageIndex = 0;
            btnAlertDeshabilitar.Name = "btnAlertDeshabilitar";
            this.alertControl.Buttons.Add(btnAlertSiguiente);
            this.alertControl.Buttons.Add(btnAlertDeshabilitar);
            this.alertControl.Images = this.listaImagenes;
            this.alertControl.ButtonClick += new DevExpress.XtraBars.Alerter.AlertButtonClickEventHandler(this.alertControl_ButtonClick);
            this.alertControl.BeforeFormShow += new DevExpress.XtraBars.Alerter.AlertFormEventHandler(this.alertControl_BeforeFormShow);
            // 
            // listaImagenes
            // 
            this.listaImagenes.ImageStream = ((ImageListStreamer)(resources.GetObject("listaImagenes.ImageStream")));
            this.listaImagenes.TransparentColor = Color.Transparent;
            this.listaImagenes.Images.SetKeyName(0, "deshabilitar.png");
            this.listaImagenes.Images.SetKeyName(1, "siguiente.png");
            // 
            // PanelAccesos
            // 
            this.PanelAccesos.Controls.Add(this.TablaAccesos);
            this.PanelAccesos.Dock = DockStyle.Left;
            this.PanelAccesos.Location = new Point(0, 23);
            this.PanelAccesos.Margin = new Padding(2);
            this.PanelAccesos.Name = "PanelAccesos";
            this.PanelAccesos.Size = new Size(200, 682);
            this.PanelAccesos.TabIndex = 3;
            // 
            // TablaAccesos
            // 
            this.TablaAccesos.ColumnCount = 1;
            this.TablaAccesos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TablaAccesos.Controls.Add(this.TablaAccesosTitulo, 0, 0);
            this.TablaAccesos.Controls.Add(this.TablaAccesosControles, 0, 1);
            this.TablaAccesos.Dock = DockStyle.Fill;
            this.TablaAccesos.Location = new Point(2, 2);
            this.TablaAccesos.Margin = new Padding(0);
            this.TablaAccesos.Name = "TablaAccesos";
            this.TablaAccesos.RowCount = 2;
            this.TablaAccesos.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.TablaAccesos.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TablaAccesos.Size = new Size(196, 678);
            this.TablaAccesos.TabIndex = 5;
            // 
            // TablaAccesosTitulo
            // 
            this.TablaAccesosTitulo.BackColor = SystemColors.Control;
            this.TablaAccesosTitulo.ColumnCount = 2;
            this.TablaAccesosTitulo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 165F));
            this.TablaAccesosTitulo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35F));
            this.TablaAccesosTitulo.Controls.Add(this.btnAccesos, 1, 0);
            this.TablaAccesosTitulo.Controls.Add(this.lblTituloAccesos, 0, 0);
            this.TablaAccesosTitulo.Dock = DockStyle.Fill;
            this.TablaAccesosTitulo.Location = new Point(0, 0);
            this.TablaAccesosTitulo.Margin = new Padding(0);
            this.TablaAccesosTitulo.Name = "TablaAccesosTitulo";
            this.TablaAccesosTitulo.RowCount = 1;
            this.TablaAccesosTitulo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TablaAccesosTitulo.Size = new Size(196, 35);
            this.TablaAccesosTitulo.TabIndex = 6;
            // 
            // btnAccesos
            // 
            this.btnAccesos.AllowFocus = false;
            this.btnAccesos.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnAccesos.Dock = DockStyle.Fill;
            this.btnAccesos.Location = new Point(165, 0);
            this.btnAccesos.Margin = new Padding(0);
            this.btnAccesos.Name = "btnAccesos";
            this.btnAccesos.Size = new Size(35, 35);
            this.btnAccesos.TabIndex = 2;
            this.btnAccesos.Text = "<";
            this.btnAccesos.Click += new EventHandler(this.btnAccesos_Click);
            // 
            // lblTituloAccesos
            // 
            this.lblTituloAccesos.Appearance.BackColor = SystemColors.Control;
            this.lblTituloAccesos.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblTituloAccesos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTituloAccesos.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblTituloAccesos.Dock = DockStyle.Fill;
            this.lblTituloAccesos.Location = new Point(0, 0);
            this.lblTituloAccesos.Margin = new Padding(0);
            this.lblTituloAccesos.Name = "lblTituloAccesos";
            this.lblTituloAccesos.Size = new Size(165, 35);
            this.lblTituloAccesos.TabIndex = 0;
            this.lblTituloAccesos.Text = "MODULOS ABIERTOS";
            // 
            // TablaAccesosControles
            // 
            this.TablaAccesosControles.ColumnCount = 2;
            this.TablaAccesosControles.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 165F));
            this.TablaAccesosControles.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35F));
            this.TablaAccesosControles.Controls.Add(this.flpAccesos, 0, 0);
            this.TablaAccesosControles.Controls.Add(this.lblModulosAbiertos, 1, 0);
            this.TablaAccesosControles.Dock = DockStyle.Fill;
            this.TablaAccesosControles.Location = new Point(0, 35);
            this.TablaAccesosControles.Margin = new Padding(0);
            this.TablaAccesosControles.Name = "TablaAccesosControles";
            this.TablaAccesosControles.RowCount = 1;
            this.TablaAccesosControles.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TablaAccesosControles.Size = new Size(196, 643);
            this.TablaAccesosControles.TabIndex = 0;
            // 
            // flpAccesos
            // 
            this.flpAccesos.BackColor = SystemColors.Control;
            this.flpAccesos.Dock = DockStyle.Fill;
            this.flpAccesos.Location = new Point(0, 0);
            this.flpAccesos.Margin = new Padding(0);
            this.flpAccesos.Name = "flpAccesos";
            this.flpAccesos.Size = new Size(165, 643);
            this.flpAccesos.TabIndex = 0;
            // 
            // lblModulosAbiertos
            // 
            this.lblModulosAbiertos.Appearance.BackColor = SystemColors.Control;
            this.lblModulosAbiertos.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblModulosAbiertos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblModulosAbiertos.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblModulosAbiertos.Dock = DockStyle.Fill;
            this.lblModulosAbiertos.Location = new Point(165, 0);
            this.lblModulosAbiertos.Margin = new Padding(0);
            this.lblModulosAbiertos.Name = "lblModulosAbiertos";
            this.lblModulosAbiertos.Size = new Size(35, 643);
            this.lblModulosAbiertos.TabIndex = 4;
            this.lblModulosAbiertos.Text = "M\nó\nd\nu\nl\no\ns\n\n\nA\nb\ni\ne\nr\nt\no\ns\n";
            // 
            // Principal
            // 
            this.Appearance.BackColor = Color.White;
            this.Appearance.BackColor2 = Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1008, 730);
            this.Controls.Add(this.PanelAccesos);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "Principal";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "AGENTES DE INFORMACIÓN";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.PrincipalFormClosing);
            this.Shown += new EventHandler(this.Principal_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherMenus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelAccesos)).EndInit();
            this.PanelAccesos.ResumeLayout(false);
            this.TablaAccesos.ResumeLayout(false);
            this.TablaAccesosTitulo.ResumeLayout(false);
            this.TablaAccesosControles.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
