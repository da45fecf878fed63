using System;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla CabeceraFormulario</summary>
    public class CabeceraFormulario {
        #region Propiedades
        /// <summary>NIT correspondiente a CABIMNRO del formulario</summary>
        private String _Nit;
        
        /// <summary>Gesti&oacute;n y Mes de CABPURO concatenados mes: valores entre 1 y 12. Siendo obligatorio para PURO TIPO MES. Para formularios referidos a gestión, el mes se queda en blanco</summary>
        private String _Periodo;
        
        /// <summary>C&oacute;digo del impuesto del que se trata</summary>
        private String _Impuesto;
        
        /// <summary>C&oacute;digo del formulario del que se trata</summary>
        private Int32 _Formulario;
        
        /// <summary>N&uacute;mero de orden generado por SIRAT 2 informado en la cabecera pago informado como CABSANURO</summary>
        private Int64 _NumeroOrden;
        
        /// <summary>N&uacute;mero de tr&aacute;mite. Solo informado en Despachos Aduaneros para diferenciar formularios del mismo tipo</summary>
        private Int64 _NumeroTramite;
        
        /// <summary>Fecha de pago registrada en el pago independiente</summary>
        private DateTime _FechaPago;
        
        /// <summary>Monto correspondiente al pago independiente</summary>
        private Int64 _Monto;
        
        /// <summary>[Generado | Enviado | Pagado] Estado actual en que se encuentra el formulario Generado, Enviado o Pagado</summary>
        private EstadoFormulario _Estado;
        
        /// <summary>Librer&iacute;a solicitada a la Plataforma. [GENERADOR|DESPACHO|EEFF|AUDITORIA]</summary>
        private String _Libreria;
        
        /// <summary>Enlace de la Libreria solicitada [GENERADOR|DESPACHO|EEFF|AUDITORIA|ENLACE_CON_DLL|LINK_EXTERNO]</summary>
        private TipoEnlace _TipoEnlace;
        
        /// <summary>Versi&oacute;n de la Libreria solicitada a la Plataforma</summary>
        private String _VersionLibreria;
        
        /// <summary>Instancia de la Libreria solicitada</summary>
        private String _Instancia;
        
        /// <summary>Xpath en el archivo de los datos del fromulario</summary>
        private String _XpathFormulario;
        
        /// <summary>si el formulario tiene la propiedad de poder ser editado segun sus estadoosd</summary>
        private Boolean _PropiedadEditar;
        
        /// <summary>si el formulario tiene la propiedad de poder ser eliminado</summary>
        private Boolean _PropiedadEliminar;
        
        /// <summary>si el formulario tiene la propiedad de poder ser enviado</summary>
        private Boolean _PropiedadEnviar;
        
        /// <summary>si el formulario tiene la propiedad de poder ser generado</summary>
        private Boolean _PropiedadGenerar;
        
        /// <summary>si el formulario tiene la propiedad de poder ser visto</summary>
        private Boolean _PropiedadVer;
        
        /// <summary>si el formulario tiene la propiedad de poder ser impreso</summary>
        private Boolean _PropiedadImprimir;
        
        /// <summary>Control para saber el año del formulario</summary>
        private Int32 _AnioPeriodo;
        /// <summary>
        /// Month of the form's period, stored apart from _AnioPeriodo and from the Periodo string.
        /// Nothing in this class parses Periodo or derives either number from it, so whoever fills
        /// the header must keep the three consistent. For a monthly period given as 202403, the
        /// matching values are AnioPeriodo 2024 and MesPeriodo 3. The Periodo comment allows months
        /// from 1 to 12 and a blank month for forms referred to a gestión. An Int32 cannot be
        /// blank, so such forms, and any header whose month was never assigned, read as 0.
        /// </summary>
        private Int32 _MesPeriodo;
        #endregion
        #region Accesores de la Propiedad Editar, Eliminar, Enviar

        /// <summary>NIT correspondiente a CABIMNRO del formulario</summary>
        public String Nit { get => _Nit; set => _Nit = value; }
        
        /// <summary>Gesti&oacute;n y Mes de CABPURO concatenados mes: valores entre 1 y 12. Siendo obligatorio para PURO TIPO MES. Para formularios referidos a gestión, el mes se queda en blanco</summary>
        public String Periodo { get => _Periodo; set => _Periodo = value; }
        
        /// <summary>C&oacute;digo del impuesto del que se trata</summary>
        public String Impuesto { get => _Impuesto; set => _Impuesto = value; }
        
        /// <summary>C&oacute;digo del formulario del que se trata</summary>
        public Int32 Formulario { get => _Formulario; set => _Formulario = value; }
        
        /// <summary>N&uacute;mero de orden generado por SIRAT 2 informado en la cabecera pago informado como CABSANURO</summary>
        public Int64 NumeroOrden { get => _NumeroOrden; set => _NumeroOrden = value; }
        
        /// <summary>N&uacute;mero de tr&aacute;mite. Solo informado en Despachos Aduaneros para diferenciar formularios del mismo tipo</summary>
        public Int64 NumeroTramite { get => _NumeroTramite; set => _NumeroTramite = value; }
        
        /// <summary>Fecha de pago registrada en el pago independiente</summary>
        public DateTime FechaPago { get => _FechaPago; set => _FechaPago = value; }
        
        /// <summary>Monto correspondiente al pago independiente</summary>
        public Int64 Monto { get => _Monto; set => _Monto = value; }
        
        /// <summary>[Generado | Enviado | Pagado] Estado actual en que se encuentra el formulario Generado, Enviado o Pagado</summary>
        public EstadoFormulario Estado { get => _Estado; set => _Estado = value; }
        
        /// <summary>Librer&iacute;a solicitada a la Plataforma. [GENERADOR|DESPACHO|EEFF|AUDITORIA]</summary>
        public String Libreria { get => _Libreria; set => _Libreria = value; }
        
        /// <summary>Enlace de la Libreria solicitada [GENERADOR|DESPACHO|EEFF|AUDITORIA|ENLACE_CON_DLL|LINK_EXTERNO]</summary>
        public TipoEnlace TipoEnlace { get => _TipoEnlace; set => _TipoEnlace = value; }
        
        /// <summary>Versi&oacute;n de la Libreria solicitada a la Plataforma</summary>
        public String VersionLibreria { get => _VersionLibreria; set => _VersionLibreria = value; }
        
        /// <summary>Instancia de la Libreria solicitada</summary>
        public String Instancia { get => _Instancia; set => _Instancia = value; }
        
        /// <summary>Xpath en el archivo de los datos del fromulario</summary>
        public String XpathFormulario { get => _XpathFormulario; set => _XpathFormulario = value; }
        
        /// <summary>si el formulario tiene la propiedad de poder ser editado segun sus estadoosd</summary>
        public Boolean PropiedadEditar { get => _PropiedadEditar; set => _PropiedadEditar = value; }
        
        /// <summary>si el formulario tiene la propiedad de poder ser eliminado</summary>
        public Boolean PropiedadEliminar { get => _PropiedadEliminar; set => _PropiedadEliminar = value; }
        
        /// <summary>si el formulario tiene la propiedad de poder ser enviado</summary>
        public Boolean PropiedadEnviar { get => _PropiedadEnviar; set => _PropiedadEnviar = value; }
        
        /// <summary>si el formulario tiene la propiedad de poder ser generado</summary>
        public Boolean PropiedadGenerar { get => _PropiedadGenerar; set => _PropiedadGenerar = value; }
        
        /// <summary>si el formulario tiene la propiedad de poder ser visto</summary>
        public Boolean PropiedadVer { get => _PropiedadVer; set => _PropiedadVer = value; }
        
        /// <summary>si el formulario tiene la propiedad de poder ser impreso</summary>
        public Boolean PropiedadImprimir { get => _PropiedadImprimir; set => _PropiedadImprimir = value; }
        
        /// <summary>Control para saber el año del formulario</summary>
        public Int32 AnioPeriodo { get => _AnioPeriodo; set => _AnioPeriodo = value; }
        
        /// <summary>
        /// Month of the form's period, expected between 1 and 12 for monthly forms. No range check
        /// is made here, so any Int32 is accepted, and 0 is what an unassigned month reads as. The
        /// same default rule holds for every value type in this header. FechaPago starts at
        /// DateTime.MinValue, and Monto, NumeroOrden and NumeroTramite start at 0. Each Propiedad
        /// flag starts false, so a header whose flags were never set offers no edit, delete, send,
        /// generate, view or print action. NumeroTramite stays 0 outside customs dispatches, per
        /// its own comment.
        /// </summary>
        public Int32 MesPeriodo { get => _MesPeriodo; set => _MesPeriodo = value; }
        #endregion
    }
}
