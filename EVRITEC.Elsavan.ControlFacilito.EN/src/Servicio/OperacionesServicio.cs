using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace EVRITEC.Elsavan.ControlFacilito.EN.Servicio
{
    /// <summary>
    /// Invoca los metodos de los servicios web por HTTP POST: url + servicio + "/" + metodo, cuerpo
    /// application/x-www-form-urlencoded con un campo a0, a1... por argumento (un arreglo repite su
    /// campo; un enumerado va por su nombre). La respuesta text/* se devuelve como string y la
    /// application/octet-stream como byte[].
    /// </summary>
    public static class OperacionesServicio
    {
        public static object InvocarServicioWeb(string url, string servicio, string metodo, object[] args)
        {
            StringBuilder cuerpo = new StringBuilder();
            for (int i = 0; i < args.Length; i++)
            {
                IEnumerable valores = args[i] is IEnumerable && !(args[i] is string) ? (IEnumerable)args[i] : new object[] { args[i] };
                foreach (object valor in valores)
                {
                    if (cuerpo.Length > 0) cuerpo.Append('&');
                    cuerpo.Append("a").Append(i).Append('=').Append(Uri.EscapeDataString(Convert.ToString(valor, CultureInfo.InvariantCulture) ?? string.Empty));
                }
            }
            HttpWebRequest solicitud = (HttpWebRequest)WebRequest.Create(url.TrimEnd('/') + "/" + servicio + "/" + metodo);
            solicitud.Method = "POST";
            solicitud.ContentType = "application/x-www-form-urlencoded";
            byte[] datos = Encoding.UTF8.GetBytes(cuerpo.ToString());
            using (Stream salida = solicitud.GetRequestStream())
            {
                salida.Write(datos, 0, datos.Length);
            }
            using (HttpWebResponse respuesta = (HttpWebResponse)solicitud.GetResponse())
            using (Stream entrada = respuesta.GetResponseStream())
            using (MemoryStream memoria = new MemoryStream())
            {
                entrada.CopyTo(memoria);
                if (respuesta.ContentType.StartsWith("application/octet-stream", StringComparison.OrdinalIgnoreCase))
                {
                    return memoria.ToArray();
                }
                return Encoding.UTF8.GetString(memoria.ToArray());
            }
        }
    }
}
