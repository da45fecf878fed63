using System;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla Dependiente</summary>
    public class Dependiente : Usuario {
        #region Propiedades
        /// <summary>primer apellido del dependiente</summary>
        private String _PrimerApellido;
        
        /// <summary>segundo apellido del dependientes</summary>
        private String _SegundoApellido;
        
        /// <summary>apellido de casada del dependiente</summary>
        private String _ApellidoCasada;
        
        /// <summary>nombres del dependiente</summary>
        private String _Nombres;

        /// <summary>tipo de documento del dependiente</summary>
        private String _TipoDocumento;
        
        /// <summary>numero de identificacion del dependiente</summary>
        private String _DocumentoIdentidad;
        
        /// <summary>lugar de expedicion del documento del dependiente</summary>
        private String _LugarExpedicion;

        /// <summary>direccion del dependiente</summary>
        private String _Direccion;
        #endregion
        #region Constructor
        #endregion
        #region Accesores
        /// <summary>primer apellido del dependiente</summary>
        public String PrimerApellido { get => _PrimerApellido; set => _PrimerApellido = value; }
        
        /// <summary>segundo apellido del dependientes</summary>
        public String SegundoApellido { get => _SegundoApellido; set => _SegundoApellido = value; }
        
        /// <summary>apellido de casada del dependiente</summary>
        public String ApellidoCasada { get => _ApellidoCasada; set => _ApellidoCasada = value; }
        
        /// <summary>nombres del dependiente</summary>
        public String Nombres { get => _Nombres; set => _Nombres = value; }
        
        /// <summary>tipo de documento del dependiente</summary>
        public String TipoDocumento { get => _TipoDocumento; set => _TipoDocumento = value; }
        
        /// <summary>numero de identificacion del dependiente</summary>
        public String DocumentoIdentidad { get => _DocumentoIdentidad; set => _DocumentoIdentidad = value; }
        
        /// <summary>lugar de expedicion del documento del dependiente</summary>
        public String LugarExpedicion { get => _LugarExpedicion; set => _LugarExpedicion = value; }
        
        /// <summary>direccion del dependiente</summary>
        public String Direccion { get => _Direccion; set => _Direccion = value; }
        #endregion
    }
}
