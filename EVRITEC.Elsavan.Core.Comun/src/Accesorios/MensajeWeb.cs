using System.Web;

namespace EVRITEC.Elsavan.Core.Comun.Accesorios
{
    /// <summary>
    /// Mensaje en la respuesta de la pagina web actual.
    /// </summary>
    public class MensajeWeb
    {
        public void MostrarMensaje(string mensaje)
        {
            HttpContext.Current.Response.Write(HttpUtility.HtmlEncode(mensaje));
        }
    }
}
