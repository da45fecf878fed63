namespace EVRITEC.Elsavan.ControlFacilito.EN
{
    /// <summary>
    /// Crear datos del objeto 
    /// </summary>
    public class RespuestaMensaje
    {
        /// <summary>
        /// Desicion is free text, and RespuestaCheck is false unless set.
        /// </summary>
        public string Desicion { set; get; }
        public bool RespuestaCheck { get; set; }
    }
}
