using System;
using System.Collections.Generic;

namespace EVRITEC.Elsavan.Gestores.Utilitarios.CN
{
    /// <summary>
    /// Evalúa Expresiones proveidas en formato de texto para generar nuevos resultados
    /// </summary>
    public class EvaluadorExpresiones
    {
        #region #Métodos

        /// <summary>
        /// Evalúa la expresion en javascript para generar un nuevo resultado
        /// </summary>
        /// <param name="expresionEvaluacion">Entidad que contiene la expresion a evaluar</param>
        /// <returns>Devuelve el resultado de la expresión</returns>
        public string EvaluarExpresion(String expresionEvaluacion)
        {
            string bit;
            try
            {
                 EVRITEC.Elsavan.Gestores.JS.Evaluador.EvaluadorExpresionJS evaluador = new JS.Evaluador.EvaluadorExpresionJS();
                bit = evaluador.Evaluar(expresionEvaluacion);
            }
            catch (Exception)
            {

                // The original exception is dropped, so callers only see this generic message and
                // lose the cause.
                throw new Exception("Error en la evaluacion de la condicion");
            }

            return bit;
        }

        /// <summary>
        /// Evalúa la expresion tiempo para generar la fecha resultante partiendo de la fecha informada
        /// </summary>
        /// <param name="fechaInicial">Fecha del día seleccionado</param>
        /// <param name="expresionTiempo">Expresion de regla de tiempo para evaluar y etapa siguiente o vencer una entidad de flujo Habilitar Rol</param>
        /// <returns>Devuelve la fecha resultante</returns>
        public DateTime EvaluarTiempoFecha(DateTime fechaInicial, String expresionTiempo)
        {
            Expresiones operacion = new Expresiones();
            // The dictionary holds at most one amount per unit; the order of the steps below
            // follows the dictionary's enumeration order.
            Dictionary<IndicadorTiempo, decimal> listaTiempo = operacion.EvaluarCadenaTiempoNoEstatico(expresionTiempo);

            DateTime fechaFinal = fechaInicial;
            foreach (KeyValuePair<IndicadorTiempo, decimal> item in listaTiempo)
            {
                switch (item.Key)
                {
                    case IndicadorTiempo.Segundos:
                        // Fractional amounts are kept for seconds, minutes, hours and days, e.g.
                        // 1.5 days adds 36 hours.
                        fechaFinal = fechaFinal.AddSeconds((double)item.Value);
                        break;
                    case IndicadorTiempo.Minutos:
                        fechaFinal = fechaFinal.AddMinutes((double)item.Value);
                        break;
                    case IndicadorTiempo.Meses:
                        // The cast truncates toward zero, so 1.9 months adds 1 month. AddMonths
                        // clamps to the month's end: 31 January plus one month gives 28 or 29
                        // February.
                        fechaFinal = fechaFinal.AddMonths((int)item.Value);
                        break;
                    case IndicadorTiempo.Horas:
                        fechaFinal = fechaFinal.AddHours((double)item.Value);
                        break;
                    case IndicadorTiempo.Dias:
                        fechaFinal = fechaFinal.AddDays((double)item.Value);
                        break;
                    case IndicadorTiempo.Anios:
                        // Also truncates; 29 February plus one year gives 28 February.
                        fechaFinal = fechaFinal.AddYears((int)item.Value);
                        break;
                    // Any other unit leaves the date unchanged.
                    default:
                        break;

                }
            }


            return fechaFinal;
        }

        /// <summary>
        /// Calcula la diferencia de tiempo entre dos fechas y devuelve el tiempo en formato de expresion de regla de tiempo
        /// </summary>
        /// <param name="fechaInicial">Fecha con la que se quiere empezar el calculo</param>
        /// <param name="fechaFinal">Fecha de terminación del calculo</param>
        /// <returns>Expresion de regla de tiempo</returns>
        public string EvaluarDiferencia(DateTime fechaInicial, DateTime fechaFinal)
        {
            // Creamos el objeto TimeSpan
            TimeSpan edadEnDias = fechaFinal.Subtract(fechaInicial);

            // A negative span results when fechaFinal is earlier than fechaInicial.
            return Expresiones.EvaluarTiempo(edadEnDias);


        }
        #endregion
    }

    /// <summary>
    /// Units that a time rule can carry; EvaluarTiempoFecha switches on them by name, so adding a
    /// member needs a matching case there or it is ignored.
    /// </summary>
    public enum IndicadorTiempo
    {
        Anios,
        Meses,
        Dias,
        Horas,
        Minutos,
        Segundos


    }
}
