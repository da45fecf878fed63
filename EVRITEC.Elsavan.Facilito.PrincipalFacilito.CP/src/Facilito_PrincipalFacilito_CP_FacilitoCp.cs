/*
 * Loads three menu trees from files under the menus path, disables final options whose library is
 * not among the assemblies loaded in the current domain, and keeps the trees in public fields for
 * the caller. It also creates forms by reflection from a library name and a class name, optionally
 * reusing instances kept in the process-wide FormulariosCacheados dictionary keyed by the full
 * class name. Other members pass through to the operations objects built in the constructor, or do
 * startup chores: loading libraries, making a backup when the last one is over 30 days old, and
 * reading the header of a compressed file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.Remoting;
using System.IO;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.ControlFacilito.CP;
namespace EVRITEC.Elsavan.Facilito.PrincipalFacilito.CP
{
    public class FacilitoCp
    {
        /// <summary>
        /// Each menu field stays null until its Recuperar method succeeds, and a call that returns
        /// false leaves the previous value in place.
        /// </summary>
        public OpcionCompuesta MenuGrafico;
        public OpcionCompuesta MenuSuperior;
        public OpcionCompuesta MenuSuperiorPersonalizado;
        UtilitariosCP utilitarios;
        OperacionesMenu operacionesMenu;
        OperacionesGenerales operacionesGenerales;
        /// <summary>
        /// Unlike the other operations objects, this one is not built by the constructor; it is
        /// created only in CargarLibrerias.
        /// </summary>
        OperacionesFormulario operacionesFormulario;
        OperacionesUsuario operacionesUsuario;

        public FacilitoCp()
        {
            utilitarios = new UtilitariosCP();
            operacionesMenu = new OperacionesMenu();
            operacionesGenerales = new OperacionesGenerales();
            operacionesUsuario = new OperacionesUsuario();
        } 
       
        public bool RecuperarMenuGrafico()
        {       
            // The path is built by plain concatenation, so any separator must already be part of
            // one of the two values.
            OpcionCompuesta op = operacionesMenu.RecuperarMenu(VariablesGlobales.XpathMenus + VariablesGlobales.NombeArchivoMenuGrafico);
            if (op == null) return false;



            // The assembly list is taken once, so only assemblies already loaded at this moment
            // count, and one loaded later does not re-enable an option.
            Assembly[] asm = AppDomain.CurrentDomain.GetAssemblies();
            string identificador = "OP-1";
            // The cast fails unless the entry "OP-1" exists and is an OpcionCompuesta, and the
            // foreach cast fails if any of its children is not an OpcionFinal.
            Object opP = operacionesMenu.BuscarMenu(op, identificador);
            var opcion = (OpcionCompuesta)opP;
            foreach (OpcionFinal menu in opcion.subOpciones)
            {
                // Options with no Libreria are left as they are, and only the direct children of
                // OP-1 are checked, not deeper levels.
                if (menu.Libreria != null)
                {
                    // GetName().ToString() gives the full display name (name, version, culture,
                    // public key token), and the test is a substring match: Libreria "Reportes"
                    // counts as present if any loaded assembly's display name contains "Reportes".
                    var copiasAsm = asm.Where(a => a.GetName().ToString().Contains(menu.Libreria)).ToList();
                    if (copiasAsm.Count > 0)
                    {
                    }
                    else
                    {                    
                        menu.Habilitado = false;
                    }
                }

            }


            // The disabling above changes the same objects that get stored here.
            MenuGrafico = op;
            return true;
        }

        public bool RecuperarMenuSuperior()
        {
            OpcionCompuesta op = operacionesMenu.RecuperarMenu(VariablesGlobales.XpathMenus + VariablesGlobales.NombeArchivoMenuSuperior);
            if (op == null) return false;


            Assembly[] asm = AppDomain.CurrentDomain.GetAssemblies();
            //para inhabilitar el menu de no esta ensanblado o no esta agredado el dll en el folder de la app
            #region
            string identificador = "OP-1-1";
            // Same check as in RecuperarMenuGrafico, applied to the direct children of two
            // entries, OP-1-1 and OP-1-2; if either is absent or not a composite entry, the cast
            // throws.
            Object opP = operacionesMenu.BuscarMenu(op, identificador);
            OpcionCompuesta opcion = (OpcionCompuesta)opP;
            foreach (OpcionFinal menu in opcion.subOpciones)
            {
                if (menu.Libreria != null)
                {
                    var copiasAsm = asm.Where(a => a.GetName().ToString().Contains(menu.Libreria)).ToList();
                    if (copiasAsm.Count > 0)
                    {
                    }
                    else
                    {                    
                        menu.Habilitado = false;
                    }
                }

            }

            identificador = "OP-1-2";
            opP = operacionesMenu.BuscarMenu(op, identificador);
            opcion = (OpcionCompuesta)opP;
            foreach (OpcionFinal menu in opcion.subOpciones)
            {
                if (menu.Libreria != null)
                {
                    var copiasAsm = asm.Where(a => a.GetName().ToString().Contains(menu.Libreria)).ToList();
                    if (copiasAsm.Count > 0)
                    {
                    }
                    else
                    {                    
                        menu.Habilitado = false;
                    }
                }

            }
            #endregion

            MenuSuperior = op;
            return true;
        }

        /// <summary>
        /// No library check is made for the customized menu; the tree is stored as read.
        /// </summary>
        public bool RecuperarMenuSuperiorPersonalizado()
        {
            OpcionCompuesta op = operacionesMenu.RecuperarMenu(VariablesGlobales.XpathMenus + VariablesGlobales.NombeArchivoMenuSuperiorPersonalizado);

            if (op != null)
            {
                MenuSuperiorPersonalizado = op;
                return true;
            }
            else return false;
        }

        /// <summary>
        /// With RecuperarDeCache false a new form is built on each call and never cached. Otherwise
        /// the form is looked up under the full class name, and it is built and stored only on a
        /// miss, so later calls return the same instance. deCache reports which of these happened.
        /// </summary>
        public static Form CrearInstanciaFormulario(OpcionMenu opcionMenu, out bool deCache)
        {
            try
            {
                Form formulario;
                // The class must sit in a namespace equal to the library name: Libreria "Modulo"
                // and Intancia "FrmDatos" give the type name "Modulo.FrmDatos".
                string nombreClase = opcionMenu.Libreria + "." + opcionMenu.Intancia;
                if (opcionMenu.RecuperarDeCache == false)
                {
                    Assembly asm = Assembly.Load(opcionMenu.Libreria);
                    // CreateInstance with assembly and type names returns a handle; Unwrap gives
                    // the object, and the cast throws if the type is not a Form.
                    ObjectHandle instancia = Activator.CreateInstance(asm.FullName, nombreClase);
                    formulario = (Form)instancia.Unwrap();
                    deCache = false;
                    return formulario;
                }
                if (!ExisteFormulariosEnCache(nombreClase, out formulario))
                {
                    Assembly asm = Assembly.Load(opcionMenu.Libreria);
                    ObjectHandle instancia = Activator.CreateInstance(asm.FullName, nombreClase);
                    formulario = (Form)instancia.Unwrap();
                    AgregarFormulariosCache(nombreClase, formulario);
                    deCache = false;//creacion del formulario
                    return formulario;
                }
                deCache = true;//obtenido del cache                    
                return formulario;

            }
            catch (Exception)
            {

                // The bare throw rethrows the original exception with its stack trace unchanged,
                // so load and cast errors reach the caller as they are.
                throw;
            }
        }

        /// <summary>
        /// These overloads hand the work to OperacionesGenerales and do not touch the form cache.
        /// </summary>
        public static Form CrearInstanciaFormulario(OpcionMenu opcionMenu)
        {
            return OperacionesGenerales.CrearInstanciaFormulario(opcionMenu);
        }

        public static Form CrearInstanciaFormulario(string libreria, string instancia)
        {
            return OperacionesGenerales.CrearInstanciaFormulario(libreria, instancia);
        }

        public static Object EjecutarMetodo(Object formulario, string nombreMetodo)
        {
            return OperacionesGenerales.EjecutarMetodo(formulario, nombreMetodo);
        }

        private static void AgregarFormulariosCache(string nombre, Form formulario)
        {
            // Dictionary.Add throws on a duplicate key; the caller adds only after
            // ExisteFormulariosEnCache has reported a miss.
            FormulariosCacheados.Instancia.Formularios.Add(nombre, formulario);
        }

        private static bool ExisteFormulariosEnCache(String nombre, out Form formulario)
        {
            if (FormulariosCacheados.Instancia.Formularios.ContainsKey(nombre))
            {
                // Single with the key comparison returns the same entry the indexer would, since
                // dictionary keys are unique.
                formulario = FormulariosCacheados.Instancia.Formularios.Single(d => d.Key == nombre).Value;
                return true;
            }
            else
            {
                formulario = null;
                return false;
            }
        }

        public OpcionMenu BuscarMenu(OpcionCompuesta opciones, string identificador)
        {
            return operacionesMenu.BuscarMenu(opciones, identificador);
        }

        public OpcionCompuesta BuscarMenuPadre(OpcionCompuesta opciones, string identificador)
        {
            return operacionesMenu.BuscarMenuPadre(opciones, identificador);
        }

        /// <summary>
        /// Generated libraries are deleted from the application root before the libraries there are
        /// loaded, and then the templates folder is loaded including its subfolders.
        /// </summary>
        public void CargarLibrerias()
        {
            operacionesFormulario = new OperacionesFormulario();
            operacionesFormulario.BorrarLibreriasGeneradas(VariablesGlobales.XpathRootApp, SearchOption.TopDirectoryOnly);
            operacionesFormulario.CargarLibrerias(VariablesGlobales.XpathRootApp, SearchOption.TopDirectoryOnly);
            operacionesFormulario.CargarLibrerias(VariablesGlobales.XpathPlantillas, SearchOption.AllDirectories);
        }


        public void VerificarBackups()
        {
            var maxfecha = operacionesUsuario.ObtenerFechaUltimoBackup();
            if (maxfecha != null)
            {
                TimeSpan tiempo = DateTime.Now - maxfecha.Value;
                // TimeSpan.Days is only the whole-day part: a gap of 30 days and 20 hours gives 30
                // and makes no backup, while 31 days does. When no date comes back, the else
                // branch makes a backup at once.
                if (tiempo.Days > 30)
                {
                    // The backup path is the backups folder concatenated with the logged-in user's
                    // name.
                    operacionesUsuario.CrearBackup(VariablesGlobales.XpathBackups+VariablesGlobales.UsuarioLogueado);
                }
            }
            else
            {
                operacionesUsuario.CrearBackup(VariablesGlobales.XpathBackups + VariablesGlobales.UsuarioLogueado);
            }
        }

        public bool VerificarConexion()
        {
            return utilitarios.VerificarConexion();
        }

        public CabeceraFormulario AbrirArchivo(string archivo)
        {
            Dictionary<string, byte[]> dic = new Dictionary<string, byte[]>();
            //Descomprimir el archivo
            bool abierto = UtilitariosCP.Descomprimir(archivo, out dic);
            // The archive must hold an entry named Cabecera.bin, or the indexer throws
            // KeyNotFoundException; its bytes are read as UTF-16 little-endian text before being
            // mapped from XML.
            String cabecera = Encoding.Unicode.GetString(dic["Cabecera.bin"]);

            //obtener la cabecera
            CabeceraFormulario cabeceraFormu = utilitarios.MapearXmlToObject<CabeceraFormulario>(cabecera);
            return cabeceraFormu;
        }
    }

    /// <summary>
    /// Holds forms shared by all callers for the life of the process; the private constructor
    /// leaves Instancia as the only way to get an instance.
    /// </summary>
    public sealed class FormulariosCacheados
    {
        static FormulariosCacheados instancia;

        Dictionary<string, Form> _formularios;

        private FormulariosCacheados() { }

        public Dictionary<string, Form> Formularios 
        { 
            get { return _formularios; } 
            // The setter lets callers replace the whole dictionary, which affects every later
            // cache lookup.
            set { _formularios = value; } 
        }



        public static FormulariosCacheados Instancia
        {
            get
            {
                // The first access builds the instance with an empty dictionary, and later
                // accesses return that same object.
                if (instancia == null)
                {
                    instancia = new FormulariosCacheados
                    {
                        Formularios = new Dictionary<string, Form>()
                    };
                }
                return instancia;
            }
        }

    }
}
