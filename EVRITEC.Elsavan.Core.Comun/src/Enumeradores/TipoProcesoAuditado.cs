namespace EVRITEC.Elsavan.Core.Comun.Enumeradores
{
    /// <summary>
    /// Determina los tipos de procesos auditados que se pueden guardar en el log
    /// </summary>
    public enum TipoProcesoAuditado
    {
        /// <summary>
        /// Implicit values start at zero in order, so new process types belong at the end to keep
        /// existing numbers.
        /// </summary>
        EntradaSalidaSatisfactorio,
        EntradaSalidaDenegado,
        SalidaSistema,
        InicioProceso,
        InicioTramite,
        ModificacionDatos
    }
}
