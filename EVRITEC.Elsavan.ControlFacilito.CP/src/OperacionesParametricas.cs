/*
 * Loads parametric lists into two public fields. General lists come from a cached XML file or,
 * when that file is absent and a connection is available, from the web service. User lists come
 * from the logged-in user's update file. Callers read parametricasGenerales and
 * parametricasUsuario after calling the matching method, and both stay null until loaded.
 */
using System.Collections.Generic;

using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.EN.Servicio;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using System.IO;

namespace EVRITEC.Elsavan.ControlFacilito.CP
{
    public class OperacionesParametricas
    {
        public List<ParametricaFacilito> parametricasGenerales;
        public List<ParametricaFacilito> parametricasUsuario;
        private UtilitariosCP utilitarios;  

        public OperacionesParametricas()
        {
            utilitarios = new UtilitariosCP();
        }
        /// <summary>
        /// Metodo que invoca los métodos necesarios para obtener
        /// las parametricas genericas
        /// </summary>
        public void RecuperarParametricasGenericas()
        {
            if (File.Exists(VariablesGlobales.XpathParametricas + VariablesGlobales.NombeArchivoParametricas))
            {
                // The cached file takes precedence, so the service is called only until the first
                // successful save.
                parametricasGenerales = utilitarios.RecuperarXmlToObjeto<List<ParametricaFacilito>>(VariablesGlobales.XpathParametricas + VariablesGlobales.NombeArchivoParametricas);
            }
            else 
            {
                // Without a connection and without the cache, the field is left unchanged; service
                // and mapping errors are not caught here.
                if (utilitarios.VerificarConexion())
                {
                    object[] param = new object[] { TipoParametrica.BANCOS, TipoParametrica.ADUANAS };
                    List<ParametricaFacilito> parametricasTemp;
                    object response = OperacionesServicio.InvocarServicioWeb(VariablesGlobales.RutaServicio, "Agente", "ObtenerParametricas", param);
                    parametricasTemp = utilitarios.MapearXmlToObject<List<ParametricaFacilito>>((string)response);
                    parametricasGenerales = parametricasTemp;
                    // The reply is persisted to the same path checked above, so later calls read
                    // the file.
                    utilitarios.PersistirObjetoToXml<List<ParametricaFacilito>>(parametricasTemp, VariablesGlobales.XpathParametricas, VariablesGlobales.NombeArchivoParametricas);             
                }
            }
        }
        public void RecuperarParametricasUsuario()
        {
            // Same update file that OperacionesFormulario reads; if it does not exist,
            // parametricasUsuario keeps its previous value.
            if (File.Exists(VariablesGlobales.XpathUsuarioLogueado + "\\" + VariablesGlobales.UsuarioLogueado + "_" + VariablesGlobales.NombeArchivoActualización))
            {
                string nit = VariablesGlobales.UsuarioLogueado;
                string archivoConfiguracion = utilitarios.RecuperarArchivoDatos(VariablesGlobales.XpathUsuarioLogueado + "\\" + nit + "_" + VariablesGlobales.NombeArchivoActualización, nit);
                ArchivoActualizacion archivo = utilitarios.MapearXmlToObject<ArchivoActualizacion>(archivoConfiguracion);
                parametricasUsuario = archivo.Parametricas;
            }
        }
    }
}
