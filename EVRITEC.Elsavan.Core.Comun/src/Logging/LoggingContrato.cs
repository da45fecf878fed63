#pragma warning disable 1591

namespace EVRITEC.Elsavan.Core.Comun.Logging {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Accion", Namespace="urn:EVRITEC.Galileo.Infraestructura.LoggingContrato")]
    public enum Accion {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Boton,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Menu,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Opcion,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Combo,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pagina,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio", ConfigurationName="Logging.LoggingContrato")]
    public interface LoggingContrato {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio.RegistrarLog")]
        void RegistrarLog(RegistrarLogRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio.RegistrarLogEspecial")]
        void RegistrarLogEspecial(RegistrarLogEspecialRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio.ObtenerSesion")]
        void ObtenerSesion(ObtenerSesionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio.RegistrarExcepcion", ReplyAction="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio.RegistrarExcepcionResponse")]
        RegistrarExcepcionResponse1 RegistrarExcepcion(RegistrarExcepcionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio.LoggingContrato.RegistrarSeguimiento")]
        void RegistrarSeguimiento(RegistrarSeguimientoRequest1 request);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultadoAccion", Namespace="urn:EVRITEC.Galileo.Infraestructura.LoggingContrato")]
    public enum ResultadoAccion {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exito,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fallido,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error,
    }
}
#pragma warning restore 1591
