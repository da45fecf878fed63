/*
 * Declares empty request and response message classes for configuration operations. None of them
 * has members, so an instance carries no data.
 */
namespace EVRITEC.Elsavan.Core.Comun.Configuracion
{
    // Mensajes de ConfiguracionContrato (sin uso en el programa: solo los tipos).
    public class ObtenerConfiguracionExcepcionesRequest1 { }
    public class ObtenerConfiguracionExcepcionesResponse { }
    public class ObtenerConfiguracionLoggingRequest { }
    public class ObtenerConfiguracionLoggingResponse { }
    public class ObtenerConfiguracionSeguridadRequest { }
    public class ObtenerConfiguracionSeguridadResponse1 { }
    public class RecuperarConfiguracionPorArchivoRequest1 { }
    public class RecuperarConfiguracionPorArchivoResponse1 { }
    public class ObtenerConfiguracionSeguimientoRequest1 { }
    public class ObtenerConfiguracionSeguimientoResponse1 { }
}
