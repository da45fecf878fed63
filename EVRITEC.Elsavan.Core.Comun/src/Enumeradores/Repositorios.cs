namespace EVRITEC.Elsavan.Core.Comun.Enumeradores
{
    /// <summary>
    /// Determina los posibles repositorios donde
    /// guardar el log de la aplicación.
    /// </summary>
    public enum Repositorios
    {
        /// <summary>
        /// Numbers are explicit, so a stored repository choice keeps its meaning; reusing or
        /// changing one redirects existing logs.
        /// </summary>
        ArchivoPlano = 0,
        ArchivoXML = 1,
        BaseDatos = 2,
        VisorSucesosWindows = 3
    }
}
