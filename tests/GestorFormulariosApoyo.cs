/*
 * Provides the fixtures for the forms-manager tests. Dialogos polls the open forms on a UI timer
 * and answers message boxes and file dialogs through reflection on their non-public fields and
 * methods. PrincipalFalso stands in for the main window and keeps the last header and method name
 * it is handed. Escenario sets the global VariablesGlobales for one taxpayer, creates that
 * taxpayer's folder, keeps a byte copy of the menu file, and builds packages, saved declarations
 * and update files; Dispose writes the menu back and deletes what was made. Each test wraps these
 * in using blocks, and Escenario must be built before any window that reads the globals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;

namespace Facilito.Tests
{
    /// <summary>
    /// Answers the modal dialogs the forms manager opens (Mono's MessageBoxForm and the file dialog's
    /// form) from a timer running inside their modal loop: records each message, answers Yes/OK
    /// (No to the restart question), and picks <see cref="Archivo"/> in the file dialog.
    /// </summary>
    internal sealed class Dialogos : IDisposable
    {
        /// <summary>
        /// Holds every message box text seen, in the order the ticks found them; tests mostly read
        /// the last one.
        /// </summary>
        public readonly List<string> Mensajes = new List<string>();
        /// <summary>
        /// While this is null, file dialogs are left open, because the DialogForm branch needs a
        /// name to type.
        /// </summary>
        public string Archivo;
        /// <summary>
        /// This is the Windows Forms timer, so Tick runs on the UI thread from the message loop and
        /// keeps firing inside a modal dialog's own loop.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 150 };

        public Dialogos()
        {
            timer.Tick += delegate
            {
                // The open forms are copied to a list first, because setting DialogResult closes a
                // modal form and would change Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // These are Mono's MessageBoxForm field names read by reflection; if one
                        // is missing, Campo throws MissingFieldException inside the tick.
                        string texto = (string)Campo(f, "msgbox_text");
                        Mensajes.Add(texto);
                        bool siNo = Campo(f, "msgbox_buttons").ToString() == "YesNo";
                        // A box without YesNo buttons gets OK; a YesNo box whose text contains
                        // "reiniciara" gets No; any other YesNo box gets Yes. Setting DialogResult
                        // ends the modal loop of that box.
                        f.DialogResult = !siNo ? DialogResult.OK : texto.Contains("reiniciara") ? DialogResult.No : DialogResult.Yes;
                    }
                    else if (f.GetType().Name == "DialogForm" && Archivo != null)
                    {
                        // The form's owner field holds the FileDialog; typing Archivo into its
                        // name box and invoking the open/save handler acts like the user pressing
                        // the button.
                        FileDialog dialogo = (FileDialog)Campo(f, "owner");
                        ((ComboBox)Campo(dialogo, "fileNameComboBox")).Text = Archivo;
                        Llamar(dialogo, "OnClickOpenSaveButton", null, EventArgs.Empty);
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // After Dispose no more ticks run, so a dialog shown later gets no answer.
            timer.Dispose();
        }

        /// <summary>
        /// The loop climbs the base types because GetField on a derived type does not return
        /// private fields declared in a base class.
        /// </summary>
        public static object Campo(object o, string nombre)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo campo = t.GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (campo != null)
                    return campo.GetValue(o);
            }
            // The exception names the runtime type, not the base type the search ended on.
            throw new MissingFieldException(o.GetType().Name, nombre);
        }

        /// <summary>
        /// Searches the same way as Campo. GetMethod throws AmbiguousMatchException if the name is
        /// overloaded on a type, and an exception thrown by the invoked method arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        public static object Llamar(object o, string nombre, params object[] argumentos)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo metodo = t.GetMethod(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (metodo != null)
                    return metodo.Invoke(o, argumentos);
            }
            throw new MissingMethodException(o.GetType().Name, nombre);
        }
    }

    /// <summary>The main window as the forms manager sees it: records what it is handed.</summary>
    internal sealed class PrincipalFalso : Form, IPrincipal
    {
        /// <summary>
        /// Both fields are overwritten on each MostrarFormulario call, so they hold only the last
        /// hand-off.
        /// </summary>
        public CabeceraFormulario Cabecera;
        public string Metodo;

        public void MostrarFormulario(CabeceraFormulario cabecera, string metodo)
        {
            Cabecera = cabecera;
            Metodo = metodo;
        }

        /// <summary>
        /// Closing and renaming are accepted and ignored; tests check only what MostrarFormulario
        /// records.
        /// </summary>
        public void CerrarFormulario() { }

        public void ActualizarNombreFormulario(string nombre) { }
    }

    /// <summary>
    /// A taxpayer folder under $HOME\Facilito and the program folder's menu, both put back on
    /// Dispose, plus packages and saved declarations made with the program's own helpers.
    /// </summary>
    internal sealed class Escenario : IDisposable
    {
        public readonly string Nit;
        /// <summary>
        /// A random folder under the temp path, created in the constructor and deleted with all its
        /// contents in Dispose.
        /// </summary>
        public readonly string Temporal = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string menu;
        /// <summary>
        /// A copy of the menu file taken before any install edits it; Dispose writes it back
        /// unchanged.
        /// </summary>
        private readonly byte[] menuOriginal;
        /// <summary>
        /// The names of all packages built, so that Dispose can remove installed copies of them
        /// from the templates folder.
        /// </summary>
        private readonly List<string> modulos = new List<string>();

        public Escenario(string nit)
        {
            Nit = nit;
            Directory.CreateDirectory(Temporal);
            string usuario = VariablesGlobales.XpathUsuarios + "\\" + nit;
            // Writes the encrypted taxpayer XML as {nit}.xml in the user folder, with the
            // description INDEPENDIENTE that the install wizard reacts to.
            new UtilitariosCP().PersistirObjetoToXmlCifrado(new Contribuyente { Nit = nit, DescripcionContribuyente = "INDEPENDIENTE" }, usuario, nit + ".xml");
            Directory.CreateDirectory(UtilitariosCP.Ruta(usuario + "\\Formularios"));
            VariablesGlobales.UsuarioLogueado = nit;
            VariablesGlobales.XpathUsuarioLogueado = usuario;
            // Each scenario starts with an empty in-memory list of installed forms.
            VariablesGlobales.FormulariosInstalados = new List<Plantilla>();
            menu = UtilitariosCP.Ruta(VariablesGlobales.XpathMenus + VariablesGlobales.NombeArchivoMenuGrafico);
            // File.ReadAllBytes throws if the menu file is missing, so a scenario cannot start
            // without it.
            menuOriginal = File.ReadAllBytes(menu);
        }

        /// <summary>Form_{sigla}{formulario}_{version}.zip holding the module folder and its Plantilla.</summary>
        public string Paquete(int id, string sigla, string version, string carpeta = null)
        {
            // Example: Paquete(42001, "TGF", "9") gives the module Form_TGF42001_9 and returns
            // Temporal\Form_TGF42001_9.zip, with the menu entry "Prueba Form_TGF42001_9" that
            // tests search for.
            string nombre = "Form_" + sigla + id + "_" + version;
            string modulo = Path.Combine(carpeta ?? Temporal, nombre);
            // The name is recorded even when the package stays in Temporal, and Dispose looks for
            // it under the templates folder.
            modulos.Add(nombre);
            Plantilla plantilla = new Plantilla { Identificador = id, Formulario = id, SiglaImpuesto = sigla, VersionInterna = version, OpcionMenu = new OpcionFinal { Nombre = "Prueba " + nombre, TipoEnlace = TipoEnlace.FormularioFrm } };
            new UtilitariosCP().PersistirObjetoToXml(plantilla, modulo, nombre + ".xml");
            UtilitariosCP.Comprimir(new[] { modulo }, Path.Combine(carpeta ?? Temporal, nombre), VariablesGlobales.CadenaMagica);
            // Only the zip stays at the returned path; the unpacked module folder beside it is
            // removed.
            Directory.Delete(modulo, true);
            return Path.Combine(carpeta ?? Temporal, nombre + ".zip");
        }

        /// <summary>A saved declaration FORM_*.zip with its UTF-16 Cabecera.bin.</summary>
        public void Declaracion(string periodo, string impuesto, int formulario, EstadoFormulario estado)
        {
            // Example: period "01/2026", tax "IVA" and form 200 give FORM_IVA200_012026.zip,
            // because the slash is removed.
            string zip = UtilitariosCP.Ruta(VariablesGlobales.XpathUsuarioLogueado + "\\Formularios\\FORM_" + impuesto + formulario + "_" + periodo.Replace("/", "") + ".zip");
            CabeceraFormulario c = new CabeceraFormulario { Nit = Nit, Periodo = periodo, Impuesto = impuesto, Formulario = formulario, Estado = estado, TipoEnlace = TipoEnlace.FormularioFrm, PropiedadEditar = true, XpathFormulario = zip };
            // Encoding.Unicode writes UTF-16 little-endian with no byte order mark.
            // XpathFormulario points at this same zip.
            UtilitariosCP.Comprimir(new Dictionary<string, byte[]> { { "Cabecera.bin", Encoding.Unicode.GetBytes(Xml(c)) } }, zip);
        }

        /// <summary>The taxpayer's update file {nit}_ArchivoActualizacion.zip with entry {nit}.bin.</summary>
        public void Actualizacion(params Obligacion[] obligaciones)
        {
            ArchivoActualizacion a = new ArchivoActualizacion { VectorObligaciones = obligaciones.ToList(), FechaDescarga = new DateTime(2026, 1, 15) };
            // Written to {nit}_{NombeArchivoActualización} in the user folder, with a single entry
            // named {nit}.bin.
            UtilitariosCP.Comprimir(new Dictionary<string, byte[]> { { Nit + ".bin", Encoding.Unicode.GetBytes(Xml(a)) } }, UtilitariosCP.Ruta(VariablesGlobales.XpathUsuarioLogueado + "\\" + Nit + "_" + VariablesGlobales.NombeArchivoActualización));
        }

        private static string Xml<T>(T objeto)
        {
            // The StringWriter reports UTF-16 as its encoding, so the XML declaration says utf-16,
            // which matches the Encoding.Unicode bytes written by the callers.
            StringWriter escritor = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(escritor, objeto);
            return escritor.ToString();
        }

        public void Dispose()
        {
            // Nothing here catches errors, so a failing step skips the deletions after it;
            // Directory.Delete throws if the user folder or the temp folder is already gone.
            File.WriteAllBytes(menu, menuOriginal);
            foreach (string m in modulos)
            {
                // Both an unpacked folder and a zip of the module name may remain in the templates
                // folder, so each is checked.
                string ruta = UtilitariosCP.Ruta(VariablesGlobales.XpathPlantillas + m);
                if (Directory.Exists(ruta)) Directory.Delete(ruta, true);
                if (File.Exists(ruta + ".zip")) File.Delete(ruta + ".zip");
            }
            Directory.Delete(UtilitariosCP.Ruta(VariablesGlobales.XpathUsuarios + "\\" + Nit), true);
            Directory.Delete(Temporal, true);
        }
    }
}
