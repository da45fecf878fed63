using EVRITEC.Elsavan.Gestores.JS.Evaluador;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVRITEC.Elsavan.Gestores.Utilitarios.CN
{
    /// <summary>
    /// Clase que manipula los metodos de obtencion y modificacion de expresiones
    /// </summary>
    public class Expresiones
    {
        /// <summary>
        /// Metodo que obtienen una lista con las variables por default-entidad de una formula
        /// ejemplo:
        /// PersonaDocIdentidad+PersonaNombre
        /// </summary>
        /// <param name="expresion">Expresion formulada</param>
        /// <returns>Lista de variables</returns>
        public static List<string> ObtenerVariables(string expresion)
        {
            // Text before the first '{' is always one entry and gets dropped below. "a{X}+{Y}"
            // splits into "a", "X}+", "Y}" and returns X and Y.
            var varDefaults = expresion.Split('{');
            var retVal = new List<string>();

            foreach (var varDefault in varDefaults)
                retVal.Add(varDefault.Split('}')[0]);

            // An expression with no '{' returns an empty list; a null expression throws before
            // this point.
            retVal.RemoveAt(0);
            return retVal;
        }
        /// <summary>
        /// Obtiene la expresion de comparacion del lado derecho
        /// </summary>
        /// <param name="expresion">Expresion a evaluar</param>
        /// <returns>Miembro derecho de la expresion</returns>
        /// <remarks>Si la cadena no tiene formato de comparacion, devuelve el mismo valor de la expresion recibida</remarks>
        public static string ObtenerMiembroDerecho(string expresion)
        {
            var retVal = expresion.Split('|');
            // Applies only when there is exactly one '|'; with none or two or more, the whole
            // expression comes back unchanged.
            return retVal.Count() == 2 ? retVal[1] : expresion;
        }

        /// <summary>
        /// Obtiene la cadena que representa la expresion de comparacion del lado izquierdo
        /// </summary>
        /// <param name="expresion">Expresion a evaluar</param>
        /// <returns>Miembro izquierdo de la expresion</returns>
        /// <remarks>Si la cadena no tiene formato de comparacino, devuelve el mismo valor de la expresion recibida</remarks>
        public static string ObtenerMiembroIzquierdo(string expresion)
        {
            var retVal = expresion.Split('|');
            // Same rule as the right side: exactly one '|' or the input is returned unchanged.
            return retVal.Count() == 2 ? retVal[0] : expresion;
        }

        /// <summary>
        /// Metodo que obtiene las diferencias de tiempo
        /// </summary>
        /// <param name="expresion">Expresion con indicadores de tiempo</param>
        /// <returns>Un diccionario con el indicador de tiempo y la cantidad de tiempo</returns>
        /// <remarks>La expresion debe ser formulada de la siguiente manera : TIEMPO INDICADOR_TIEMPO
        /// Ejemplo:
        /// 15 YY
        /// 15 MO
        /// 15 HH
        /// 15 MI
        /// 15 SS
        /// </remarks>
        public static Dictionary<IndicadorTiempo, decimal> EvaluarCadenaTiempo(string expresion)
        {
            // Only trimmed, not lower-cased, and the match below is case-sensitive, so "15 yy"
            // falls to the default.
            var expresionMinuscula = expresion.Trim();
            // A single space is required between the parts; "15  DD" gives an empty second part,
            // which is read as years.
            var evaluarCadena = expresionMinuscula.Split(' ');
            var tiempoExpresularizado = IndicadorTiempo.Anios;
            // Uses the current culture, so "1.5" and "1,5" can read differently; text that is not
            // a number throws FormatException.
            var cantidadTiempo = Convert.ToDecimal(evaluarCadena[0]);

            // Throws IndexOutOfRangeException when there is no space, e.g. "15".
            switch (evaluarCadena[1])
            {
                case "YY":
                    tiempoExpresularizado = IndicadorTiempo.Anios;
                    break;
                case "MO":
                    tiempoExpresularizado = IndicadorTiempo.Meses;
                    break;
                case "DD":
                    tiempoExpresularizado = IndicadorTiempo.Dias;
                    break;
                case "HH":
                    tiempoExpresularizado = IndicadorTiempo.Horas;
                    break;
                case "MI":
                    tiempoExpresularizado = IndicadorTiempo.Minutos;
                    break;
                case "SS":
                    tiempoExpresularizado = IndicadorTiempo.Segundos;
                    break;
                default:
                    // Unknown indicators count as years, not as an error.
                    tiempoExpresularizado = IndicadorTiempo.Anios;
                    break;
            }

            var retVal = new Dictionary<IndicadorTiempo, decimal>();
            // The dictionary always has exactly one entry.
            retVal.Add(tiempoExpresularizado, cantidadTiempo);
            return retVal;
        }
        /// <summary>
        /// Metodo que obtiene una cadena con las partes distintas de cero de la diferencia de tiempo
        /// en el formato TIEMPO INDICADOR_TIEMPO, separadas por |
        /// </summary>
        /// <param name="tiempo">Diferencia de tiempo</param>
        /// <returns>Cadena con la diferencia de tiempo</returns>
        public static string EvaluarTiempo(TimeSpan tiempo)
        {
            // TimeSpan.Days is the whole number of days, so 400 days gives "400 DD|" with no years
            // or months. Each part keeps the trailing '|'.
            var evaluar = string.Empty; //formato de la cadena {VALOR INDICADOR}|

            // Zero parts are left out; TimeSpan.Zero gives an empty string. Negative spans give
            // negative parts, e.g. "-1 DD|-2 HH|".
            if (tiempo.Days != 0)
                evaluar += tiempo.Days.ToString() + " DD|";

            if (tiempo.Hours != 0)
                evaluar += tiempo.Hours.ToString() + " HH|";

            if (tiempo.Minutes != 0)
                evaluar += tiempo.Minutes.ToString() + " MI|";

            // Milliseconds are dropped.
            if (tiempo.Seconds != 0)
                evaluar += tiempo.Seconds.ToString() + " SS|";

            return evaluar;
        }
        /// <summary>
        /// Metodo que obtiene una lista con las variables por default-entidad de una formula
        /// este metodo no es estatico
        /// ejemplo:
        /// PersonaDocIdentidad+PersonaNombre
        /// </summary>
        /// <param name="expresion">Expresion formulada</param>
        /// <returns>Lista de variables</returns>
        public List<string> ObtenerVariablesNoEstatico(string expresion)
        {
            // Same parsing as ObtenerVariables.
            var varDefaults = expresion.Split('{');
            var retVal = new List<string>();

            foreach (var varDefault in varDefaults)
                retVal.Add(varDefault.Split('}')[0]);

            retVal.RemoveAt(0);
            return retVal;
        }
        /// <summary>
        /// Metodo que obtiene una diferencia de tiempo formulada a través de una cadena
        /// </summary>
        /// <param name="expresion">Cadena expresada</param>
        /// <returns>Un diccionario con el indicador de tiempo y la cantidad de tiempo</returns>
        /// <remarks>La expresion debe ser formulada de la siguiente manera : TIEMPO INDICADOR_TIEMPO
        /// Ejemplo:
        /// 15 YY
        /// 15 MO
        /// 15 HH
        /// 15 MI
        /// 15 SS
        /// </remarks>
        public Dictionary<IndicadorTiempo, decimal> EvaluarCadenaTiempoNoEstatico(string expresion)
        {
            // Same rules as EvaluarCadenaTiempo: one space as separator, case-sensitive indicator,
            // unknown meaning years.
            var expresionMinuscula = expresion.Trim();
            var evaluarCadena = expresionMinuscula.Split(' ');
            var tiempoExpresularizado = IndicadorTiempo.Anios;
            var cantidadTiempo = Convert.ToDecimal(evaluarCadena[0]);

            switch (evaluarCadena[1])
            {
                case "YY":
                    tiempoExpresularizado = IndicadorTiempo.Anios;
                    break;
                case "MO":
                    tiempoExpresularizado = IndicadorTiempo.Meses;
                    break;
                case "DD":
                    tiempoExpresularizado = IndicadorTiempo.Dias;
                    break;
                case "HH":
                    tiempoExpresularizado = IndicadorTiempo.Horas;
                    break;
                case "MI":
                    tiempoExpresularizado = IndicadorTiempo.Minutos;
                    break;
                case "SS":
                    tiempoExpresularizado = IndicadorTiempo.Segundos;
                    break;
                default:
                    tiempoExpresularizado = IndicadorTiempo.Anios;
                    break;
            }

            var retVal = new Dictionary<IndicadorTiempo, decimal>();
            retVal.Add(tiempoExpresularizado, cantidadTiempo);
            return retVal;
        }
        /// <summary>
        /// Transforma la cadena de tiempo a su equivalente en dias
        /// </summary>
        /// <param name="expresion">Cadena de tiempo a transformar</param>
        /// <param name="tipoConversion">Tipo de conversion</param>
        /// <returns>Cantidad de dias equivalente</returns>
        public decimal ConversionTipoDatos(string expresion, string tipoConversion)
        {
            // Uses 30-day months and 360-day years: "2 MO" gives 60, "1 YY" gives 360, "12 HH"
            // gives 0.5. tipoConversion is not read.
            decimal conversion = 0;
            Dictionary<IndicadorTiempo, decimal> cadenasTiempo = new Dictionary<IndicadorTiempo, decimal>(); ;
            cadenasTiempo = EvaluarCadenaTiempo(expresion);

            foreach (KeyValuePair<IndicadorTiempo, decimal> cadenaTiempo in cadenasTiempo)
            {
                // Matches enum member names, so renaming an IndicadorTiempo member breaks that
                // case and the result stays 0.
                switch (cadenaTiempo.Key.ToString())
                {
                    case "Dias":
                        conversion = cadenaTiempo.Value;
                        break;
                    case "Meses":
                        conversion = cadenaTiempo.Value * 30;
                        break;
                    case "Anios":
                        conversion = cadenaTiempo.Value * 360;
                        break;
                    case "Horas":
                        conversion = cadenaTiempo.Value / 24;
                        break;
                    case "Minutos":
                        conversion = cadenaTiempo.Value / 1440;
                        break;
                    case "Segundos":
                        conversion = cadenaTiempo.Value / 86400;
                        break;
                }
            }
            return conversion;

        }
    }
}
