using System;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla AutenticarResponse</summary>
    public class AutenticarResponse {
        #region Propiedades
        /// <summary>clave al sistema Galileo</summary>
        private String _Clave;
        
        /// <summary>mensaje de bienvenida al usuario</summary>
        private String _Mensaje;
        
        /// <summary>Nit de la empresa</summary>
        private Int64 _Nit;
        
        /// <summary>Indica si el logueo fue correcto</summary>
        private Boolean _Success;
        
        /// <summary>token del usuario logueado a galileo</summary>
        private String _Token;
        
        /// <summary>Usuario de la Plataforma Galileo</summary>
        private String _Usuario;
        
        /// <summary>clave al sistema Galileo</summary>
        public String Clave { get => _Clave; set => _Clave = value; }
        
        /// <summary>mensaje de bienvenida al usuario</summary>
        public String Mensaje { get => _Mensaje; set => _Mensaje = value; }
        
        /// <summary>Nit de la empresa</summary>
        public Int64 Nit { get => _Nit; set => _Nit = value; }
        
        /// <summary>Indica si el logueo fue correcto</summary>
        public Boolean Success { get => _Success; set => _Success = value; }
        
        /// <summary>token del usuario logueado a galileo</summary>
        public String Token { get => _Token; set => _Token = value; }
        
        /// <summary>Usuario de la Plataforma Galileo</summary>
        public String Usuario { get => _Usuario; set => _Usuario = value; }
        #endregion
    }
}
