namespace EVRITEC.Elsavan.ControlFacilito.EN
{
    /// <summary>
    /// Fecha is text, unlike the DateTime fields of Plantilla. A new instance has ConPassword false
    /// and Hash null.
    /// </summary>
    public class UsuarioAplicativo
    {
        /// <summary>Identificador del contribuyente que posee sesión</summary>
        public string IdentificadorContribuyente { get; set; }
        /// <summary>Variable se indica si el contribuyente generó su contraseña de seguridad</summary>
        public bool ConPassword { get; set; }
        /// <summary>Variable la cual almacena la contraseña generada por gestión del usuario</summary>
        public string Hash { get; set; }
        /// <summary>Variable donde se almacena la fecha en la cual se digita por probable ultima vez la contraseña del usuario</summary>
        public string Fecha { get; set; }
    }
}
