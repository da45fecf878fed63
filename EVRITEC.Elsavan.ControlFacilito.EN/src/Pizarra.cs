using System.Collections.Generic;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla Pizarra</summary>
    public class Pizarra {
        #region Propiedades
        /// <summary>Indicadores de la pizarra</summary>
        private List<LLaveValor> _Indicadores;
        /// <summary>Plazos para las diferentes obligaciones que tenga el usuario</summary>
        private List<Plazo> _Plazos;
        /// <summary>Mensajes para los usuarios de la pizarra</summary>
        private List<MensajePizarra> _Comunicados;
        #endregion
        #region Accesos
        /// <summary>Indicadores de la pizarra</summary>
        public List<LLaveValor> Indicadores { get => _Indicadores; set => _Indicadores = value; }
        /// <summary>Plazos para las diferentes obligaciones que tenga el usuario</summary>
        public List<Plazo> Plazos { get => _Plazos; set => _Plazos = value; }
        /// <summary>Mensajes para los usuarios de la pizarra</summary>
        public List<MensajePizarra> Comunicados { get => _Comunicados; set => _Comunicados = value; }
        #endregion
    }
}
