// Stand-in: the row rule of the sample form's "Grilla" template (compiled at run time by
// OperacionesGenerador.ConstrutirLibreriaReglaEspecifica, run by CompiladorReglas.EjecutarReglasValidacionFila).
using System.Collections.Generic;
using System.Data;

public class CriterioValidacion
{
    public void CriterioImportePositivo(DataRow fila, DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro)
    {
        decimal importe;
        if (!decimal.TryParse(fila["IMPORTE"].ToString(), out importe) || importe <= 0)
        {
            DataRow filaDataTableErrores = dataTableErrores.NewRow();
            filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
            filaDataTableErrores[1] = "El importe debe ser mayor a CERO.";
            filaDataTableErrores[2] = dictionaryParametro["Fila"];
            filaDataTableErrores[3] = "IMPORTE";
            filaDataTableErrores[4] = "Validación importe.";
            dataTableErrores.Rows.Add(filaDataTableErrores);
        }
    }
}
