namespace EVRITEC.Elsavan.ControlFacilito.EN
{
    /// <summary>
    /// Establece el tipo de estados de formulario que pueden existir dentro del proceso de declaración en linea
    /// </summary>
    public enum EstadoFormulario
    {
        /// <summary>Define que el formulario no ha sido generado</summary>
        Pendiente = 0,
        /// <summary>Normalización del formulario dentro del estado de generación</summary>
        Generado = 1,
        /// <summary>Formulario enviado</summary>
        Enviado = 2,
        /// <summary>Busqueda histórica evritec definición en el estado del formulario</summary>
        Todos = 3
    }
}
