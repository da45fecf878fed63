using System;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla Obligacion</summary>
    public class Obligacion {
        #region Propiedades
        /// <summary>Codigo del formulario para este Impuesto|Periodo</summary>
        private Int32 _CodFormulario;
        
        /// <summary>Descripcion de la Obligacion</summary>
        private string _Descripcion;
        
        /// <summary>periodicidad con la que aparece esta obligacion MENSUAL|ANUAL|UNICA... etc</summary>
        private Int32 _Periodicidad;

        /// <summary>Codigo del impuesto a pagar</summary>
        private String _CodigoImpuesto;
        
        /// <summary>Siglas del impuesto a pagar</summary>
        private String _SiglaImpuesto;
        
        /// <summary>Descripcion del impuesto a pagar</summary>
        private String _DescripcionImpuesto;
        
        /// <summary>proximo vencimiento de esta obligacion</summary>
        private DateTime _ProximoVencimiento;
        
        /// <summary>periodo a presentar de esta obligacion informado en formato AAAAMM o AAAA</summary>
        private String _PeriodoAPresentar;
        #endregion
        #region Accesores
        /// <summary>Codigo del formulario para este Impuesto|Periodo</summary>
        public Int32 CodFormulario { get => _CodFormulario; set => _CodFormulario = value; }
        
        /// <summary>Descripcion de la Obligacion</summary>
        public string Descripcion { get => _Descripcion; set => _Descripcion = value; }
        
        /// <summary>periodicidad con la que aparece esta obligacion MENSUAL|ANUAL|UNICA... etc</summary>
        public Int32 Periodicidad { get => _Periodicidad; set => _Periodicidad = value; }
        
        /// <summary>Codigo del impuesto a pagar</summary>
        public String CodigoImpuesto { get => _CodigoImpuesto; set => _CodigoImpuesto = value; }
        
        /// <summary>Siglas del impuesto a pagar</summary>
        public String SiglaImpuesto { get => _SiglaImpuesto; set => _SiglaImpuesto = value; }
        
        /// <summary>Descripcion del impuesto a pagar</summary>
        public String DescripcionImpuesto { get => _DescripcionImpuesto; set => _DescripcionImpuesto = value; }
        
        /// <summary>proximo vencimiento de esta obligacion</summary>
        public DateTime ProximoVencimiento { get => _ProximoVencimiento; set => _ProximoVencimiento = value; }
        
        /// <summary>periodo a presentar de esta obligacion informado en formato AAAAMM o AAAA</summary>
        public String PeriodoAPresentar { get => _PeriodoAPresentar; set => _PeriodoAPresentar = value; }
        #endregion
    }
}
