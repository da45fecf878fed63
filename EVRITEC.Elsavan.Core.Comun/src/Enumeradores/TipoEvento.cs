namespace EVRITEC.Elsavan.Core.Comun.Enumeradores
{
    /// <summary>
    /// Determina los posibles tipos de evento
    /// que se pueden guardar en el log.
    /// </summary>
    public enum TipoEvento
    {
        /// <summary>
        /// Values count from zero in declaration order; inserting a member changes the numbers of
        /// those after it.
        /// </summary>
        LogCritico,
        LogError,
        LogAdvertencia,
        LogInformacion,
        LogAuditoria
    }
}
