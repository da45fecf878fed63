using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace EVRITEC.Elsavan.Gestores.Utilitarios.CN
{
    /// <summary>
    /// Metodos que pueden ser reutilizados en otras capas del Sistema GALILEO
    /// </summary>
    public static class Utilitarios
    {
        #region Metodos

        /// <summary>
        /// Clona un objeto, realiza una copia del objeto
        /// </summary>
        /// <typeparam name="T">Tipo de dato</typeparam>
        /// <param name="objeto">Objeto a clonar</param>
        /// <returns>Objeto clonado</returns>
        public static T Clonar<T>(T objeto)
                        where T : class, new()
        {
            // Same deep copy as UtilitariosNoEstatica.Clonar: every object reached must be
            // [Serializable].
            using (var memoria = new MemoryStream())
            {
                var formateador = new BinaryFormatter();
                formateador.Serialize(memoria, objeto);
                memoria.Position = 0;
                T retVal = (T)formateador.Deserialize(memoria);

                return retVal;
            }
        }

        #endregion
    }
}
