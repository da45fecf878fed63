using System;
using System.Collections.Generic;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla Contribuyente</summary>
    public class Contribuyente : Usuario {
        #region Propiedades
        /// <summary>Nit del Contribuyente</summary>
        private String _Nit;
        
        /// <summary>Razon social del Contribuyente</summary>
        private String _Razon;
        
        /// <summary>Descripcion del Regimen del Contribuyente</summary>
        private String _Regimen;
        
        /// <summary>Tipo de Contrubuyente (jurídica o natural).</summary>
        private String _Tipo;
        
        /// <summary>Dirección del contribuyentes</summary>
        private String _Direccion;
        
        /// <summary>Mes de cierre de gestión</summary>
        private String _MesCierre;
        
        /// <summary>Sector Economico del Contribuyente</summary>
        private String _SectorEconomico;
        
        /// <summary>caracterisitcas del Contribuyente</summary>
        private List<String> _Caracteristicas;
        
        /// <summary>Gran Atividad del Contribuyente</summary>
        private String _GranActividad;
        
        /// <summary>Actividad Economica Principal del Contribuyente</summary>
        private String _ActividadPrincipal;
        
        /// <summary>Actividades Secundarias del Contribuyente</summary>
        private List<String> _ActividadesSecundarias;
        
        /// <summary>Representantes Legales del Contribuyente</summary>
        private List<String> _RepresentantesLegales;
        
        /// <summary>Codigo del sector Economico</summary>
        private Int64 _CodigoSectorEconomico;
        
        /// <summary>Codigo de Administracion correspondiente al contribuyente</summary>
        private Int32 _CodigoAdministracion;
        
        /// <summary>Descripcion de administracion</summary>
        private String _Administracion;
        
        /// <summary>Nit del Contribuyente</summary>
        private String _Usuario;
        
        /// <summary>clave de acceso del contribuyente</summary>
        private String _Clave;
        
        /// <summary>codigo de regimen del contribuyente</summary>
        private Int64 _CodigoRegimenContribuyente;
        
        /// <summary>codigo del tipo de contribuyente</summary>
        private Int64 _CodigoTipoContribuyente;
        #endregion
        #region Constructor
        #endregion
        #region Accesos
        /// <summary>Nit del Contribuyente</summary>
        public String Nit { get => _Nit; set => _Nit = value; }
        
        /// <summary>Razon social del Contribuyente</summary>
        public String Razon { get => _Razon; set => _Razon = value; }
        
        /// <summary>Descripcion del Regimen del Contribuyente</summary>
        public String Regimen { get => _Regimen; set => _Regimen = value; }
        
        /// <summary>Tipo de Contrubuyente (jurídica o natural).</summary>
        public String Tipo { get => _Tipo; set => _Tipo = value; }
        
        /// <summary>Dirección del contribuyentes</summary>
        public String Direccion { get => _Direccion; set => _Direccion = value; }
        
        /// <summary>Mes de cierre de gestión</summary>
        public String MesCierre { get => _MesCierre; set => _MesCierre = value; }
        
        /// <summary>Sector Economico del Contribuyente</summary>
        public String SectorEconomico { get => _SectorEconomico; set => _SectorEconomico = value; }
        
        /// <summary>caracterisitcas del Contribuyente</summary>
        public List<String> Caracteristicas { get => _Caracteristicas; set => _Caracteristicas = value; }
        
        /// <summary>Gran Atividad del Contribuyente</summary>
        public String GranActividad { get => _GranActividad; set => _GranActividad = value; }
        
        /// <summary>Actividad Economica Principal del Contribuyente</summary>
        public String ActividadPrincipal { get => _ActividadPrincipal; set => _ActividadPrincipal = value; }
        
        /// <summary>Actividades Secundarias del Contribuyente</summary>
        public List<String> ActividadesSecundarias { get => _ActividadesSecundarias; set => _ActividadesSecundarias = value; }
        
        /// <summary>Representantes Legales del Contribuyente</summary>
        public List<String> RepresentantesLegales { get => _RepresentantesLegales; set => _RepresentantesLegales = value; }
        
        /// <summary>Codigo del sector Economico</summary>
        public Int64 CodigoSectorEconomico { get => _CodigoSectorEconomico; set => _CodigoSectorEconomico = value; }
        
        /// <summary>Codigo de Administracion correspondiente al contribuyente</summary>
        public Int32 CodigoAdministracion { get => _CodigoAdministracion; set => _CodigoAdministracion = value; }
        
        /// <summary>Descripcion de administracion</summary>
        public String Administracion { get => _Administracion; set => _Administracion = value; }
        
        /// <summary>Nit del Contribuyente</summary>
        public String Usuario { get => _Usuario; set => _Usuario = value; }
        
        /// <summary>clave de acceso del contribuyente</summary>
        public String Clave { get => _Clave; set => _Clave = value; }
        
        /// <summary>codigo de regimen del contribuyente</summary>
        public Int64 CodigoRegimenContribuyente { get => _CodigoRegimenContribuyente; set => _CodigoRegimenContribuyente = value; }
        
        /// <summary>codigo del tipo de contribuyente</summary>
        public Int64 CodigoTipoContribuyente { get => _CodigoTipoContribuyente; set => _CodigoTipoContribuyente = value; }
        #endregion
    }
}
