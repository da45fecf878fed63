using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace EVRITEC.Elsavan.Gestores.Utilitarios.CN
{
    /// <summary>
    /// Metodos que pueden ser reutilizados en otras capas del Sistema GALILEO
    /// </summary>
    public class UtilitariosNoEstatica
    {
        /// <summary>
        /// Clona un objeto, realiza una copia del objeto
        /// </summary>
        /// <typeparam name="T">Tipo de dato</typeparam>
        /// <param name="objeto">Objeto a clonar</param>
        /// <returns>Objeto clonado</returns>
        public T Clonar<T>(T objeto)
                        where T : class, new()
        {
            // Deep copy through serialization: the type and everything it references must be
            // [Serializable] or SerializationException is thrown.
            using (var memoria = new MemoryStream())
            {
                var formateador = new BinaryFormatter();
                formateador.Serialize(memoria, objeto);
                memoria.Position = 0;
                T retVal = (T)formateador.Deserialize(memoria);

                return retVal;
            }
        }
    }
}
