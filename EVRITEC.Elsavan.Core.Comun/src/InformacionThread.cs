using System;

namespace EVRITEC.Elsavan.Core.Comun
{
    /// <summary>
    /// Datos de la sesion que viajan serializados en la identidad del hilo.
    /// </summary>
    [Serializable]
    public class InformacionThread
    {
        public string Usuario { get; set; }
    }

    /// <summary>
    /// Mensajes de error del sistema.
    /// </summary>
    public class MensajesError
    {
    }
}
