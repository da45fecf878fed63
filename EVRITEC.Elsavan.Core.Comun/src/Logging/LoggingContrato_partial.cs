namespace EVRITEC.Elsavan.Core.Comun.Logging {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RegistrarLogRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio", Order=0)]
        public EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogRequest RegistrarLogRequest;
        
        public RegistrarLogRequest1() {
        }
        
        public RegistrarLogRequest1(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogRequest RegistrarLogRequest) {
            this.RegistrarLogRequest = RegistrarLogRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RegistrarLogEspecialRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio", Order=0)]
        public EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogEspecialRequest RegistrarLogEspecialRequest;
        
        public RegistrarLogEspecialRequest1() {
        }
        
        public RegistrarLogEspecialRequest1(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogEspecialRequest RegistrarLogEspecialRequest) {
            this.RegistrarLogEspecialRequest = RegistrarLogEspecialRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ObtenerSesionRequest {
        
        public ObtenerSesionRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RegistrarExcepcionRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio", Order=0)]
        public EVRITEC.Elsavan.Core.Comun.Logging.RegistrarExcepcionRequest RegistrarExcepcionRequest;
        
        public RegistrarExcepcionRequest1() {
        }
        
        public RegistrarExcepcionRequest1(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarExcepcionRequest RegistrarExcepcionRequest) {
            this.RegistrarExcepcionRequest = RegistrarExcepcionRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RegistrarExcepcionResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio", Order=0)]
        public EVRITEC.Elsavan.Core.Comun.Logging.RegistrarExcepcionResponse RegistrarExcepcionResponse;
        
        public RegistrarExcepcionResponse1() {
        }
        
        public RegistrarExcepcionResponse1(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarExcepcionResponse RegistrarExcepcionResponse) {
            this.RegistrarExcepcionResponse = RegistrarExcepcionResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RegistrarSeguimientoRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:EVRITEC.Galileo.Infraestructura.LoggingServicio", Order=0)]
        public EVRITEC.Elsavan.Core.Comun.Logging.RegistrarSeguimientoRequest RegistrarSeguimientoRequest;
        
        public RegistrarSeguimientoRequest1() {
        }
        
        public RegistrarSeguimientoRequest1(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarSeguimientoRequest RegistrarSeguimientoRequest) {
            this.RegistrarSeguimientoRequest = RegistrarSeguimientoRequest;
        }
    }
}
