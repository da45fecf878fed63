using System;
using System.Collections.Generic;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla ParametricaFacilito</summary>
    public class ParametricaFacilito {
        /// <summary>Items con los datos Obtenidos</summary>
        private List<Item> _Items;
        
        /// <summary>Tipo de Parametrica</summary>
        private TipoParametrica _Tipo;
        
        /// <summary>identificador para el Text</summary>
        private Int16 _IndiceText;
        
        /// <summary>identificador o clave del elemento a mostrar</summary>
        private Int16 _IndiceValue;
        
        /// <summary>Items con los datos Obtenidos</summary>
        public List<Item> Items { get => _Items; set => _Items = value; }
        
        /// <summary>Tipo de Parametrica</summary>
        public TipoParametrica Tipo { get => _Tipo; set => _Tipo = value; }
        
        /// <summary>identificador para el Text</summary>
        public Int16 IndiceText { get => _IndiceText; set => _IndiceText = value; }
        
        /// <summary>identificador o clave del elemento a mostrar</summary>
        public Int16 IndiceValue { get => _IndiceValue; set => _IndiceValue = value; }
    }
}
