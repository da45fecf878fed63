namespace EVRITEC.Elsavan.ControlFacilito.EN
{
    /// <summary>
    /// Tipo de declaración para ser gestinionada dentro del sistema
    /// </summary>
    public enum TipoDeclaracion
    {
        /// <summary>Declaración se identifica con el numero 0</summary>
        DETERMINATIVA = 0,
        /// <summary>Declaración se identifica con el numero 1</summary>
        INFORMATIVA = 1
    }
}
