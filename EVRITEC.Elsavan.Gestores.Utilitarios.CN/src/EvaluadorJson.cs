using EVRITEC.Elsavan.Core.Comun;
using System.Web.Script.Serialization;

namespace EVRITEC.Elsavan.Gestores.Utilitarios.CN
{
    /// <summary>
    /// Clase encargada de evaluar el contenido json
    /// </summary>
    public class EvaluadorJson
    {
        /// <summary>
        /// Metodo encargado de evaluar la cadena json y retornar el objeto
        /// </summary>
        /// <param name="cadenaJson">Cadena json</param>
        /// <returns>Retorna un objeto del tipo generico recibido</returns>
        public T EvaluarCadena<T>(string cadenaJson)
        {
            // Throws ArgumentException on malformed JSON; the serializer has a default length
            // limit on its input.
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            T cadena = serializer.Deserialize<T>(cadenaJson);
            return cadena;
        }

        /// <summary>
        /// Retorna la cadena json de un objeto recibido
        /// </summary>
        /// <typeparam name="T">Datos genericos</typeparam>
        /// <param name="objeto">Objeto a serializar</param>
        /// <returns>Cadena json</returns>
        public string ObtenerCadenaJson<T>(T objeto)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Cyclic object graphs throw InvalidOperationException.
            var cadenaJson = serializer.Serialize(objeto);
            return cadenaJson;
        }
    }
}
