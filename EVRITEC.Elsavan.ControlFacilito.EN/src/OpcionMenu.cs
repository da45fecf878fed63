using System.Xml.Serialization;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla sistema.OpcionMenu</summary>
    [XmlInclude(typeof(OpcionCompuesta))]
    [XmlInclude(typeof(OpcionFinal))]
    public abstract class OpcionMenu {
        #region Propiedades
        /// <summary>ID</summary>
        private string _Identificador;
        /// <summary>Descripcion</summary>
        private string _Nombre;
        /// <summary>Habilitado</summary>
        private bool _Habilitado;
        /// <summary>Descripcion</summary>
        private string _Descripcion;
        /// <summary>Imagen</summary>
        private string _Imagen;
        /// <summary>Libreria</summary>
        private string _Libreria;
        /// <summary>VersionLibreria</summary>
        private string _VersionLibreria;
        /// <summary>Intancia</summary>
        private string _Intancia;
        /// <summary>Si es modal o no</summary>
        private bool _Modal;
        /// <summary>Si esta opcion es de recuperado del cache al final de su exacusion</summary>
        private bool _RecuperarDeCache;
        /// <summary>Identificador de la opcion padre para este formulario</summary>
        private string _IdentificadorPadre;
        /// <summary>El tipo de enlace de esta opcion {GENERADOR,DESPACHO,EEFF,AUDITORIA,ENLACE_CON_DLL,LINK_EXTERNO} del impuesto IVA</summary>
        private TipoEnlace _TipoEnlace;
        /// <summary>Fonde que tendra el formulario</summary>
        private string _Fondo;
        /// <summary>Sector Economico del Contribuyente</summary>
        private string _DescripcionContribuyente;
        /// <summary>Indica la urlservice para el envio de notas desde la opcion</summary>
        private string _ServerEnvioNotas;
        #endregion
        #region Constructor
        #endregion
        #region Comportamiento
        /// <summary>
        /// Adds a child option and returns whether it was taken. OpcionCompuesta always accepts it,
        /// including null and duplicates. OpcionFinal always refuses and returns false, so callers
        /// should check the result rather than assume the menu changed. The XmlInclude attributes
        /// on this class name both subclasses so XmlSerializer can write and read a nested menu
        /// through OpcionMenu references. A new subclass must be listed there too, or serializing a
        /// menu that contains it fails.
        /// </summary>
        public abstract bool Agregar(OpcionMenu opcion);

        /// <summary>
        /// Removes a child option and returns whether anything was removed. OpcionCompuesta removes
        /// only the first matching entry, compared by reference, as OpcionMenu does not override
        /// Equals. OpcionFinal always returns false.
        /// </summary>
        public abstract bool Eliminar(OpcionMenu opcion);
        #endregion
        #region Accesos
        /// <summary>ID</summary>
        public string Identificador { get => _Identificador; set => _Identificador = value; }
        /// <summary>Nombre</summary>
        public string Nombre { get => _Nombre; set => _Nombre = value; }
        /// <summary>Habilitado</summary>
        public bool Habilitado { get => _Habilitado; set => _Habilitado = value; }
        /// <summary>Descripcion</summary>
        public string Descripcion { get => _Descripcion; set => _Descripcion = value; }
        /// <summary>Imagen</summary>
        public string Imagen { get => _Imagen; set => _Imagen = value; }
        /// <summary>Libreria</summary>
        public string Libreria { get => _Libreria; set => _Libreria = value; }
        /// <summary>VersionLibreria</summary>
        public string VersionLibreria { get => _VersionLibreria; set => _VersionLibreria = value; }
        /// <summary>Intancia</summary>
        public string Intancia { get => _Intancia; set => _Intancia = value; }
        /// <summary>Si es modal o no</summary>
        public bool Modal { get => _Modal; set => _Modal = value; }
        /// <summary>Si esta opcion es de recuperado del cache al final de su exacusion</summary>
        public bool RecuperarDeCache { get => _RecuperarDeCache; set => _RecuperarDeCache = value; }
        /// <summary>Identificador de la opcion padre para este formulario</summary>
        public string IdentificadorPadre { get => _IdentificadorPadre; set => _IdentificadorPadre = value; }
        /// <summary>El tipo de enlace de esta opcion {GENERADOR,DESPACHO,EEFF,AUDITORIA,ENLACE_CON_DLL,LINK_EXTERNO} del impuesto IVA</summary>
        public TipoEnlace TipoEnlace { get => _TipoEnlace; set => _TipoEnlace = value; }
        /// <summary>Fonde que tendra el formulario</summary>
        public string Fondo { get => _Fondo; set => _Fondo = value; }
        /// <summary>Sector Economico del Contribuyente</summary>
        public string DescripcionContribuyente { get => _DescripcionContribuyente; set => _DescripcionContribuyente = value; }
        /// <summary>Url del service para el envio de notas desde la opcion</summary>
        public string ServerEnvioNotas { get => _ServerEnvioNotas; set => _ServerEnvioNotas = value; }
        /// <summary>Si la opcion guarda el formulario</summary>
        public bool Guardar { get; set; }
        /// <summary>Identificador del formulario en la base de datos</summary>
        public int IdentificadorBD { get; set; }
        #endregion
    }
}
