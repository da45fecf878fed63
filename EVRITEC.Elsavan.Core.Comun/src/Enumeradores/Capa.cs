namespace EVRITEC.Elsavan.Core.Comun.Enumeradores
{
    /// <summary>
    /// Determina las posibles capas de la aplicación
    /// para las que será configurado el logging.
    /// </summary>
    public enum Capa
    {
        /// <summary>
        /// Values are set explicitly, so the logging configuration can store them as numbers;
        /// renumbering would misread saved settings.
        /// </summary>
        AccesoDatos = 0,
        ComponenteNegocio = 1,
        Presentacion = 2,
        Servicios = 3,
        ComponenteProceso = 4,
        Gestor = 5,
        Negocio = 6
    }
}
