#pragma warning disable 1591

namespace EVRITEC.Elsavan.Core.Comun.Configuracion {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:EVRITEC.Galileo.Infraestructura.Configuracion.Configuracion", ConfigurationName="Configuracion.ConfiguracionContrato")]
    public interface ConfiguracionContrato {
        
        [System.ServiceModel.OperationContractAttribute(ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="urn:EVRITEC.Galileo.Infraestructura.Configuracion.Configuracion.ConfiguracionContrato.Ob" +
            "tenerConfiguracionExcepciones", ReplyAction="urn:EVRITEC.Galileo.Infraestructura.Configuracion.Configuracion.ConfiguracionContrato.Ob" +
            "tenerConfiguracionExcepciones")]
        ObtenerConfiguracionExcepcionesResponse ObtenerConfiguracionExcepciones(ObtenerConfiguracionExcepcionesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="urn:EVRITEC.Galileo.Infraestructura.Configuracion.Configuracion.ConfiguracionContrato.Ob" +
            "tenerConfiguracionLogging", ReplyAction="urn:EVRITEC.Galileo.Infraestructura.Configuracion.Configuracion.ConfiguracionContrato.Ob" +
            "tenerConfiguracionLoggingrResponse")]
        ObtenerConfiguracionLoggingResponse ObtenerConfiguracionLogging(ObtenerConfiguracionLoggingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="urn:EVRITEC.Galileo.Infraestructura.Configuracion.Configuracion.ConfiguracionContrato.Ob" +
            "tenerConfiguracionSeguridad", ReplyAction="urn:EVRITEC.Galileo.Infraestructura.Configuracion.Configuracion.ConfiguracionContrato.Ob" +
            "tenerConfiguracionSeguridadResponse")]
        ObtenerConfiguracionSeguridadResponse1 ObtenerConfiguracionSeguridad(ObtenerConfiguracionSeguridadRequest request);

        [System.ServiceModel.OperationContractAttribute(ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="urn:EVRITEC.Galileo.Infraestructura.Configuracion.Configuracion.ConfiguracionContrato.Re" +
            "cuperarConfiguracionPorArchivo", ReplyAction="urn:EVRITEC.Galileo.Infraestructura.Configuracion.Configuracion.ConfiguracionContrato.Re" +
            "cuperarConfiguracionPorArchivoResponse")]
        RecuperarConfiguracionPorArchivoResponse1 RecuperarConfiguracionPorArchivo(RecuperarConfiguracionPorArchivoRequest1 request);

        [System.ServiceModel.OperationContractAttribute(ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="urn:EVRITEC.Galileo.Infraestructura.Configuracion.Configuracion.ConfiguracionContrato.Ob" +
            "tenerConfiguracionSeguimiento", ReplyAction="urn:EVRITEC.Galileo.Infraestructura.Configuracion.Configuracion/ConfiguracionContrato/Ob" +
            "tenerConfiguracionSeguimientoResponse")]
        ObtenerConfiguracionSeguimientoResponse1 ObtenerConfiguracionSeguimiento(ObtenerConfiguracionSeguimientoRequest1 request);
    }
}
#pragma warning restore 1591
