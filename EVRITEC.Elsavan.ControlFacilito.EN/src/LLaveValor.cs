/*
 * Pairs a string key with a string value; Pizarra keeps a list of these as its indicators.
 */
using System;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla LLaveValor</summary>
    public class LLaveValor {
        #region Propiedades
        /// <summary>
        /// Both fields stay null until set.
        /// </summary>
        private String _Llave;
        
        private String _Valor;
        
        public String Llave { get => _Llave; set => _Llave = value; }
        
        public String Valor { get => _Valor; set => _Valor = value; }
        #endregion
    }
}
