using System;
using System.Collections.Generic;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla ArchivoActualizacion</summary>
    public class ArchivoActualizacion {
        #region Propierdades
        /// <summary>lista de obligaciones</summary>
        private List<Obligacion> _VectorObligaciones;

        /// <summary>lista de parametricas</summary>
        private List<ParametricaFacilito> _Parametricas;
        
        /// <summary>Lista de Obligaciones</summary>
        public List<Obligacion> VectorObligaciones { get => _VectorObligaciones; set => _VectorObligaciones = value; }
        
        /// <summary>Lista de Parametricas llegadas</summary>
        public List<ParametricaFacilito> Parametricas { get => _Parametricas; set => _Parametricas = value; }
        
        /// <summary>Contribuyente que se le actualizo la informacion</summary>
        public Contribuyente Contribuyente { get => _Contribuyente; set => _Contribuyente = value; }
        
        /// <summary>fecha de la descarga de la actualizacion</summary>
        public DateTime FechaDescarga { get => _FechaDescarga; set => _FechaDescarga = value; }
        
        /// <summary>
        /// Null until assigned. No constructor sets it, and the same holds for the two lists above.
        /// </summary>
        private Contribuyente _Contribuyente;
        
        /// <summary>
        /// Starts at DateTime.MinValue, since a struct field cannot be null. That value is what an
        /// unassigned download date reads as.
        /// </summary>
        private DateTime _FechaDescarga;
        
        /// <summary>
        /// Defaults to false, which by the property's meaning reads as still in progress until
        /// someone sets it to true.
        /// </summary>
        private bool _EstadoActualizacion;
        
        /// <summary>Indica si la actualizacion ha terminado un true es si false aun no y esta en proceso</summary>
        public bool EstadoActualizacion { get => _EstadoActualizacion; set => _EstadoActualizacion = value; }
        #endregion
    }
}
