using System.Collections.Generic;

using CalneLix.ControlAgente.EN;
using CalneLix.ControlAgente.EN.Servicio;
using CalneLix.ControlAgente.Utilitarios;
using System.IO;

namespace CalneLix.ControlAgente.CP
{
    public class OperacionesParametricas
    {
        public List<ParametricaAgente> parametricasGenerales;
        public List<ParametricaAgente> parametricasUsuario;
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
                parametricasGenerales = utilitarios.RecuperarXmlToObjeto<List<ParametricaAgente>>(VariablesGlobales.XpathParametricas + VariablesGlobales.NombeArchivoParametricas);
            }
            else 
            {
                if (utilitarios.VerificarConexion())
                {
                    object[] param = new object[] { TipoParametrica.BANCOS, TipoParametrica.ADUANAS };
                    List<ParametricaAgente> parametricasTemp;
                    object response = OperacionesServicio.InvocarServicioWeb(VariablesGlobales.RutaServicio, "Agente", "ObtenerParametricas", param);
                    parametricasTemp = utilitarios.MapearXmlToObject<List<ParametricaAgente>>((string)response);
                    utilitarios.PersistirObjetoToXml<List<ParametricaAgente>>(parametricasTemp, VariablesGlobales.XpathParametricas, VariablesGlobales.NombeArchivoParametricas);             
                }
            }
        }
        public void RecuperarParametricasUsuario()
        {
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
