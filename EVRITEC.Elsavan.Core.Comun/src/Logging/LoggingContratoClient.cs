namespace EVRITEC.Elsavan.Core.Comun.Logging {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LoggingContratoClient : System.ServiceModel.ClientBase<EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato>, EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato {
        
        public LoggingContratoClient() {
        }
        
        public LoggingContratoClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LoggingContratoClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LoggingContratoClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LoggingContratoClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato.RegistrarLog(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogRequest1 request) {
            base.Channel.RegistrarLog(request);
        }
        
        public void RegistrarLog(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogRequest RegistrarLogRequest) {
            EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogRequest1 inValue = new EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogRequest1();
            inValue.RegistrarLogRequest = RegistrarLogRequest;
            ((EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato)(this)).RegistrarLog(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato.RegistrarLogEspecial(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogEspecialRequest1 request) {
            base.Channel.RegistrarLogEspecial(request);
        }
        
        public void RegistrarLogEspecial(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogEspecialRequest RegistrarLogEspecialRequest) {
            EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogEspecialRequest1 inValue = new EVRITEC.Elsavan.Core.Comun.Logging.RegistrarLogEspecialRequest1();
            inValue.RegistrarLogEspecialRequest = RegistrarLogEspecialRequest;
            ((EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato)(this)).RegistrarLogEspecial(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato.ObtenerSesion(EVRITEC.Elsavan.Core.Comun.Logging.ObtenerSesionRequest request) {
            base.Channel.ObtenerSesion(request);
        }
        
        public void ObtenerSesion() {
            EVRITEC.Elsavan.Core.Comun.Logging.ObtenerSesionRequest inValue = new EVRITEC.Elsavan.Core.Comun.Logging.ObtenerSesionRequest();
            ((EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato)(this)).ObtenerSesion(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EVRITEC.Elsavan.Core.Comun.Logging.RegistrarExcepcionResponse1 EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato.RegistrarExcepcion(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarExcepcionRequest1 request) {
            return base.Channel.RegistrarExcepcion(request);
        }
        
        public EVRITEC.Elsavan.Core.Comun.Logging.RegistrarExcepcionResponse RegistrarExcepcion(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarExcepcionRequest RegistrarExcepcionRequest) {
            EVRITEC.Elsavan.Core.Comun.Logging.RegistrarExcepcionRequest1 inValue = new EVRITEC.Elsavan.Core.Comun.Logging.RegistrarExcepcionRequest1();
            inValue.RegistrarExcepcionRequest = RegistrarExcepcionRequest;
            EVRITEC.Elsavan.Core.Comun.Logging.RegistrarExcepcionResponse1 retVal = ((EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato)(this)).RegistrarExcepcion(inValue);
            return retVal.RegistrarExcepcionResponse;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato.RegistrarSeguimiento(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarSeguimientoRequest1 request) {
            base.Channel.RegistrarSeguimiento(request);
        }
        
        public void RegistrarSeguimiento(EVRITEC.Elsavan.Core.Comun.Logging.RegistrarSeguimientoRequest RegistrarSeguimientoRequest) {
            EVRITEC.Elsavan.Core.Comun.Logging.RegistrarSeguimientoRequest1 inValue = new EVRITEC.Elsavan.Core.Comun.Logging.RegistrarSeguimientoRequest1();
            inValue.RegistrarSeguimientoRequest = RegistrarSeguimientoRequest;
            ((EVRITEC.Elsavan.Core.Comun.Logging.LoggingContrato)(this)).RegistrarSeguimiento(inValue);
        }
    }
}
