/*
 * Defines the data contracts exchanged with the logging service. Log holds one entry, with its
 * location in Ubicacion and the current case and procedure objects. The request and response
 * wrappers carry a Log to the service and a boolean back. The data types and the message wrappers
 * use two different XML namespaces.
 */
using System;
using System.Runtime.Serialization;

namespace EVRITEC.Elsavan.Core.Comun.Logging
{
    /// <summary>
    /// The DataContract namespace is written into the serialized XML, so it must equal what the
    /// service expects or the members do not bind.
    /// </summary>
    [DataContract(Namespace = "urn:EVRITEC.Galileo.Infraestructura.LoggingContrato")]
    public class Log
    {
        [DataMember] public string Categoria { get; set; }
        [DataMember] public string TipoLog { get; set; }
        [DataMember] public int Sesion { get; set; }
        [DataMember] public string Mensaje { get; set; }
        [DataMember] public string UsuarioAplicacion { get; set; }
        [DataMember] public string TipoProceso { get; set; }
        [DataMember] public string NombreEquipo { get; set; }
        [DataMember] public string IpEquipo { get; set; }
        [DataMember] public Ubicacion Ubicacion { get; set; }
        [DataMember] public string TipoEvento { get; set; }
        [DataMember] public string UsuarioBD { get; set; }
        /// <summary>
        /// FechaAplicacion and FechaBaseDatos are separate members, so the entry can keep both the
        /// application clock and the database clock.
        /// </summary>
        [DataMember] public DateTime FechaAplicacion { get; set; }
        [DataMember] public DateTime FechaBaseDatos { get; set; }
        [DataMember] public CasoActual CasoActual { get; set; }
        [DataMember] public TramiteActual TramiteActual { get; set; }
        [DataMember] public string LogFormateado { get; set; }
        [DataMember] public string CategoriaCritico { get; set; }
        [DataMember] public string CodigoExcepcion { get; set; }
        /// <summary>
        /// The exception travels as raw bytes, which DataContractSerializer writes as Base64 in
        /// XML.
        /// </summary>
        [DataMember] public byte[] Excepcion { get; set; }
    }

    [DataContract(Namespace = "urn:EVRITEC.Galileo.Infraestructura.LoggingContrato")]
    public class Ubicacion
    {
        [DataMember] public string Sistema { get; set; }
        [DataMember] public string Aplicacion { get; set; }
        [DataMember] public string Capa { get; set; }
        [DataMember] public string Clase { get; set; }
        [DataMember] public string Componente { get; set; }
        [DataMember] public string Modulo { get; set; }
        [DataMember] public string Metodo { get; set; }
    }

    /// <summary>
    /// CasoActual, TramiteActual and Seguimiento have no members and serialize as empty elements.
    /// </summary>
    [DataContract(Namespace = "urn:EVRITEC.Galileo.Infraestructura.LoggingContrato")]
    public class CasoActual { }

    [DataContract(Namespace = "urn:EVRITEC.Galileo.Infraestructura.LoggingContrato")]
    public class TramiteActual { }

    [DataContract(Namespace = "urn:EVRITEC.Galileo.Infraestructura.LoggingContrato")]
    public class Seguimiento { }

    /// <summary>
    /// The message wrappers use the service namespace, not the contract namespace used by Log and
    /// Ubicacion.
    /// </summary>
    [DataContract(Namespace = "urn:EVRITEC.Galileo.Infraestructura.LoggingServicio")]
    public class RegistrarLogRequest
    {
        [DataMember] public Log Log { get; set; }
    }

    [DataContract(Namespace = "urn:EVRITEC.Galileo.Infraestructura.LoggingServicio")]
    public class RegistrarLogEspecialRequest { }

    [DataContract(Namespace = "urn:EVRITEC.Galileo.Infraestructura.LoggingServicio")]
    public class RegistrarExcepcionRequest
    {
        [DataMember] public Log Log { get; set; }
    }

    [DataContract(Namespace = "urn:EVRITEC.Galileo.Infraestructura.LoggingServicio")]
    public class RegistrarExcepcionResponse
    {
        /// <summary>
        /// The only value the service returns for a recorded exception.
        /// </summary>
        [DataMember] public bool Resultado { get; set; }
    }

    [DataContract(Namespace = "urn:EVRITEC.Galileo.Infraestructura.LoggingServicio")]
    public class RegistrarSeguimientoRequest { }
}
