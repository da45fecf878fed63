/*
 * Loads the graphic and upper menus, creates module forms by library and instance name, and runs
 * startup chores such as loading libraries, checking backups and reading service routes. Menus
 * come from files under the menu path through OperacionesMenu. In the upper menu, the sub-options
 * of one special entry are disabled when no loaded assembly matches their library. Forms requested
 * with caching are stored in the FormulariosCacheados singleton under the key "Libreria.Intancia",
 * so later requests for that key return the same Form until EliminarInstanciaModulo drops it.
 */
using CalneLix.ControlAgente.EN;
using CalneLix.ControlAgente.CP;
using CalneLix.ControlAgente.Utilitarios;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.IO;
using System.Reflection;

namespace CalneLix.PrincipalAgente.CP
{
    public class AgenteCp
    {
        #region Componentes

        public OpcionCompuesta MenuGrafico; //Menú grafico de acceso rapido
        public OpcionCompuesta MenuSuperior; // Menú superior de acceso a modulos
        public OpcionCompuesta MenuSuperiorPersonalizado; // Menú superior personalizado de acceso a modulos
        private UtilitariosCP utilitarios; // Metodos utilitarios generales
        private OperacionesMenu operacionesMenu; // Operaciones para el manejo de los menus
        private OperacionesGenerales operacionesGenerales; // Operaciones generales de la aplicación
        private OperacionesFormulario operacionesFormulario; // Operaciones sobre el manejo de los formularios
        private OperacionesUsuario operacionesUsuario;

        #endregion

        #region Constructor
        /// <summary>
        /// operacionesFormulario is not created here; CargarLibrerias creates a new one each time
        /// it runs.
        /// </summary>
        public AgenteCp()
        {
            utilitarios = new UtilitariosCP();
            operacionesMenu = new OperacionesMenu();
            operacionesGenerales = new OperacionesGenerales();
            operacionesUsuario = new OperacionesUsuario();
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Replaces MenuGrafico and returns true only when a menu was read; on failure MenuGrafico
        /// keeps its previous value, which is null if it was never loaded.
        /// </summary>
        public bool RecuperarMenuGrafico()
        {
            OpcionCompuesta menu = operacionesMenu.RecuperarMenu(
                VariablesGlobales.XpathMenus + VariablesGlobales.NombeArchivoMenuGrafico);
            if (menu != null)
            {
                MenuGrafico = menu;
                return true;
            }
            return false;
        }

        public bool RecuperarMenuSuperior()
        {
            OpcionCompuesta menu = operacionesMenu.RecuperarMenu(
                VariablesGlobales.XpathMenus + VariablesGlobales.NombeArchivoMenuSuperior);
            // Snapshot of the assemblies loaded at call time, so libraries loaded later do not
            // count toward enabling options.
            Assembly[] ensambladosActivos = AppDomain.CurrentDomain.GetAssemblies();

            string nombreOpcion = "OP-1-1"; //El identificador de opcion de tramites, es especial, aqui se valida que existan sus ensamblados
            // The lookup runs only when the menu file was read, and its result is cast to
            // OpcionCompuesta.
            OpcionCompuesta opcionTramite = menu != null ? (OpcionCompuesta)operacionesMenu.BuscarMenu(menu, nombreOpcion) : null;
            if (opcionTramite != null)
            {
                foreach (OpcionMenu subOpcion in opcionTramite.subOpciones)
                {
                    // Every sub-option of this entry is cast to OpcionFinal; options whose
                    // Libreria is null keep their Habilitado value.
                    OpcionFinal opcionActiva = (OpcionFinal)subOpcion;
                    if (opcionActiva.Libreria != null)
                    {
                        // Matching is by substring of the full display name ("Name, Version=...,
                        // Culture=..., PublicKeyToken=..."), so Libreria "Abc" also matches an
                        // assembly named "Abc.Extra".
                        List<Assembly> librerias = ensambladosActivos.Where(a =>
                            a.GetName().ToString().Contains(opcionActiva.Libreria)).ToList();
                        if (librerias.Count == 0) // Si no existe la libreria el menu se marca como no disponible, para ocultarlo
                        {
                            opcionActiva.Habilitado = false;
                        }
                    }
                }
            }

            // MenuSuperior is replaced only when the file yielded a menu, after the disabling pass
            // has already changed it.
            if (menu != null)
            {
                MenuSuperior = menu;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Crea una instancia de la opcion de menu recibida con la libreria e instancia que tiene, maneja cache
        /// </summary>
        /// <param name="opcionMenu">La opcion del menu que contiene toda la información necesaria</param>
        /// <param name="deCache">Indica si se recupero el elemento en cache</param>
        public static Form CrearInstanciaModulo(OpcionMenu opcionMenu, out bool deCache)
        {
            try
            {             
                deCache = false;
                Form moduloCreado;
                // Cache key, e.g. Libreria "A" and Intancia "B" give "A.B"; two options with the
                // same pair share one cached form.
                string nombreModulo = opcionMenu.Libreria + "." + opcionMenu.Intancia;
                // Options that do not use the cache get a new form on every call, with deCache
                // left false.
                if (!opcionMenu.RecuperarDeCache)
                {
                    return OperacionesGenerales.CrearInstanciaFormulario(opcionMenu);
                }
                else if (!ExisteModuloEnCache(nombreModulo, out moduloCreado))
                {
                    // First request for a key creates the form and stores it, so the next call
                    // with this key takes the cached branch.
                    moduloCreado = OperacionesGenerales.CrearInstanciaFormulario(opcionMenu);
                    AgregarModuloCache(nombreModulo, moduloCreado);
                    deCache = false;
                    return moduloCreado;
                }
                // Reaching here means the key was found, and the stored Form instance is handed
                // back as is.
                deCache = true;
                return moduloCreado;
            }
            catch (Exception)
            {                
                // throw; rethrows the original exception with its stack trace, so callers see
                // creation failures unchanged.
                throw;
            }
            
           
        }        
        /// <summary>
        /// Elimina una instancia de la opcion de menu recibida con la libreria e instancia que tiene, no valida si exite en cache
        /// </summary>
        /// <param name="opcionMenu">La opcion del menu que contiene toda la información necesaria</param>
        public static Form EliminarInstanciaModulo(OpcionMenu opcionMenu)
        {
            try
            {              
                // Returns the cached form, or null when the key is absent, and removes the key
                // either way; Dictionary.Remove on a missing key just returns false.
                Form formularioActivo;
                string nombreModulo = opcionMenu.Libreria + "." + opcionMenu.Intancia;
                bool exite = ExisteModuloEnCache(nombreModulo, out formularioActivo);                
                // Only the dictionary entry is dropped; the Form itself is not closed or disposed
                // here.
                EliminarModuloCache(nombreModulo);               
                return formularioActivo;
            }
            catch (Exception)
            {                
                throw;
            }
            
        }

        public static Form CrearInstanciaFormulario(string libreria, string instancia)
        {            
            return OperacionesGenerales.CrearInstanciaFormulario(libreria,instancia);
        }

        public static object EjecutarMetodo(object formulario, string nombreMetodo)
        {            
            return OperacionesGenerales.EjecutarMetodo(formulario, nombreMetodo);
        }

        public static object EjecutarMetodo(object formulario, string nombreMetodo, object[] parametros)
        {            
            return OperacionesGenerales.EjecutarMetodo(formulario,nombreMetodo,parametros);
        }


        private static void AgregarModuloCache(string nombre, Form modulo)
        {            
            // Dictionary.Add throws ArgumentException for a key already present;
            // CrearInstanciaModulo calls this only after ExisteModuloEnCache returned false.
            FormulariosCacheados.Instancia.Formularios.Add(nombre, modulo);
        }

        private static void EliminarModuloCache(string nombre)
        {            
            FormulariosCacheados.Instancia.Formularios.Remove(nombre);
        }

        private static bool ExisteModuloEnCache(string nombre, out Form modulo)
        {
            // Keys are unique, so Single finds exactly the one pair already confirmed by
            // ContainsKey; modulo is null whenever false is returned.
            if (FormulariosCacheados.Instancia.Formularios.ContainsKey(nombre))
            {
                modulo = FormulariosCacheados.Instancia.Formularios.Single(
                    d => d.Key == nombre).Value;
                return true;
            }
            modulo = null;
            return false;
        }

        public OpcionMenu BuscarMenu(OpcionCompuesta opciones, string identificador)
        {
            return operacionesMenu.BuscarMenu(opciones, identificador);
        }

        public OpcionCompuesta BuscarMenuPadre(OpcionCompuesta opciones, string identificador)
        {
            return operacionesMenu.BuscarMenuPadre(opciones, identificador);
        }

        public void CargarLibrerias()
        {
            // Cleanup runs before loading: the app root is cleaned and loaded at top level only,
            // while templates are cleaned at top level but loaded from all subdirectories.
            operacionesFormulario = new OperacionesFormulario();
            operacionesFormulario.BorrarLibreriasGeneradas(VariablesGlobales.XpathRootApp, SearchOption.TopDirectoryOnly);
            operacionesFormulario.BorrarLibreriasBasura(VariablesGlobales.XpathPlantillas, SearchOption.TopDirectoryOnly);
            operacionesFormulario.CargarLibrerias(VariablesGlobales.XpathRootApp, SearchOption.TopDirectoryOnly);
            operacionesFormulario.CargarLibrerias(VariablesGlobales.XpathPlantillas, SearchOption.AllDirectories);
        }

        /// <summary>
        /// Verifica si ya existen backups recientes (últimos 30 días), de lo contrario crea uno nuevo
        /// </summary>
        public void VerificarBackups()
        {
            // TimeSpan.Days counts whole days, so a last backup 30 days and 23 hours old gives 30
            // and no backup, while 31 days gives a new one; with no recorded date a backup is
            // always made.
            DateTime? fecha = operacionesUsuario.ObtenerFechaUltimoBackup();
            if (fecha.HasValue)
            {
                if ((DateTime.Now - fecha.Value).Days > 30)
                {
                    // Backup target is the backup path with the logged user's value appended
                    // directly.
                    operacionesUsuario.CrearBackup(VariablesGlobales.XpathBackups + VariablesGlobales.UsuarioLogueado);
                }
            }
            else
            {
                operacionesUsuario.CrearBackup(VariablesGlobales.XpathBackups + VariablesGlobales.UsuarioLogueado);
            }
        }
        /// <summary>
        /// Obtiene las rutas de los servicios de los enlaces parametrizados
        /// </summary>
        public static bool ObtenerRutasDinamicas()
        {
            // Returns false with no connection or on any exception, and true once the response is
            // read, even if none of the four keys appear.
            try
            {

                UtilitariosCP utilitarios = new UtilitariosCP();

                bool conexion = utilitarios.VerificarConexion();

                if (conexion)
                {
                    string[] parametro = null;
                    object[] parametrosConsulta;
                    string nombreMetodo = string.Empty;
                    // Enum.GetName yields the member name "OPENLINK" as the single filter sent to
                    // the service.
                    parametro = new string[] { Enum.GetName(typeof(TipoParametrica), TipoParametrica.OPENLINK) };
                    nombreMetodo = "ObtenerParametricas";
                    // The logged user must parse as Int64; otherwise Convert.ToInt64 throws and
                    // the catch returns false.
                    parametrosConsulta = new object[] { Convert.ToInt64(VariablesGlobales.UsuarioLogueado), string.Empty, string.Empty, parametro };
                    object resultado = OperacionesServicio.InvocarServicioWeb(VariablesGlobales.RutaServicioInicial,
                        "Agente", nombreMetodo, parametrosConsulta);
                    // The service result is cast to String, mapped from XML into a list, and only
                    // the first element's items are read.
                    List<ParametricaAgente> parametrica = utilitarios.MapearXmlToObject<List<ParametricaAgente>>((String)resultado);
                    foreach (Item item in parametrica[0].Items)
                    {
                        // Each item's Parametro is an object array: index 1 is the key, compared
                        // case-insensitively through ToUpper, and index 2 is the route stored;
                        // unmatched keys are ignored and a repeated key overwrites the earlier
                        // value.
                        if (((object[])item.Parametro)[1].ToString().ToUpper().Equals("SERVERAGENTE"))
                        {
                            VariablesGlobales.RutaServicio = ((object[])item.Parametro)[2].ToString();
                        }
                        else if (((object[])item.Parametro)[1].ToString().ToUpper().Equals("SERVERENVIODEC"))
                        {
                            VariablesGlobales.RutaServicioEnvioDEC = ((object[])item.Parametro)[2].ToString();
                        }
                        else if (((object[])item.Parametro)[1].ToString().ToUpper().Equals("RUTASERVERNOTAS"))
                        {
                            VariablesGlobales.ServerNotas = ((object[])item.Parametro)[2].ToString();
                        }
                        else if (((object[])item.Parametro)[1].ToString().ToUpper().Equals("LANZADORENLACES"))
                        {
                            VariablesGlobales.RutaLanzadorEnlace = ((object[])item.Parametro)[2].ToString();
                        }

                    }
                    return true;
                }
                return false;

            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Valida la conexion
        /// </summary>
        public bool VerificarConexion()
        {
            return utilitarios.VerificarConexion();
        }

        /// <summary>
        /// Recupera la cabecera de un tramite
        /// </summary>
        /// <param name="archivo">Ruta donde se encuentra el archivo</param>
            public CabeceraFormulario AbrirArchivo(string archivo)
            {
                Dictionary<string, byte[]> bytesTramite = new Dictionary<string, byte[]>();
                bool descomprimido = UtilitariosCP.Descomprimir(archivo,out bytesTramite);
                // Decompresses the archive into entries keyed by name and decodes "Cabecera.bin"
                // as UTF-16 little-endian text; the indexer throws KeyNotFoundException if that
                // entry is missing.
                string cabecera = Encoding.Unicode.GetString(bytesTramite["Cabecera.bin"]);
                CabeceraFormulario cabeceraFormulario = utilitarios.MapearXmlToObject<CabeceraFormulario>(cabecera);
                return cabeceraFormulario;
            }

        #endregion
    }
}
