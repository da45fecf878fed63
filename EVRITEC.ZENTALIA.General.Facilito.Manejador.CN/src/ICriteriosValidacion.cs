/*
 * Declares a set of validation criteria that take an error DataTable and return a DataTable, so
 * checks can be chained over the same error table.
 */
using System.Collections.Generic;
using System.Data;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.CN
{
    public interface ICriteriosValidacion
    {
        /// <summary>
        /// Unlike the others, this member works on one DataRow with a list of parameters and has no
        /// out flag, so any outcome comes back only through the returned table.
        /// </summary>
        DataTable CriterioLetras(DataRow fila, DataTable dataTableErrores, List<string> listaParametros);

        /// <summary>
        /// The remaining members share one shape: named parameters in a dictionary, the error table
        /// passed in and returned, and a boolean result through out respuesta.
        /// </summary>
        DataTable CriterioNumerosEnteros(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta);

        DataTable ValidacionNumeroNITCelda(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta);

        DataTable CriterioPermitirNulos(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta);

        DataTable CriterioMaximaLongitud(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta);

        DataTable CriterioMaximaLongitudNumerico(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta);

        DataTable ValidacionNumeroAutorizacion(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta);
    }
}
