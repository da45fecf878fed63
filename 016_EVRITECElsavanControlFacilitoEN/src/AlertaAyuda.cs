using System.Collections.Generic;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Tipos de ayuda que se muestran en las alertas</summary>
    public enum TipoAyuda {
        /// <summary>Ayudas sobre los usuarios</summary>
        Usuarios = 0,
        /// <summary>Ayudas sobre los modulos</summary>
        Modulos = 1
    }
    /// <summary>Ayuda que se muestra en una alerta</summary>
    public class AlertaAyuda {
        /// <summary>Tipo de la ayuda (TipoAyuda)</summary>
        public short Tipo { get; set; }
        /// <summary>Titulo de la ayuda</summary>
        public string TituloAyuda { get; set; }
        /// <summary>Texto de la ayuda</summary>
        public string Ayuda { get; set; }
        /// <summary>Imagen de la ayuda</summary>
        public string Imagen { get; set; }
    }
    /// <summary>Lista de las ayudas del aplicativo</summary>
    public class ListaAlertaAyuda {
        /// <summary>Ayudas</summary>
        public List<AlertaAyuda> Ayudas { get; set; } = new List<AlertaAyuda>();
    }
}
