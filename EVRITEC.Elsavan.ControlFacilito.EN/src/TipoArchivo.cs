namespace EVRITEC.Elsavan.ControlFacilito.EN
{
    /// <summary>
    /// Define el tipo de archivo dentro del uso que posee en el aplicativo 
    /// </summary>
    public enum TipoArchivo
    {
        /// <summary>Archivo totalmetne funcional, el cual posee datos y formulario, estos son utilizados en las plantillas instaladas en el aplicativo</summary>
        APLICATIVO = 0,
        /// <summary>Archivos el cual solo poseen el formulario por lo que su uso es limitado, utilizado en la novedades de formularios </summary>
        FORMULARIO = 1
    }
}
