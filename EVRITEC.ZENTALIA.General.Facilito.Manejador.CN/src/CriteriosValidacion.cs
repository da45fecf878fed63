/*
 * Checks cell values and whole grid rows and appends a numbered row to the shared error table for
 * each problem found. Most criteria read a parameter dictionary by position: entry 0 holds the row
 * identifier, entry 1 holds the column name as key and the cell text as value, and entry 2, when
 * used, holds a numeric limit. Those criteria report through respuesta whether the value passed,
 * and all criteria return the same error table they received so calls can be chained. Control
 * codes get their own format check, which inserts hyphens between pairs of characters before
 * checking that each pair is hexadecimal.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using EVRITEC.Elsavan.Gestores.Utilitarios.CN;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.CN
{
    public class CriteriosValidacion : ICriteriosValidacion
    {
        /// <summary>
        /// Appends one error row with the same fixed text in all four text columns, whatever the
        /// input, and returns the table.
        /// </summary>
        public virtual DataTable CriterioLetras(DataRow fila, DataTable dataTableErrores, List<string> listaParametros)
        {
            DataRow filaDataTableErrores;
            filaDataTableErrores = dataTableErrores.NewRow();
            // Nro is the current row count plus one, so the errors are numbered 1, 2, 3 in the
            // order they are added. Every criterion below numbers its rows the same way.
            filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
            filaDataTableErrores[1] = "Se Ejecuto la Regla EStandar!!";
            filaDataTableErrores[2] = "Se Ejecuto la Regla EStandar!!";
            filaDataTableErrores[3] = "Se Ejecuto la Regla EStandar!!";
            filaDataTableErrores[4] = "Se Ejecuto la Regla EStandar!!";
            dataTableErrores.Rows.Add(filaDataTableErrores);
            return dataTableErrores;
        }
        /// <summary>
        /// A value passes only if it parses as a long and is greater than zero. For example, "12"
        /// passes, "0" and "-4" get the positive-value error, and "1.5", "" and "abc" get the
        /// integer error.
        /// </summary>
        public virtual DataTable CriterioNumerosEnteros(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta)
        {
            DataRow filaDataTableErrores;
            long numero;
            // The entries are read by position with ElementAt, so the caller must insert the row
            // identifier first, then the cell, then the limit.
            bool esNumero = long.TryParse(dictionaryParametro.ElementAt(1).Value, out numero);
            if (!esNumero)
            {
                filaDataTableErrores = dataTableErrores.NewRow();
                filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                filaDataTableErrores[1] = "Debe ingresar valores numéricos enteros.";
                filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                filaDataTableErrores[4] = "Validación valor numérico.";
                dataTableErrores.Rows.Add(filaDataTableErrores);
                respuesta = false;
            }
            else
            {
                // This second parse reads the same string that TryParse has already accepted, so
                // it yields the same value as numero.
                if (Convert.ToInt64(dictionaryParametro.ElementAt(1).Value) <= 0)
                {
                    filaDataTableErrores = dataTableErrores.NewRow();
                    filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                    filaDataTableErrores[1] = "Debe ingresar valores numéricos enteros positivos mayores a CERO.";
                    filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                    filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                    filaDataTableErrores[4] = "Validación valor numérico positivo.";
                    dataTableErrores.Rows.Add(filaDataTableErrores);
                    respuesta = false;
                }
                else
                {
                    respuesta = true;
                }
            }
            return dataTableErrores;
        }
        /// <summary>
        /// Two checks run in sequence: whether the value parses as a decimal, and then whether it
        /// is negative. Zero passes here, unlike in CriterioNumerosEnteros. If the text does not
        /// parse, respuesta stays false, because the second branch only runs when esNumero is true.
        /// </summary>
        public virtual DataTable CriterioNumerosDecimales(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta)
        {
            DataRow filaDataTableErrores;
            decimal numero;
            bool esNumero = decimal.TryParse(dictionaryParametro.ElementAt(1).Value, out numero);
            if (!esNumero)
            {
                filaDataTableErrores = dataTableErrores.NewRow();
                filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                filaDataTableErrores[1] = "Debe ingresar valores numéricos decimales.";
                filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                filaDataTableErrores[4] = "Validación valor numérico decimal.";
                dataTableErrores.Rows.Add(filaDataTableErrores);
                respuesta = false;
            }
            else
            {
                respuesta = true;
            }
            // For example, "-3.5" parses but adds the positive-decimal error and sets respuesta to
            // false, while "0" and "2.75" set it to true.
            if (esNumero && Convert.ToDecimal(dictionaryParametro.ElementAt(1).Value) < 0)
            {
                filaDataTableErrores = dataTableErrores.NewRow();
                filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                filaDataTableErrores[1] = "Debe ingresar valores numéricos decimales positivos.";
                filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                filaDataTableErrores[4] = "Validación valor numérico decimal positivo";
                dataTableErrores.Rows.Add(filaDataTableErrores);
                respuesta = false;
            }
            else if (esNumero)
            {
                respuesta = true;
            }

            return dataTableErrores;
        }
        /// <summary>
        /// Because the value is trimmed first, a cell holding only spaces counts as empty and is
        /// reported as required. A null value throws on Trim.
        /// </summary>
        public virtual DataTable CriterioPermitirNulos(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta)
        {
            DataRow filaDataTableErrores;
            if (string.IsNullOrEmpty(dictionaryParametro.ElementAt(1).Value.Trim()))
            {
                filaDataTableErrores = dataTableErrores.NewRow();
                filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                filaDataTableErrores[1] = "La columna es requerida.";
                filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                filaDataTableErrores[4] = "Validación valor vacío.";
                dataTableErrores.Rows.Add(filaDataTableErrores);
                respuesta = false;
            }
            else
            {
                respuesta = true;
            }
            return dataTableErrores;
        }
        /// <summary>
        /// Compares the character count of the cell with the limit in entry 2. For example,
        /// "ABCDEF" with limit "5" gives 6 &gt; 5 and the message "Max 5". A limit that is not
        /// numeric, or that is above the Int16 range, throws when converted.
        /// </summary>
        public virtual DataTable CriterioMaximaLongitud(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta)
        {
            DataRow filaDataTableErrores;
            int longitudCelda = dictionaryParametro.ElementAt(1).Value.Length;
            if (longitudCelda > Convert.ToInt16(dictionaryParametro.ElementAt(2).Value))
            {
                filaDataTableErrores = dataTableErrores.NewRow();
                filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                filaDataTableErrores[1] = string.Format("Cantidad de caracteres no soportada: Max {0}.", dictionaryParametro.ElementAt(2).Value);
                filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                filaDataTableErrores[4] = "Validación máxima Longitud.";
                dataTableErrores.Rows.Add(filaDataTableErrores);
                respuesta = false;
            }
            else
            {
                respuesta = true;
            }

            return dataTableErrores;
        }
        /// <summary>
        /// Non-numeric text is reported separately. A number is measured with
        /// ObtenerCantidadDigitos, which counts 0 and negative values as having no digits, so those
        /// always pass the length check. "0012" parses to 12 and counts 2 digits, and "123456" with
        /// limit 4 fails with 6 &gt; 4.
        /// </summary>
        public virtual DataTable CriterioMaximaLongitudNumerico(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta)
        {
            DataRow filaDataTableErrores;
            long numero;
            bool esNumero = long.TryParse(dictionaryParametro.ElementAt(1).Value, out numero);
            if(esNumero)
            {
                int cantidadNumeroDigitos = this.ObtenerCantidadDigitos(Convert.ToInt64(dictionaryParametro.ElementAt(1).Value));
                if (cantidadNumeroDigitos > Convert.ToInt16(dictionaryParametro.ElementAt(2).Value))
                {
                    filaDataTableErrores = dataTableErrores.NewRow();
                    filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                    filaDataTableErrores[1] = string.Format("Cantidad de caracteres no soportada: Max {0}.", dictionaryParametro.ElementAt(2).Value);
                    filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                    filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                    filaDataTableErrores[4] = "Validación máxima cantidad dígitos.";
                    dataTableErrores.Rows.Add(filaDataTableErrores);
                    respuesta = false;
                }
                else
                {
                    respuesta = true;
                }
            }
            else
            {
                filaDataTableErrores = dataTableErrores.NewRow();
                filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                filaDataTableErrores[1] = "Debe introducir un valor numérico.";
                filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                filaDataTableErrores[4] = "Validación valor numérico.";
                dataTableErrores.Rows.Add(filaDataTableErrores);
                respuesta = false;
            }
            return dataTableErrores;
        }
        /// <summary>
        /// A number with one digit must be 1 or 3. Any other number must have between 8 and 15
        /// digits inclusive. For example, "3" and "12345678" pass, "2" gets the incorrect-value
        /// error and "1234567" gets the digit-count error. "0" or a negative number counts 0 digits
        /// and so also gets the digit-count error.
        /// </summary>
        public virtual DataTable ValidacionNumeroAutorizacion(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta)
        {
            DataRow filaDataTableErrores;
            long numero;
            bool esNumero = long.TryParse(dictionaryParametro.ElementAt(1).Value, out numero);
            if(esNumero)
            {
                int cantidadNumeroDigitos = this.ObtenerCantidadDigitos(Convert.ToInt64(dictionaryParametro.ElementAt(1).Value));
                if (cantidadNumeroDigitos == 1)
                {
                    if (Convert.ToInt64(dictionaryParametro.ElementAt(1).Value) == 1 | Convert.ToInt64(dictionaryParametro.ElementAt(1).Value) == 3)
                    {
                        respuesta = true;
                    }
                    else
                    {
                        filaDataTableErrores = dataTableErrores.NewRow();
                        filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                        filaDataTableErrores[1] = string.Format("Valor incorrecto: {0}.", dictionaryParametro.ElementAt(1).Value);
                        filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                        filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                        filaDataTableErrores[4] = "Validación valor dígito.";
                        dataTableErrores.Rows.Add(filaDataTableErrores);
                        respuesta = false;
                    }
                }
                else
                {
                    if (cantidadNumeroDigitos >= 8 & cantidadNumeroDigitos <= 15)
                    {
                        respuesta = true;
                    }
                    else
                    {
                        filaDataTableErrores = dataTableErrores.NewRow();
                        filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                        filaDataTableErrores[1] = string.Format("Número de dígitos incorrecto: {0}.", dictionaryParametro.ElementAt(1).Value);
                        filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                        filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                        filaDataTableErrores[4] = "Validación cantidad de dígitos.";
                        dataTableErrores.Rows.Add(filaDataTableErrores);
                        respuesta = false;
                    }
                }
            }
            else
            {
                filaDataTableErrores = dataTableErrores.NewRow();
                filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                filaDataTableErrores[1] = "Debe introducir un valor numérico.";
                filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                filaDataTableErrores[4] = "Validación valor numérico.";
                dataTableErrores.Rows.Add(filaDataTableErrores);
                respuesta = false;
            }
            return dataTableErrores;
        }
        /// <summary>
        /// Counts digits by dividing by 10 until nothing is left. For example, 4071 goes to 407,
        /// then 40, then 4, then 0, which gives 4. A value of 0 or below skips the loop and returns
        /// 0.
        /// </summary>
        public virtual int ObtenerCantidadDigitos(long valor)
        {
            long digito;
            long aux = valor;
            int contDigitos = 0;
            while (aux > 0)
            {
                digito = aux % 10;
                contDigitos++;
                aux = aux / 10;
            }
            return contDigitos;
        }
        /// <summary>
        /// The pattern also matches an empty string, so empty text is not stopped by the first
        /// check and goes on to ValidaDigitoVerificador. Any text with a character other than 0-9
        /// returns early with the error. After that, a result of 0 from ValidaDigitoVerificador is
        /// reported as an invalid NIT, and any other result passes.
        /// </summary>
        public virtual DataTable ValidacionNumeroNITCelda(DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro, out bool respuesta)
        {
            DataRow filaDataTableErrores;
            ValidaNIT validaNIT = new ValidaNIT();
            Regex regex = new Regex(@"^[0-9]*$");
            if (!regex.IsMatch(dictionaryParametro.ElementAt(1).Value.ToString().ToString()))
            {
                filaDataTableErrores = dataTableErrores.NewRow();
                filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                filaDataTableErrores[1] = "El número de NIT " + dictionaryParametro.ElementAt(1).Value + " no es válido.";
                filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                filaDataTableErrores[4] = "Validación NIT.";
                dataTableErrores.Rows.Add(filaDataTableErrores);
                respuesta = false;
                return dataTableErrores;
            }
            if (validaNIT.ValidaDigitoVerificador(dictionaryParametro.ElementAt(1).Value) == 0)
            {
                filaDataTableErrores = dataTableErrores.NewRow();
                filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                filaDataTableErrores[1] = "El número de NIT " + dictionaryParametro.ElementAt(1).Value + " no es válido.";
                filaDataTableErrores[2] = dictionaryParametro.ElementAt(0).Value;
                filaDataTableErrores[3] = dictionaryParametro.ElementAt(1).Key;
                filaDataTableErrores[4] = "Validación NIT";
                dataTableErrores.Rows.Add(filaDataTableErrores);
                respuesta = false;
            }
            else
            {
                respuesta = true;
            }
            return dataTableErrores;
        }
        /// <summary>
        /// Reads the row by column position: column 3 is the status, column 6 is the control code
        /// and column 0 identifies the row in the error. Rows whose status has a 1, 2 or 3 as its
        /// fourth character are returned unchanged. For example, "XYZ2" is skipped, while "XYZ4"
        /// has its control code checked.
        /// </summary>
        public virtual DataTable CriterioValidacionCodigoControl(DataRow fila, DataTable dataTableErrores, Dictionary<string, string> dictionaryParametro)
        {
            const int controlEmitidaManualmente = 3;
            const int Anulada = 1;
            const int EmitidaManaulmentePorContingenciaFacturasComputarizadas = 2;            
            string estado = fila[3].ToString();
            string codigoControl = fila[6].ToString();
            // Status text shorter than four characters is not treated as voided or manually
            // issued.
            if (estado.Length > 3 && (estado.Substring(3, 1) == Anulada.ToString() 
                || estado.Substring(3, 1) == EmitidaManaulmentePorContingenciaFacturasComputarizadas.ToString()
                || estado.Substring(3, 1) == controlEmitidaManualmente.ToString()))
            {
                return dataTableErrores;
            }
            // Only an exact empty string is reported, so a control code made of spaces is not. The
            // error names the header of column 6 as the column.
            if (codigoControl == string.Empty)
            {
                DataRow filaDataTableErrores = dataTableErrores.NewRow();
                filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                filaDataTableErrores[1] = "La columna es requerida.";
                filaDataTableErrores[2] = fila[0].ToString();
                filaDataTableErrores[3] = fila.Table.Columns[6].ToString();
                filaDataTableErrores[4] = "Validación valor vacío.";
                dataTableErrores.Rows.Add(filaDataTableErrores);
            }
            return dataTableErrores;
        }
        /// <summary>
        /// Keeps a list of rows found to be unique, seeded with row 0, and compares each later row
        /// with every row in that list on the key columns. The first match adds one error and the
        /// duplicate is not added to the list, so a third copy is reported against the first kept
        /// row. For example, if rows 0 and 2 share their keys, the message reads "[1] y [3]" with
        /// Fila 1. With an empty key list every row after the first counts as a duplicate of row 0.
        /// </summary>
        public virtual DataTable CriterioValidacionFilasRepetidas(GridView view, DataTable dataTableErrores, List<string> columnasLlaves)
        {
            List<int> rowsOk = new List<int>();
            rowsOk.Add(0); //Add first row by default.
            // Checks every view row after the first.
            for (int i = 1; i < view.RowCount; )
            {
                bool duplicate = false;
                foreach (int row in rowsOk)
                {
                    if (IsRowsEqual(view, row, i, columnasLlaves))
                    {
                        DataRow filaDataTableErrores = dataTableErrores.NewRow();
                        int row1 = row + 1;
                        int row2 = i + 1;
                        filaDataTableErrores[0] = dataTableErrores.Rows.Count + 1;
                        filaDataTableErrores[1] = "Filas duplicadas. Revisar filas: [" + row1 + "] y [" + row2 + "].";
                        filaDataTableErrores[2] = row1;
                        filaDataTableErrores[3] = "NITPROVEEDOR";
                        filaDataTableErrores[4] = "Filas duplicadas.";
                        dataTableErrores.Rows.Add(filaDataTableErrores);
                        i++;
                        duplicate = true;
                        break;
                    }
                }
                if (!duplicate)
                {
                    rowsOk.Add(i);
                    i++;
                }
            }
            return dataTableErrores;
        }

        /// <summary>
        /// Normalizes the text with FormatoCodigoControl. Every third character must then be a
        /// hyphen and every other character a hex digit in either case. Valid lengths are 5, 8, 11,
        /// 14 and 17, which are 2 to 6 full pairs. For example, "1a2b3c" becomes "1a-2b-3c" with
        /// length 8 and passes. A misplaced character fails at once with the generic message.
        /// </summary>
        public virtual bool IsHex(string codigoControl, out string mensaje)
        {
            var origContents = codigoControl.ToArray();
            IEnumerable<char> newContents;
            this.FormatoCodigoControl(origContents, out newContents);

            int count = 1;
            foreach (var c in newContents)
            {
                bool isHyphen = count % 3 == 0;
                bool isNum = (c >= '0' && c <= '9' || ((c >= 'a' && c <= 'f') || ((c >= 'A') && ( c <= 'F'))));
                bool isHex = isHyphen ? c == '-' : isNum;
                count++;

                if (!isHex)
                {
                    mensaje = "Ingrese un Código de Control válido.";
                    return isHex;
                }
            }

            // count starts at 1 and goes up once per character, so after the decrement it equals
            // the length of the normalized text.
            --count;
            switch (count)
            {                
                // These lengths either end in a hyphen or end with a single character after a
                // hyphen, so they cannot be complete pairs.
                case 6:                    
                case 7:                    
                case 9:                    
                case 10:                   
                case 12:                    
                case 13:                   
                case 15:
                case 16:
                    mensaje = "Ingrese un Código de Control válido.";
                    return false;
            }
            // This catches anything shorter than one hyphenated pair of pairs or longer than six
            // pairs. An empty code reaches here with length 0, and "ABC" becomes "AB-" with length
            // 3.
            if (count < 5 || count > 17)
            {
                mensaje = "La longitud del Código de Control debe ser de 2 a 6 pares.";
                return false;                
            }
            mensaje = string.Empty;
            return true;
         }

        /// <summary>
        /// Text that already contains a hyphen is returned as it is. Otherwise a hyphen is appended
        /// after every second character and the final character of the result is removed. "A1B2"
        /// becomes "A1-B2-", then "A1-B2". For odd-length input "A1B2C", "A1-B2-C" loses the C and
        /// becomes "A1-B2-".
        /// </summary>
        public void FormatoCodigoControl(IEnumerable<char> charsOrigen, out IEnumerable<char> charsDestino)
        {            
            int n = charsOrigen.Count(c => c == '-');
            if (n > 0)
            {
                charsDestino = charsOrigen;
                return;
            }

            string arm = string.Empty;
            int count = 1;
            foreach (var ch in charsOrigen)
            {                
                if (count % 2 == 0)
                {                
                    arm = arm + ch.ToString() + "-";
                }
                else
                {                
                    arm += ch.ToString();
                }
                count++;
            }
            charsDestino = arm.Length > 0 ? arm.Substring(0,arm.Length-1).ToArray() : arm.ToArray();
        }
        #region Metodos Privados
        /// <summary>
        /// Two rows are equal only when every key column compares equal with the grid's own value
        /// comparer, and the first difference returns false. With no key columns this returns true.
        /// </summary>
        private bool IsRowsEqual(GridView view, int row1, int row2, List<string> columnasLlaves)
        {
            foreach (var columnaLlave in columnasLlaves)
            {
                object v1 = view.GetRowCellValue(row1, columnaLlave);
                object v2 = view.GetRowCellValue(row2, columnaLlave);
                int res = view.DataController.ValueComparer.Compare(v1, v2);
                if (res != 0) return false;
            }
            return true;
        }
        #endregion
    }
}
