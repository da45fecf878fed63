/*
 * Sends exceptions, audit entries and trace entries to a WCF logging service, and shows messages
 * in either a desktop or an ASP.NET context. The static entry points (ManejarExcepcion,
 * RegistrarAuditoriaAsync, RegistrarSeguimientoAsync) each check an on/off switch in appSettings
 * and build a Ubicacion from the caller's Type and MethodBase. They then hand it to a short-lived
 * instance whose private methods open a channel with ObtenerProxy, fill a Log request and send it.
 * The user on each log entry comes from ObtenerInformacionThread, which reads XML from the current
 * identity and turns it into an InformacionThread. Endpoint names and addresses are read from
 * appSettings once, when the static fields are initialized.
 */
using System;
using System.Text;
using System.Threading;
using System.IO;
using System.ServiceModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Reflection;
using System.Security.Principal;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using EVRITEC.Elsavan.Core.Comun.Logging;
using EVRITEC.Elsavan.Core.Comun.Enumeradores;
using EVRITEC.Elsavan.Infraestructura.Comunicacion.Factory;
using EVRITEC.Elsavan.Core.Windows.Controles.Interfase;
using EVRITEC.Elsavan.Core.Windows.Controles.Avanzados;
using EVRITEC.Elsavan.Core.Comun.ClasesBase.AccesoDatos;

namespace EVRITEC.Elsavan.Core.Comun
{
    /// <summary>
    /// An instance holds only a disposed flag. In this class, disposing just sets that flag, after
    /// which Usuario throws. The static methods create an instance per call and dispose it right
    /// away.
    /// </summary>
    public class GalileoClaseBase : IDisposable
    {
        #region Constantes

        #region Nombre de los Endpoint's

        /// <summary>
        /// These settings hold the name of another appSettings key, not an address. The address is
        /// looked up with that name in the fields below.
        /// </summary>
        static readonly string nombreEndpointConfiguracion = System.Configuration.ConfigurationManager.AppSettings["EndpointConfiguracion"];
        static readonly string nombreEndpointLogging = System.Configuration.ConfigurationManager.AppSettings["EndpointLogging"];

        #endregion Nombre de los Endpoint's

        #region Direccion del Endpoint

        /// <summary>
        /// This is the second lookup, using the endpoint name as the key: if EndpointLogging is
        /// Log1, the address is the value of the Log1 key. Static initializers run in textual
        /// order, so these fields must stay after the name fields, or they would read names that
        /// are still null.
        /// </summary>
        static readonly string direccionEndpointConfiguracion = System.Configuration.ConfigurationManager.AppSettings[nombreEndpointConfiguracion];
        static readonly string direccionEndpointLogging = System.Configuration.ConfigurationManager.AppSettings[nombreEndpointLogging];

        #endregion Direccion del Endpoint

        #endregion Constantes

        /// <summary>
        /// Set by Dispose(bool) and read by RevisarLiberado. Once true it never goes back to false.
        /// </summary>
        bool liberado;
        MensajesError mensajeErrorEntidad = new MensajesError();

        public GalileoClaseBase()
        {
            string usuario = string.Empty;
        }

        /// <summary>
        /// Reads the name from Thread.CurrentPrincipal, not from HttpContext.User, even inside a
        /// web request. It throws ObjectDisposedException once the instance has been disposed.
        /// </summary>
        public string Usuario
        {
            get
            {
                RevisarLiberado();
                return Thread.CurrentPrincipal.Identity.Name;
            }
        }

        #region|Metodos Publicos|

        #region Métodos Estáticos

        /// <summary>
        /// Convenience overload that logs with no current procedure or case by passing null for
        /// both.
        /// </summary>
        public static void ManejarExcepcion(Type type, MethodBase methodBase, Capa capa, Exception exception)
        {
            ManejarExcepcion(type, methodBase, capa, exception, null, null);
        }

        /// <summary>
        /// Turns the XML produced by SerializarInformacionThread back into an InformacionThread.
        /// Any failure, including a null or malformed string, yields a new empty InformacionThread
        /// instead of an exception.
        /// </summary>
        public static InformacionThread DeserializarInformacionThread(string xml)
        {
            InformacionThread informacionThread = new InformacionThread();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(InformacionThread));
                UTF8Encoding encode = new UTF8Encoding();
                byte[] baDatosSerializados = encode.GetBytes(xml);

                MemoryStream msDatosSerializados = new MemoryStream(baDatosSerializados);
                msDatosSerializados.Seek(0, SeekOrigin.Begin);
                // With DTDs prohibited, input containing a DOCTYPE throws. The catch below then
                // turns that into an empty result.
                XmlReaderSettings configuracionLector = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader lector = XmlReader.Create(msDatosSerializados, configuracionLector))
                {
                    informacionThread = (InformacionThread)serializer.Deserialize(lector);
                }
                msDatosSerializados.Close();

                return informacionThread;
            }
            catch
            {
                
            }
            // Reached only when an exception was thrown above, for example when xml is null and
            // GetBytes throws ArgumentNullException.
            return new InformacionThread();
        }

        /// <summary>
        /// Produces indented XML text for an InformacionThread. DeserializarInformacionThread reads
        /// this text back, and ObtenerInformacionThread expects to find it inside the identity.
        /// </summary>
        public static String SerializarInformacionThread(InformacionThread informacionThread)
        {
            XmlSerializer Serializador = new XmlSerializer(typeof(InformacionThread));
            string xml;
            using (MemoryStream AreaMemoria = new MemoryStream())
            {
                XmlTextWriter Escritor = new XmlTextWriter(AreaMemoria, System.Text.Encoding.UTF8);
                Escritor.Formatting = System.Xml.Formatting.Indented;
                Escritor.Indentation = 1;
                Escritor.IndentChar = Convert.ToChar(9);

                Serializador.Serialize(Escritor, informacionThread);

                Escritor.Close();
                AreaMemoria.Close();

                // GetBuffer returns the stream's whole internal buffer, which can be longer than
                // the written data. The UTF-8 writer also emits a byte-order mark first. The two
                // Substring calls cut away whatever lies before the first and after the last of
                // the two given characters, leaving only the serialized document.
                xml = Encoding.UTF8.GetString(AreaMemoria.GetBuffer());
                xml = xml.Substring(xml.IndexOf(Convert.ToChar(60)));
                xml = xml.Substring(0, (xml.LastIndexOf(Convert.ToChar(62)) + 1));
            }

            return xml;
        }

        /// <summary>
        /// Error logging is on by default: a missing HabilitarException key leaves "SI". Only an
        /// explicit other value, compared after ToUpper and Trim (so " si " still counts as on),
        /// turns it off. When on, the exception is sent through a temporary instance as a LogError
        /// event.
        /// </summary>
        public static void ManejarExcepcion(Type type, MethodBase methodBase, Capa capa, Exception exception, TramiteActual tramiteActual, CasoActual casoActual)
        {
            string HabilitarError = "SI";
            if (System.Configuration.ConfigurationManager.AppSettings["HabilitarException"] != null)
            {
                HabilitarError = System.Configuration.ConfigurationManager.AppSettings["HabilitarException"];
            }

            if (HabilitarError.ToUpper().Trim() == "SI")
            {
                // Aplicacion and Modulo come from the method's declaring type, while Clase and
                // Componente come from the Type argument. The two can differ when a caller passes
                // a type other than the one declaring the method. methodBase must have a declaring
                // type, or these lines throw.
                Ubicacion ubicacion = new Ubicacion
                {
                    Sistema = "GALILEO",
                    Aplicacion = methodBase.DeclaringType.FullName,
                    Capa = capa.ToString(),
                    Clase = type.Name,
                    Componente = type.Namespace,
                    Modulo = methodBase.DeclaringType.Module.Name,
                    Metodo = methodBase.Name
                };

                // The instance ManejarExcepcion rethrows any failure of the logging service, so
                // this static method throws too. The using block still disposes the temporary
                // instance.
                using (GalileoClaseBase claseBase = new GalileoClaseBase())
                {
                    claseBase.ManejarExcepcion(ref exception, ubicacion, TipoEvento.LogError, tramiteActual, casoActual);
                }
            }
        }

        /// <summary>
        /// Builds a client for contract T. It fails with ApplicationException before creating
        /// anything when the address is null or empty. The caller receives both the channel and the
        /// proxy, and must Close the channel after a successful call or Abort it after a failure,
        /// as the logging methods below do.
        /// </summary>
        public static void ObtenerProxy<T>(out CustomClientChannel<T> channel, out T proxy, string endpoint, string direccion)
        {
            if (string.IsNullOrEmpty(direccion))
            {
                throw new ApplicationException("La dirección del endpoint no puede ser nulo ni vacio.");
            }

            channel = new CustomClientChannel<T>(endpoint, direccion, EVRITEC.Elsavan.Infraestructura.Comunicacion.Factory.Util.ObtenerRutaArchivoConfiguracion(typeof(T)));
            Uri uri = channel.Endpoint.Address.Uri;
            // Rebuilding the address with the same Uri plus the channel's AddressHeaders makes
            // those headers travel with every message sent through the proxy. CreateChannel must
            // come after this reassignment so the proxy uses the new address.
            channel.Endpoint.Address = new EndpointAddress(uri, channel.AddressHeaders);
            proxy = channel.CreateChannel();
        }

        /// <summary>
        /// Returns immediately. The audit runs on a thread-pool thread through the delegate's
        /// BeginInvoke. No callback or EndInvoke is used, so neither a result nor an exception from
        /// the audit reaches the caller.
        /// </summary>
        public static void RegistrarAuditoriaAsync(Type type, MethodBase methodBase, TipoProcesoAuditado tipoProcesoAuditado, Capa capa, string mensaje)
        {
            DelegadoRegistrarAuditoria delegadoRegistrarAuditoria = RegistrarAuditoria;
            delegadoRegistrarAuditoria.BeginInvoke(type, methodBase, tipoProcesoAuditado, capa, mensaje, null, null, null, null);
        }

        public static void RegistrarSeguimientoAsync(Type type, MethodBase methodBase, Capa capa, string mensaje)
        {
            DelegadoRegistrarSeguimiento delegadoRegistrarLog = RegistrarSeguimiento;
            delegadoRegistrarLog.BeginInvoke(type, methodBase, capa, mensaje, null, null, null, null);
        }

        public static void RegistrarSeguimientoAccionesAsync(Seguimiento seguimiento)
        {
        }

        /// <summary>
        /// Same fire-and-forget pattern as the overload above, but it passes the current procedure
        /// and case through to the log entry.
        /// </summary>
        public static void RegistrarSeguimientoAsync(Type type, MethodBase methodBase, Capa capa, string mensaje, TramiteActual tramiteActual, CasoActual casoActual)
        {
            DelegadoRegistrarSeguimiento delegadoRegistrarLog = RegistrarSeguimiento;
            delegadoRegistrarLog.BeginInvoke(type, methodBase, capa, mensaje, tramiteActual, casoActual, null, null);
        }

        public static void RegistrarAuditoriaAsync(Type type, MethodBase methodBase, TipoProcesoAuditado tipoProcesoAuditado, Capa capa, string mensaje, TramiteActual tramiteActual, CasoActual casoActual)
        {
            DelegadoRegistrarAuditoria delegadoRegistrarAuditoria = RegistrarAuditoria;
            delegadoRegistrarAuditoria.BeginInvoke(type, methodBase, tipoProcesoAuditado, capa, mensaje, tramiteActual, casoActual, null, null);
        }

        #endregion Métodos Estáticos

        #region Métodos de Instancia

        /// <summary>
        /// Returns true when there is no current HTTP request, meaning desktop or service code, and
        /// false inside an ASP.NET request.
        /// </summary>
        public bool EntornoEjecucion()
        {
            bool entornoDesktop = false;
            if (HttpContext.Current == null)
            {
                entornoDesktop = true;
            }

            return entornoDesktop;
        }

        /// <summary>
        /// Inside a web request the text goes to the error page through MostrarMensajeWeb.
        /// Otherwise it is shown with MessageBoxPersonalizado.
        /// </summary>
        public DialogResult MostrarMensaje(string mensaje)
        {
            if (HttpContext.Current != null)
            {
                return MostrarMensajeWeb(mensaje);
            }

            try
            {
                return MessageBoxPersonalizado.Show(mensaje);
            }
            catch (Exception)
            {
                // If the dialog cannot be shown, for example on a thread without a UI, the caller
                // gets OK and carries on as if the user had accepted.
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// Routes the same way as the one-argument overload. On the web path the title is dropped
        /// and only the text reaches the error page.
        /// </summary>
        public DialogResult MostrarMensaje(string mensaje, string titulo)
        {
            if (HttpContext.Current != null)
            {
                return MostrarMensajeWeb(mensaje);
            }

            try
            {
                return MessageBoxPersonalizado.Show(mensaje, titulo);
            }
            catch (Exception)
            {
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// Buttons, like the title, only matter on the desktop path. The web path ignores them and
        /// always yields None.
        /// </summary>
        public DialogResult MostrarMensaje(string mensaje, string titulo, MessageBoxPersonalizado.TipoBotones boton)
        {
            if (HttpContext.Current != null)
            {
                return MostrarMensajeWeb(mensaje);
            }

            try
            {
                return MessageBoxPersonalizado.Show(mensaje, titulo, boton);
            }
            catch (Exception)
            {
                return DialogResult.OK;
            }
        }

        public DialogResult MostrarMensaje(string mensaje, string titulo, MessageBoxPersonalizado.TipoBotones boton, MessageBoxPersonalizado.TipoIcono icono)
        {
            if (HttpContext.Current != null)
            {
                return MostrarMensajeWeb(mensaje);
            }

            try
            {
                return MessageBoxPersonalizado.Show(mensaje, titulo, boton, icono);
            }
            catch (Exception)
            {
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// Redirects the current request to ErrorWeb.aspx with the message in the query string. It
        /// returns None both outside a request and whenever execution continues past the redirect.
        /// </summary>
        public DialogResult MostrarMensajeWeb(string mensaje)
        {
            try
            {
                if (HttpContext.Current != null)
                {
                    // CurrentHandler must be a Page for this cast to succeed. Colons are removed
                    // from the message before it is added to the URL.
                    string urlErrorWeb = ((Page)HttpContext.Current.CurrentHandler).ResolveUrl("~/ErrorWeb.aspx?mensaje=" + mensaje.Replace(":", string.Empty));
                    // Passing true ends the response. The ThreadAbortException that ASP.NET can
                    // raise to do so is caught below, so it is not treated as a failure here.
                    HttpContext.Current.Response.Redirect(urlErrorWeb, true);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            DialogResult resultado = DialogResult.None;
            return resultado;
        }

        /// <summary>
        /// Chooses the identity: the request user's identity inside a web request, otherwise the
        /// thread principal's. It then extracts serialized XML from that identity and deserializes
        /// it. With no XML, it returns an empty InformacionThread.
        /// </summary>
        public InformacionThread ObtenerInformacionThread()
        {
            string userData = null;

            System.Security.Principal.IIdentity identificador = Thread.CurrentPrincipal.Identity;
            if (HttpContext.Current != null)
                identificador = HttpContext.Current.User.Identity;

            // For forms authentication, the XML is the UserData stored in the authentication
            // ticket.
            if (identificador is FormsIdentity)
            {
                if (HttpContext.Current != null && HttpContext.Current.User != null)
                {
                    userData = ((FormsIdentity)HttpContext.Current.User.Identity).Ticket.UserData;
                }
                else
                {
                    userData = ((FormsIdentity)identificador).Ticket.UserData;
                }
            }

            // For a GenericIdentity, the thread principal's AuthenticationType is expected to
            // carry the XML. The XML is read from Thread.CurrentPrincipal even when the identity
            // came from HttpContext.
            if (identificador is GenericIdentity)
            {
                userData = Thread.CurrentPrincipal.Identity.AuthenticationType;
            }

            // DeserializarInformacionThread already absorbs its own errors, so malformed user data
            // ends up as an empty InformacionThread rather than an exception.
            if (!string.IsNullOrEmpty(userData))
            {
                try
                {
                    return DeserializarInformacionThread(userData);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return new InformacionThread();
        }

        #endregion Métodos de Instancia

        #endregion Metodos Publicos

        #region Implementacion IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The parameter shadows the field of the same name. Only this.liberado is read and set, so
        /// repeated calls do nothing after the first, whatever the argument. Derived classes that
        /// override this should keep that guard.
        /// </summary>
        protected virtual void Dispose(bool liberado)
        {
            if (this.liberado)
                return;

            this.liberado = true;
        }

        /// <summary>
        /// Call this at the start of members that must not run after Dispose. Usuario is the one
        /// that does so here.
        /// </summary>
        protected void RevisarLiberado()
        {
            if (liberado)
                throw new ObjectDisposedException(ToString());
        }

        #endregion Implementacion IDisposable

        #region Delegados

        #region RegistrarAuditoria

        /// <summary>
        /// The method group on the next line is bound through this delegate type. Only the
        /// seven-parameter RegistrarAuditoria matches it; the five-parameter overload cannot bind.
        /// </summary>
        public delegate void DelegadoRegistrarAuditoria(Type type, MethodBase methodBase, TipoProcesoAuditado tipoProcesoAuditado, Capa capa, string mensaje, TramiteActual tramiteActual, CasoActual casoActual);
        private static void RegistrarAuditoria(Type type, MethodBase methodBase, TipoProcesoAuditado tipoProcesoAuditado, Capa capa, string mensaje, TramiteActual tramiteActual, CasoActual casoActual)
        {
            // Auditing is off by default: unlike HabilitarException, a missing HabilitarAuditoria
            // key leaves "NO". Only "SI", compared after ToUpper and Trim, enables it.
            string HabilitarAuditoria = "NO";
            if (System.Configuration.ConfigurationManager.AppSettings["HabilitarAuditoria"] != null)
                HabilitarAuditoria = System.Configuration.ConfigurationManager.AppSettings["HabilitarAuditoria"];
            if (HabilitarAuditoria.ToUpper().Trim() == "SI")
            {
                Ubicacion ubicacion = new Ubicacion
                {
                    Sistema = "GALILEO",
                    Aplicacion = methodBase.DeclaringType.FullName,
                    Capa = capa.ToString(),
                    Clase = type.Name,
                    Componente = type.Namespace,
                    Modulo = methodBase.DeclaringType.Module.Name,
                    Metodo = methodBase.Name
                };

                // This runs on the thread-pool thread started by RegistrarAuditoriaAsync. Any
                // exception thrown by the service call therefore stays on that thread.
                using (GalileoClaseBase claseBase = new GalileoClaseBase())
                {
                    claseBase.RegistrarLogAuditoria(tipoProcesoAuditado, ubicacion, mensaje, tramiteActual, casoActual);
                }
            }
        }

        #endregion RegistrarAuditoria

        #region Seguimiento

        public delegate void DelegadoRegistrarSeguimiento(Type type, MethodBase methodBase, Capa capa, string mensaje, TramiteActual tramiteActual, CasoActual casoActual);

        /// <summary>
        /// Trace entries are written only when HabilitarTracking is "SI". A missing key counts as
        /// off, the same as for auditing.
        /// </summary>
        private static void RegistrarSeguimiento(Type type, MethodBase methodBase, Capa capa, string mensaje, TramiteActual tramiteActual, CasoActual casoActual)
        {
            string HabilitarTracking = "NO";
            if (System.Configuration.ConfigurationManager.AppSettings["HabilitarTracking"] != null)
                HabilitarTracking = System.Configuration.ConfigurationManager.AppSettings["HabilitarTracking"];
            if (HabilitarTracking.ToUpper().Trim() == "SI")
            {
                Ubicacion ubicacion = new Ubicacion
                {
                    Sistema = "GALILEO",
                    Aplicacion = methodBase.DeclaringType.FullName,
                    Capa = capa.ToString(),
                    Clase = type.Name,
                    Componente = type.Namespace,
                    Modulo = methodBase.DeclaringType.Module.Name,
                    Metodo = methodBase.Name
                };

                using (GalileoClaseBase claseBase = new GalileoClaseBase())
                {
                    claseBase.RegistrarLogDebug(ubicacion, mensaje, tramiteActual, casoActual);
                }
            }
        }

        /// <summary>
        /// Overload kept for callers without a procedure or case context. It forwards nulls to the
        /// six-parameter version.
        /// </summary>
        private static void RegistrarSeguimiento(Type type, MethodBase methodBase, Capa capa, string mensaje)
        {
            RegistrarSeguimiento(type, methodBase, capa, mensaje, null, null);
        }

        #endregion Seguimiento

        #region SeguimientoAcciones

        public delegate void DelegadoRegistrarSeguimientoAcciones(Seguimiento seguimiento);

        private static void RegistrarSeguimientoAcciones(Seguimiento seguimiento)
        {
        }

        #endregion SeguimientoAcciones

        #region RegistraError

        /// <summary>
        /// Five-argument form that forwards null procedure and case to the overload that does the
        /// work.
        /// </summary>
        private static void RegistrarAuditoria(Type type, MethodBase methodBase, TipoProcesoAuditado tipoProcesoAuditado, Capa capa, string mensaje)
        {
            RegistrarAuditoria(type, methodBase, tipoProcesoAuditado, capa, mensaje, null, null);
        }

        private static void RegistrarError(Type type, MethodBase methodBase, Capa capa, Exception exception, TipoEvento tipoEvento, TramiteActual tramiteActual, CasoActual casoActual)
        {
            // HabilitarException must be present in appSettings. Calling ToString on a missing key
            // throws NullReferenceException.
            string HabilitarError = System.Configuration.ConfigurationManager.AppSettings["HabilitarException"].ToString();
            if (HabilitarError.ToUpper().Trim() == "SI")
            {
                Ubicacion ubicacion = new Ubicacion
                {
                    Sistema = "GALILEO",
                    Aplicacion = methodBase.DeclaringType.FullName,
                    Capa = capa.ToString(),
                    Clase = type.Name,
                    Componente = type.Namespace,
                    Modulo = methodBase.DeclaringType.Module.Name,
                    Metodo = methodBase.Name
                };

                using (GalileoClaseBase claseBase = new GalileoClaseBase())
                {
                    claseBase.RegistrarLogError(ref exception, ubicacion, tipoEvento, tramiteActual, casoActual);
                }
            }
        }

        #endregion RegistraError

        #endregion Delegados

        #region ManejadorExcepciones

        /// <summary>
        /// Sends the exception to the logging service and then replaces errorActivo with the copy
        /// rebuilt from the serialized bytes. It shows a message only when the service's response
        /// Resultado is true, and returns that same flag. Any failure aborts the channel and
        /// rethrows.
        /// </summary>
        private bool ManejarExcepcion(ref Exception errorActivo, Ubicacion ubicacion, TipoEvento tipoEvento, TramiteActual tramiteActual, CasoActual casoActual)
        {
            bool blnMostrarCuadro;
            EVRITEC.Elsavan.Infraestructura.Comunicacion.Factory.CustomClientChannel<LoggingContrato> channel;
            LoggingContrato proxy;
            // The proxy is obtained outside the try, so a missing logging address throws before
            // there is any channel to abort.
            ObtenerProxy(out channel, out proxy, nombreEndpointLogging, direccionEndpointLogging);

            // This is the value errorActivo receives when no bytes were serialized, so the caller
            // then gets a plain Exception instead of null.
            Exception errorDevuelto = new Exception();
            try
            {
                RegistrarExcepcionRequest1 solicitud = RegistrarLogError(ref errorActivo, ubicacion, tipoEvento, tramiteActual, casoActual);

                // The channel is closed right after the service call, before any message is shown.
                // The display steps below therefore no longer depend on the connection.
                blnMostrarCuadro = proxy.RegistrarExcepcion(solicitud).RegistrarExcepcionResponse.Resultado;
                channel.Close();

                // The bytes read back are the ones placed in the outgoing request by
                // RegistrarLogError, not data from the response. The result is a round-trip copy
                // of the original exception.
                if (solicitud.RegistrarExcepcionRequest.Log.Excepcion != null)
                {
                    MemoryStream ms = new MemoryStream(solicitud.RegistrarExcepcionRequest.Log.Excepcion);
                    IFormatter formatter = new BinaryFormatter();

                    errorDevuelto = (Exception)formatter.Deserialize(ms);
                    ms.Close();
                }

                errorActivo = errorDevuelto;

                if (blnMostrarCuadro)
                {
                    if (HttpContext.Current != null)
                    {
                        // On the web path the exception text is appended to the fixed request
                        // message. For an exception whose Message is "Falla", the page receives
                        // "Mensaje Falla".
                        string mensaje = solicitud.RegistrarExcepcionRequest.Log.Mensaje;
                        if (errorActivo != null)
                            mensaje += errorActivo.Message;

                        MostrarMensajeWeb(mensaje);
                    }
                    else
                    {
                        // The desktop path shows only the fixed request message, titled
                        // "MensajeError", with an OK button and an error icon. The exception text
                        // is not shown here.
                        MostrarMensaje(solicitud.RegistrarExcepcionRequest.Log.Mensaje, "MensajeError", MessageBoxPersonalizado.TipoBotones.OK, MessageBoxPersonalizado.TipoIcono.ERROR);
                    }
                }
            }
            catch (System.ServiceModel.CommunicationException)
            {
                blnMostrarCuadro = false;
                channel.Abort();
                throw ;
            }
            catch (System.TimeoutException)
            {
                blnMostrarCuadro = false;
                channel.Abort();
                throw;
            }
            catch (Exception exDesconocida)
            {
                blnMostrarCuadro = false;
                channel.Abort();
                throw;
            }
            return blnMostrarCuadro;
        }

        #endregion ManejadorExcepciones


        #region MetodosApoyo

        private EVRITEC.Elsavan.Core.Windows.Controles.Interfase.ResultadoCuadroMensaje MostrarCuadroMensaje(string mensaje, string titulo, EVRITEC.Elsavan.Core.Windows.Controles.Interfase.BotonCuadroMensaje boton, EVRITEC.Elsavan.Core.Windows.Controles.Interfase.ImagenCuadroMensaje imagen, EVRITEC.Elsavan.Core.Windows.Controles.Interfase.ResultadoCuadroMensaje resultado)
        {
            if (HttpContext.Current != null)
            {
                Accesorios.MensajeWeb mensajeWeb = new Accesorios.MensajeWeb();
                mensajeWeb.MostrarMensaje(mensaje);
                return EVRITEC.Elsavan.Core.Windows.Controles.Interfase.ResultadoCuadroMensaje.OK;
            }

            try
            {
                EVRITEC.Elsavan.Core.Windows.Controles.Avanzados.Mensaje mensajeControl = new EVRITEC.Elsavan.Core.Windows.Controles.Avanzados.Mensaje();
                mensajeControl.TextoMensaje = mensaje;
                mensajeControl.Titulo = titulo;
                mensajeControl.Boton = boton;
                mensajeControl.Imagen = imagen;
                mensajeControl.ResultadoDefecto = resultado;
                mensajeControl.ShowDialog();
                EVRITEC.Elsavan.Core.Windows.Controles.Interfase.ResultadoCuadroMensaje mensajeRetorno = mensajeControl.Resultado;
                mensajeControl.Dispose();
                return mensajeRetorno;
            }
            catch
            {
                return ResultadoCuadroMensaje.ABORTAR;
            }
        }

        #endregion MetodosApoyo


        #region Logging
        /// <summary>
        /// Builds an audit Log entry and sends it with RegistrarLog. The channel is closed on
        /// success; on any exception it is aborted and the exception is rethrown. The caller runs
        /// on the thread started by RegistrarAuditoriaAsync.
        /// </summary>
        private void RegistrarLogAuditoria(TipoProcesoAuditado tipoProceso, Ubicacion ubicacion, string mensaje, TramiteActual tramiteActual, CasoActual casoActual)
        {
            CustomClientChannel<LoggingContrato> channel;
            LoggingContrato proxy;
            ObtenerProxy(out channel, out proxy, nombreEndpointLogging, direccionEndpointLogging);
            try
            {
                RegistrarLogRequest1 solicitud = new RegistrarLogRequest1();
                RegistrarLogRequest registrarLogRequest = new RegistrarLogRequest();
                Log log = new Log();

                registrarLogRequest.Log = log;
                registrarLogRequest.Log.Categoria = "GeneralAuditoria";
                registrarLogRequest.Log.TipoLog = "Auditoria";
                registrarLogRequest.Log.Sesion = 100;
                registrarLogRequest.Log.Mensaje = mensaje;
                // This calls ObtenerInformacionThread, so the user name depends on the identity
                // visible on the thread where this runs.
                registrarLogRequest.Log.UsuarioAplicacion = ObtenerInformacionThread().Usuario;
                registrarLogRequest.Log.TipoProceso = tipoProceso.ToString();
                AccesoDatosClaseBase claseBase = new AccesoDatosClaseBase();
                registrarLogRequest.Log.NombreEquipo = claseBase.ObtenerNombreMaquina();
                registrarLogRequest.Log.IpEquipo = claseBase.ObtenerDirecctionIP();
                registrarLogRequest.Log.Ubicacion = ubicacion;
                registrarLogRequest.Log.TipoEvento = "LogAuditoria";
                registrarLogRequest.Log.UsuarioBD = "GALILEO";
                // Both timestamps are the local time on this machine. FechaBaseDatos is not read
                // from a database here.
                registrarLogRequest.Log.FechaAplicacion = DateTime.Now;
                registrarLogRequest.Log.FechaBaseDatos = DateTime.Now;
                registrarLogRequest.Log.CasoActual = casoActual;
                registrarLogRequest.Log.TramiteActual = tramiteActual;

                solicitud.RegistrarLogRequest = registrarLogRequest;
                proxy.RegistrarLog(solicitud);
                channel.Close();
            }
            catch (System.ServiceModel.CommunicationException)
            {
                channel.Abort();
                throw;
            }
            catch (System.TimeoutException)
            {
                channel.Abort();
                throw;
            }
            catch (Exception exDesconocida)
            {
                channel.Abort();
                throw;
            }
        }

        /// <summary>
        /// Same send, close and abort pattern as RegistrarLogAuditoria, but with debug category,
        /// type and event values. It is used by RegistrarSeguimiento when tracking is enabled.
        /// </summary>
        private void RegistrarLogDebug(Ubicacion ubicacion, string mensaje, TramiteActual tramiteActual, CasoActual casoActual)
        {
            CustomClientChannel<LoggingContrato> channel;
            LoggingContrato proxy;
            ObtenerProxy(out channel, out proxy, nombreEndpointLogging, direccionEndpointLogging);

            try
            {
                RegistrarLogRequest1 solicitud = new RegistrarLogRequest1();
                RegistrarLogRequest registrarLogRequest = new RegistrarLogRequest();
                Log log = new Log();
                registrarLogRequest.Log = log;
                registrarLogRequest.Log.Categoria = "GeneralDebug";
                registrarLogRequest.Log.TipoLog = "Debug";
                registrarLogRequest.Log.Sesion = 200;
                registrarLogRequest.Log.Mensaje = mensaje;
                registrarLogRequest.Log.UsuarioAplicacion = ObtenerInformacionThread().Usuario;
                registrarLogRequest.Log.UsuarioBD = "GALILEO";
                AccesoDatosClaseBase claseBase = new AccesoDatosClaseBase();
                registrarLogRequest.Log.NombreEquipo = claseBase.ObtenerNombreMaquina();
                registrarLogRequest.Log.IpEquipo = claseBase.ObtenerDirecctionIP();
                registrarLogRequest.Log.Ubicacion = ubicacion;
                registrarLogRequest.Log.TipoEvento = "LogInformacion";
                registrarLogRequest.Log.FechaAplicacion = DateTime.Now;
                registrarLogRequest.Log.FechaBaseDatos = DateTime.Now;
                registrarLogRequest.Log.CasoActual = casoActual;
                registrarLogRequest.Log.TramiteActual = tramiteActual;

                solicitud.RegistrarLogRequest = registrarLogRequest;
                proxy.RegistrarLog(solicitud);
                channel.Close();
            }
            catch (System.ServiceModel.CommunicationException)
            {
                channel.Abort();
                throw;
            }
            catch (System.TimeoutException)
            {
                channel.Abort();
                throw;
            }
            catch (Exception exDesconocida)
            {
                channel.Abort();
                throw;
            }
        }

        /// <summary>
        /// Only builds the exception request; it does not contact the service. ManejarExcepcion
        /// sends the result and later reads Log.Excepcion back from it. The Mensaje value set here
        /// is the text shown to the user on the desktop path.
        /// </summary>
        private RegistrarExcepcionRequest1 RegistrarLogError(ref Exception exception, Ubicacion ubicacion, TipoEvento tipoEvento, TramiteActual tramiteActual, CasoActual casoActual)
        {
            RegistrarExcepcionRequest1 solicitud = new RegistrarExcepcionRequest1();
            RegistrarExcepcionRequest registrarExcepcion = new RegistrarExcepcionRequest();
            Log log = new Log();
            registrarExcepcion.Log = log;
            try
            {
                registrarExcepcion.Log.Categoria = "Excepciones";
                registrarExcepcion.Log.TipoLog = "Excepciones";
                AccesoDatosClaseBase claseBase = new AccesoDatosClaseBase();
                registrarExcepcion.Log.IpEquipo = claseBase.ObtenerDirecctionIP();
                registrarExcepcion.Log.LogFormateado = "XML";
                registrarExcepcion.Log.Mensaje = "Mensaje ";
                registrarExcepcion.Log.NombreEquipo = claseBase.ObtenerNombreMaquina();
                registrarExcepcion.Log.FechaAplicacion = DateTime.Now;
                registrarExcepcion.Log.FechaBaseDatos = DateTime.Now;
                registrarExcepcion.Log.TipoEvento = tipoEvento.ToString();
                registrarExcepcion.Log.UsuarioBD = "GALILEO";
                registrarExcepcion.Log.CategoriaCritico = "Error";
                registrarExcepcion.Log.UsuarioAplicacion = ObtenerInformacionThread().Usuario;
                registrarExcepcion.Log.CodigoExcepcion = "Excepcion lanzada desde el suceso critico";

                // A null exception leaves Log.Excepcion null. ManejarExcepcion then skips
                // deserialization and hands back a plain Exception.
                if (exception != null)
                {
                    registrarExcepcion.Log.Excepcion = SerializarExcepcion(exception);
                }


                registrarExcepcion.Log.CasoActual = casoActual;
                registrarExcepcion.Log.TramiteActual = tramiteActual;
                registrarExcepcion.Log.Ubicacion = ubicacion;

                solicitud.RegistrarExcepcionRequest = registrarExcepcion;
                return solicitud;
            }
            catch (Exception exDesconocido)
            {
                throw;
            }
        }

        #region Serializacion
        /// <summary>
        /// Serializes the exception with BinaryFormatter. On SerializationException, for instance
        /// when the exception type or something it holds is not serializable, it retries with a
        /// plain Exception keeping only the Message and InnerException. Other exception types from
        /// the first attempt propagate to the caller.
        /// </summary>
        private byte[] SerializarExcepcion(Exception exception)
        {
            byte[] excepcionByte = null;

            try
            {
                using (MemoryStream ms = new MemoryStream())
                {

                    IFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(ms, exception);
                    excepcionByte = ms.ToArray();
                }

            }
            catch (SerializationException serExcep)
            {
                // The fallback drops the original type and stack trace. It can still fail if the
                // inner exception is itself not serializable.
                Exception serializarExcepcionPersonalizada = new Exception(exception.Message, exception.InnerException);
                try
                {
                    using (MemoryStream msp = new MemoryStream())
                    {

                        IFormatter formatterp = new BinaryFormatter();
                        formatterp.Serialize(msp, serializarExcepcionPersonalizada);
                        excepcionByte = msp.ToArray();
                    }
                }
                catch (Exception ex2)
                {
                    // A null result makes RegistrarLogError send the entry without exception
                    // bytes. In that case ManejarExcepcion hands back a plain Exception.
                    return null;
                }
            }
                return excepcionByte;
        }
        #endregion Serializacion
        #endregion Loging
    }
}
