namespace EVRITEC.Elsavan.ControlFacilito.EN
{
    /// <summary>
    /// Define los tipos de paramétricas existentes en el aplicativo.
    /// </summary>
    public enum TipoParametrica
    {
        /// <summary> Define los tipos de documentos de identificación disponibles dentro del aplicativo.</summary>
        TipoDocumentoIdentificacion = 0,
        /// <summary> Define los lugares de expedición de documentos de identificación.</summary>
        LugarExpedicion = 1,
        /// <summary> Define los formularios disponibles dentro de la descarga principal.</summary>
        FormulariosADescargarIndependiente = 2,
        /// <summary> Define los formularios disponibles dentro de la descarga.</summary>
        FormulariosADescargarDependiente = 3,
        /// <summary> Define los bancos.</summary>
        BANCOS = 4,
        /// <summary> Define las aduanas.</summary>
        ADUANAS = 5,
        /// <summary> Define los formularios disponibles para el contribuyente.</summary>
        FORMULARIOSDISPONIBLES = 6,
        /// <summary> Define los formularios disponibles para los dependientes.</summary>
        FORMULARIOSDEPENDIENTES = 7
    }
}
