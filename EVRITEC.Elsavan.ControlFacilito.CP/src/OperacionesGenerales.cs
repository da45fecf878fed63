/*
 * Wraps calls to the "Agente" web service through OperacionesServicio: downloading the user's
 * update zip, sending contact data and authenticating, each turning failures into false, a message
 * or a default object. It also creates Windows Forms by assembly and type name, looking first
 * among already loaded assemblies, and invokes public methods on them by name through reflection.
 * ByteArrayToFile writes the downloaded bytes, and RecuperarAyudas reads the help XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.Remoting;

using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.EN.Servicio;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;


namespace EVRITEC.Elsavan.ControlFacilito.CP
{
    public class OperacionesGenerales
    {
        private UtilitariosCP utilitarios;

        public OperacionesGenerales()
        {
            utilitarios = new UtilitariosCP();
        }
        /// <summary>
        /// Realiza el llamado al servicio web que retorna el archivo de actualizaciones
        /// </summary>
        public bool InvocarServicioArchivoActualizacion(string nit, string usuario, string clave)
        {
            string mensaje = string.Empty;
            // Same call with the error message discarded; only the boolean result reaches the
            // caller.
            return InvocarServicioArchivoActualizacion( nit,  usuario,  clave,out mensaje);
        }
        /// <summary>
        /// Realiza el llamado al servicio web que retorna el archivo de actualizaciones
        /// </summary>
        public bool InvocarServicioArchivoActualizacion(string nit, string usuario, string clave, out string msj)
        {
            try
            {
                msj = string.Empty;
                //Se invoca al servicio web y se trae el archivo de actualizacion
                object[] parametros = new object[] { Convert.ToInt64(nit), usuario, clave };
                object response = OperacionesServicio.InvocarServicioWeb(VariablesGlobales.RutaServicio, "Agente", "ObtenerArchivoActualizacionZipeado", parametros);

                // The reply must be a non-empty byte array. Null or zero bytes fall through to the
                // generic failure message below, and a reply of another type throws
                // InvalidCastException into the catch.
                if (response != null && ((byte[])response).Length > 0)
                {
                    string carpetaBase = string.Empty;
                    // The zip goes into the logged-in user's folder only when a user is logged in
                    // and their NIT matches; otherwise it goes to XpathUsuarios\nit, created if
                    // missing. The file name is nit + "_ArchivoActualizacion.zip" in either case.
                    if (VariablesGlobales.XpathUsuarioLogueado == null)
                    {
                        carpetaBase = VariablesGlobales.XpathUsuarios + "\\" + nit;
                    }
                    else
                    {
                        if (VariablesGlobales.UsuarioLogueado == nit.ToString())
                        {
                            carpetaBase = VariablesGlobales.XpathUsuarioLogueado;
                        }
                        else
                        {
                            carpetaBase = VariablesGlobales.XpathUsuarios + "\\" + nit;
                        }
                    }
                    if (!Directory.Exists(carpetaBase))
                    {
                        Directory.CreateDirectory(carpetaBase);
                    }
                    string archivoActualizacion = carpetaBase + "\\" + nit + "_ArchivoActualizacion.zip";
                    // A failed write returns false with msj still empty.
                    bool guardado = ByteArrayToFile(archivoActualizacion, (byte[])response);
                    return guardado;
                }
            }
            catch (Exception)
            {
                msj = "Hubo un problema al descargar el archivo de actualización.";
                // Cleanup looks for the partial zip under XpathUsuarios\nit.
                string carpetaBase = VariablesGlobales.XpathUsuarios + "\\" + nit;
                string archivoParcial = carpetaBase + "\\" + nit + "_ArchivoActualizacion.zip";
                if (File.Exists(archivoParcial))
                {
                    File.Delete(archivoParcial);
                }

                return false;
            }
            msj = "Hubo un problema al descargar el archivo de actualización. Verifique sus datos e intentelo nuevamente.";
            return false;
        }
        /// <summary>
        /// Realiza el llamado al servicio web que guarda el telefono y email del agente
        /// </summary>
        public bool InvocarServicioGuardadoDatosAdicionales(string nit, string usuario, string clave, string telefono, string email,out string msj)
        {
            bool ok = true;
            try
            {
                msj = string.Empty;
                
                // The phone is converted to a number while building the arguments, before the
                // emptiness check. A non-numeric phone therefore lands in the catch with the
                // generic message, even though no call is made.
                object[] parametros = new object[] { Convert.ToInt64(nit), usuario, clave, email, string.IsNullOrEmpty(telefono)? (object)telefono:Convert.ToInt64(telefono) };
                // The service is called only when both email and phone are given; if either is
                // empty, the method returns true without contacting it.
                if(!string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(telefono))
                {
                    object response = OperacionesServicio.InvocarServicioWeb(VariablesGlobales.RutaServicio, "Agente", "GuardarDatosAdicionales", parametros);
                    
                    // The reply is parsed as a boolean ignoring case, e.g. "True" or "false". A
                    // parsed false is returned as false with msj empty, and an unparseable reply
                    // gives the retry message.
                    if (!bool.TryParse(response.ToString(),out ok))
                    { 
                        msj = "Ocurrió un error al enviar los datos del Contribuyente, por favor inténtelo nuevamente.";
                        return false; 
                    }
                }
                else 
                {
                    ok=true;
                }
               
            }
            catch (Exception)
            {
                msj = "Ocurrió un error al enviar los datos del Contribuyente.";
                return false;
            }

            return ok;
        }
        /// <summary>
        /// Invoca el llamado al servicio web que realiza la autenticación del usuario
        /// </summary>
        public AutenticarResponse InvocarServicioAutenticacion(string nit, string usuario, string clave)
        {
            try
            {
                //Se invoca al servicio web de autenticacion
                object[] parametros = new object[] { nit.ToString(), usuario, clave };
                // The reply is turned into a string and mapped from XML to AutenticarResponse. Any
                // failure, including a null reply, returns a new AutenticarResponse with Success
                // false instead of throwing.
                string response = OperacionesServicio.InvocarServicioWeb(VariablesGlobales.RutaServicio, "Agente", "Autenticar", parametros).ToString();
                AutenticarResponse autenticacion = utilitarios.MapearXmlToObject<AutenticarResponse>(response);
                return autenticacion;
            }
            catch (Exception)
            {
                return new AutenticarResponse
                {
                    Success = false
                };
            }
        }
        /// <summary>
        /// Invoca el servicio web y retorna los datos del mismo
        /// </summary>
        public object InvocarServicio(string rutaServicio, object[] args, string nombreServicio, string nombreMetodo)
        {
            try
            {
                object response = OperacionesServicio.InvocarServicioWeb(rutaServicio, nombreServicio, nombreMetodo, args);
                return response;
            }
            catch (Exception)
            {
                // Null is also what a service returning nothing yields, so callers cannot tell the
                // two apart.
                return null;
            }
        }
        /// <summary>
        /// Crea la instancia del formulario indicado en la opcion de menu
        /// </summary>
        public static System.Windows.Forms.Form CrearInstanciaFormulario(OpcionMenu opcionMenu)
        {
            return Instancia(opcionMenu.Libreria, opcionMenu.Intancia);
        }
        public static System.Windows.Forms.Form CrearInstanciaFormulario(string libreria, string instancia)
        {
            return Instancia(libreria, instancia);
        }
        public static object EjecutarMetodo(object formulario, string nombreMetodo)
        {
            try
            {
                Type formularioType = formulario.GetType();
                // GetMethod finds only public methods. A missing name gives null, and Invoke then
                // throws; an overloaded name throws AmbiguousMatchException. Every such error, and
                // any exception from the invoked method, shows an error box and returns null,
                // which is also the result of a void method.
                MethodInfo methodInfo = formularioType.GetMethod(nombreMetodo);
                object oretorno = methodInfo.Invoke(formulario, null);
                return oretorno;
            }
            catch (Exception)
            {
                MessageBox.Show("Ocurrio un error al momento de ejecutar un método: " + nombreMetodo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
        public static object EjecutarMetodo(object formulario, string nombreMetodo, object[] parametros)
        {
            try
            {
                Type formularioType = formulario.GetType();
                MethodInfo methodInfo = formularioType.GetMethod(nombreMetodo);
                // Parametros must match the target's parameter count and types; otherwise Invoke
                // throws and the error box is shown.
                object oretorno = methodInfo.Invoke(formulario, parametros);
                return oretorno;
            }
            catch (Exception)
            {
                MessageBox.Show("Ocurrio un error al momento de ejecutar un método: " + nombreMetodo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
               return null;
            }
        }
     
        /// <summary>
        /// Realiza el proceso de guardado de un ByteArray a un archivo fisico
        /// </summary>
        public bool ByteArrayToFile(string archivo, Byte[] bytes)
        {
            try
            {
                // FileMode.Create truncates an existing file, so a previous update zip is
                // replaced. Errors are written to the console and reported as false.
                FileStream fileStream = new FileStream(archivo, FileMode.Create, FileAccess.Write);
                fileStream.Write(bytes, 0, bytes.Length);
                fileStream.Close();
                return true;
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Exception caught in process: {0}", e.ToString());
            }

            return false;
        }
        /// <summary>
        /// Retorna el formulario solicitado
        /// </summary>
        private static System.Windows.Forms.Form Instancia(string libreria, string instancia)
        {
            try
            {
                Assembly miInstancia;

                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                // Matching is by substring of the full assembly display name, so the first loaded
                // assembly whose name contains libreria is used, including those loaded by
                // OperacionesFormulario.CargarLibrerias with LoadFrom.
                List<Assembly> libreriasCargadas = assemblies.Where(a => a.GetName().ToString().Contains(libreria)).ToList();
                
                if (libreriasCargadas.Count > 0)
                {
                    // The type name is libreria + "." + instancia, so the form class must sit in a
                    // namespace named like the library. CreateInstance returns null for an unknown
                    // type, and that null is returned as the form.
                    object formularioLoad = libreriasCargadas[0].CreateInstance(libreria + "." + instancia);
                    return (System.Windows.Forms.Form)formularioLoad;
                }
                else
                {
                    // When no loaded assembly matches, the assembly is loaded by name and the form
                    // is created through an ObjectHandle; load or creation errors reach the
                    // caller.
                    miInstancia = Assembly.Load(libreria);
                    ObjectHandle mihandle = Activator.CreateInstance(miInstancia.FullName, libreria + "." + instancia);
                    
                    System.Windows.Forms.Form objFormulario = (System.Windows.Forms.Form)mihandle.Unwrap();
                    return objFormulario;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Realiza la carga del xml con la informacion de las ayudas
        /// </summary>
        public ListaAlertaAyuda RecuperarAyudas()
        {
            ListaAlertaAyuda ayudas = new ListaAlertaAyuda();

            try
            {
                // Errors reading XpathAyudas propagate to the caller; the empty ListaAlertaAyuda
                // is replaced by whatever the XML mapping returns.
                ayudas = utilitarios.RecuperarXmlToObjeto<ListaAlertaAyuda>(VariablesGlobales.XpathAyudas);
            }
            catch (Exception )
            {
                throw;
            }
            return ayudas;
        }
    }    
}
