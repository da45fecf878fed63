using System;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla MensajePizarra</summary>
    public class MensajePizarra {
        #region Propiedades
        /// <summary>PENDIENTE | LEIDO | IGNORADO</summary>
        private String _Estado;
        
        /// <summary>Hasta cuando es valido el aviso</summary>
        private DateTime _FechaFin;
        
        /// <summary>Desde cuando del aviso es valido</summary>
        private DateTime _FechaInicio;
        
        /// <summary>Identificador del caso</summary>
        private Int64 _IdCaso;
        
        /// <summary>Mensaje del aviso a la Pizarra</summary>
        private String _Mensaje;
        #endregion
        #region Accesores
        /// <summary>PENDIENTE | LEIDO | IGNORADO</summary>
        public String Estado { get => _Estado; set => _Estado = value; }
        
        /// <summary>Hasta cuando es valido el aviso</summary>
        public DateTime FechaFin { get => _FechaFin; set => _FechaFin = value; }
        
        /// <summary>Desde cuando del aviso es valido</summary>
        public DateTime FechaInicio { get => _FechaInicio; set => _FechaInicio = value; }
        
        /// <summary>Identificador del caso</summary>
        public Int64 IdCaso { get => _IdCaso; set => _IdCaso = value; }
        
        /// <summary>Mensaje del aviso a la Pizarra</summary>
        public String Mensaje { get => _Mensaje; set => _Mensaje = value; }
        #endregion
    }
}
