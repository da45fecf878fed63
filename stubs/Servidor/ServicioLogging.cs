// Stand-in for the tax administration's WCF logging service (LoggingContrato), which can't be had:
// a ServiceHost with BasicHttpBinding that appends each entry it receives to logging.log beside
// Servidor.exe. RegistrarExcepcion answers Resultado = false, so the client shows no dialog.
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using EVRITEC.Elsavan.Core.Comun.Logging;

namespace Servidor
{
    class ServicioLogging : LoggingContrato
    {
        static readonly string archivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logging.log");
        static readonly object bloqueo = new object();
        static ServiceHost host;

        public static void Iniciar(string direccion)
        {
            host = new ServiceHost(typeof(ServicioLogging));
            host.AddServiceEndpoint(typeof(LoggingContrato), new BasicHttpBinding(), direccion);
            host.Open();
        }

        static void Escribir(string operacion, Log log)
        {
            string texto = DateTime.Now.ToString("s") + "\t" + operacion;
            if (log != null)
            {
                texto += "\t" + log.TipoEvento + "\t" + log.Categoria + "\t" + log.Mensaje;
                if (log.Ubicacion != null)
                    texto += "\t" + log.Ubicacion.Capa + "\t" + log.Ubicacion.Componente + "." + log.Ubicacion.Clase + "." + log.Ubicacion.Metodo;
                if (log.Excepcion != null)
                    texto += "\t" + LeerExcepcion(log.Excepcion);
            }
            lock (bloqueo)
                File.AppendAllText(archivo, texto.Replace("\r", " ").Replace("\n", " ") + Environment.NewLine);
        }

        static string LeerExcepcion(byte[] datos)
        {
            try
            {
                Exception excepcion = (Exception)new BinaryFormatter().Deserialize(new MemoryStream(datos));
                return excepcion.GetType().FullName + ": " + excepcion.Message;
            }
            catch (Exception)
            {
                return "excepcion de " + datos.Length + " bytes";
            }
        }

        public void RegistrarLog(RegistrarLogRequest1 request)
        {
            Escribir("RegistrarLog", request.RegistrarLogRequest == null ? null : request.RegistrarLogRequest.Log);
        }

        public void RegistrarLogEspecial(RegistrarLogEspecialRequest1 request)
        {
            Escribir("RegistrarLogEspecial", null);
        }

        public void ObtenerSesion(ObtenerSesionRequest request)
        {
            Escribir("ObtenerSesion", null);
        }

        public RegistrarExcepcionResponse1 RegistrarExcepcion(RegistrarExcepcionRequest1 request)
        {
            Escribir("RegistrarExcepcion", request.RegistrarExcepcionRequest == null ? null : request.RegistrarExcepcionRequest.Log);
            return new RegistrarExcepcionResponse1(new RegistrarExcepcionResponse { Resultado = false });
        }

        public void RegistrarSeguimiento(RegistrarSeguimientoRequest1 request)
        {
            Escribir("RegistrarSeguimiento", null);
        }
    }
}
