/*
 * Names the kinds of user information items; with no explicit values, members number from zero in
 * declaration order, so Roles is 0 and CargoFuncionario is 17.
 */
namespace EVRITEC.Elsavan.Core.Comun.Enumeradores
{
    /// <summary>
    /// Enumerador de información de usuario
    /// </summary>
    public enum InformacionUsuarios
    {
        Roles,
        Administracion,
        Denominacion,
        EstadoUsuario,
        IFC,
        NIT,
        IPMaquinaUsuario,
        NombreMaquinaUsuario,
        IdUsuario,
        Usuario,
        NroDocumento,
        Paterno,
        Materno,
        Nombres,
        TipoUsuario,
        TipoDocumento,
        FechaServidor,
        /// <summary>
        /// Adding or reordering members shifts the numbers of all later ones.
        /// </summary>
        CargoFuncionario
    }
}
