using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace EVRITEC.Elsavan.Core.Comun.ClasesBase.AccesoDatos
{
    /// <summary>
    /// Datos del equipo que registra el log.
    /// </summary>
    public class AccesoDatosClaseBase
    {
        public string ObtenerNombreMaquina()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// Primera direccion IPv4 del equipo.
        /// </summary>
        public string ObtenerDirecctionIP()
        {
            return Dns.GetHostAddresses(Dns.GetHostName()).First(d => d.AddressFamily == AddressFamily.InterNetwork).ToString();
        }
    }
}
