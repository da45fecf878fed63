namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla Usuario</summary>
    public class Usuario {
        #region Constructor
        #endregion
        #region Propiedades
        /// <summary>Id del contribuyente usuario</summary>
        private int _IdContribuyente;
        
        /// <summary>Nombre de contribuyente usuario</summary>
        private string _DescripcionContribuyente;
        
        /// <summary>correo electronico del usuario receptor</summary>
        private string _CorreoElectronico;
        
        /// <summary>telefono del usuario</summary>
        private string _Telefono;
        
        /// <summary>Clave de Acceso a Facilito del Usuario</summary>
        private string _ClaveFacilito;
        
        /// <summary>Identifica la version del archivo de actualizacion del contribuyente</summary>
        private string _VersionArchivo;
        #endregion
        #region Accesores
        /// <summary>Id del contribuyente usuario</summary>
        public int IdContribuyente { get => _IdContribuyente; set => _IdContribuyente = value; }
        
        /// <summary>Nombre de contribuyente usuario</summary>
        public string DescripcionContribuyente { get => _DescripcionContribuyente; set => _DescripcionContribuyente = value; }
        
        /// <summary>correo electronico del usuario receptor</summary>
        public string CorreoElectronico { get => _CorreoElectronico; set => _CorreoElectronico = value; }
        
        /// <summary>telefono del usuario</summary>
        public string Telefono { get => _Telefono; set => _Telefono = value; }
        
        /// <summary>Clave de Acceso a Facilito del Usuario</summary>
        public string ClaveFacilito { get => _ClaveFacilito; set => _ClaveFacilito = value; }
        
        /// <summary>Identifica la version del archivo de actualizacion del contribuyente</summary>
        public string VersionArchivo { get => _VersionArchivo; set => _VersionArchivo = value; }
        #endregion
    }
}
