namespace EVRITEC.Elsavan.ControlFacilito.EN
{
    /// <summary>Establece el tipo de enlace dentro del menu</summary>
    public enum TipoEnlace
    {
        /// <summary>Opciones útiles al manejo del aplicativo;  ayuda, versión, cerrar sesión y/o salir </summary>
        Aplicativo = 0,
        /// <summary>Opciones que dentro de su contenido posee un archivo el cual es abierto en un aplicativo pdf </summary>
        Formulario = 1,
        /// <summary>Reservado para uso futuro</summary>
        FormularioAplicativo = 2,
        /// <summary>Opciones que tienen dentro de su contenido una acción a ser ejecutada.</summary>
        Accion = 3,
        /// <summary>En el menu lateral se identifica opciones para regresar al formulario principal.</summary>
        Retroceso = 4,
        /// <summary>Opciones que contienen un enlace.</summary>
        Link = 5,
        /// <summary>Evritec tipo de enlace</summary>
        None = 6,
        /// <summary>Opciones que abren un formulario dentro de una pestaña.</summary>
        FormularioFrm = 7,
        /// <summary>Opciones que regresan al menu anterior.</summary>
        MenuPersonalizado = 8,
        /// <summary>Opciones que abren una pagina web.</summary>
        Web = 9,
        /// <summary>Opciones que ejecutan una funcion de la ventana principal.</summary>
        Funcion = 10
    }
}
