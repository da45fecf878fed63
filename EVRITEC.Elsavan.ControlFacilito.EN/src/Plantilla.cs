/*
 * Carries one form template's data: form and tax identifiers with their descriptions, version
 * strings, file contents as bytes and a date range.
 */
namespace EVRITEC.Elsavan.ControlFacilito.EN
{
    using System;
    public class Plantilla
    {
        public int Identificador { get; set; }
        public int Formulario { get; set; }
        public string DescripcionFormulario { get; set; }
        public int Impuesto { get; set; }
        public string SiglaImpuesto { get; set; }
        public string DescripcionImpuesto { get; set; }
        public string Version { get; set; }
        public string VersionInterna { get; set; }
        public byte[] ArchivoFormulario { get; set; }
        public byte[] ArchivoReglas { get; set; }
        /// <summary>
        /// APLICATIVO marks a file with data and form; FORMULARIO marks one holding only the form.
        /// </summary>
        public TipoArchivo TipoArchivo { get; set; }
        /// <summary>
        /// Typed as TipoDeclaracion, so it holds DETERMINATIVA or INFORMATIVA, not a form number.
        /// </summary>
        public TipoDeclaracion TipoFormulario { get; set; }
        public string Estado { get; set; }
        public System.DateTime FechaDesde { get; set; }
        public System.DateTime FechaHasta { get; set; }
        public OpcionMenu OpcionMenu { get; set; }
        public string Tamanio { get; set; }
        public string DescripcionContribuyente { get; set; }
        public string ServerNotasEnvio { get; set; }
    }
}
