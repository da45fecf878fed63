/*
 * Checks a digit string by walking it from right to left, mapping each digit through
 * Matriz_permutaciones by its position modulo 8, and folding it into a running value through
 * Matriz_verhoeff. ValidaDigitoVerificador returns 1 when that value ends at 0, else 0.
 */
using System;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.CN
{
    /// <summary>
    /// Clase de validación del NIT
    /// </summary>
    public class ValidaNIT
    {
        /// <summary>
        /// Función verificación del NIT
        /// </summary>
        public int ValidaDigitoVerificador(string snumero)
        {
            int tamano, i, nit, posicion, multiplicacion, resultado;
            string digito;
            // The running value starts at 0, so an empty string skips the loop and yields 1; a
            // null string fails on Length.
            int devolver = 0;
            tamano = snumero.Length;
            // Index i counts from the rightmost digit, e.g. for "1": position 0,
            // permutation(0,1)=1, verhoeff(0,1)=1, so devolver ends at 1 and the result is 0.
            for (i = 0; i <= tamano - 1; i++)
            {
                posicion = i % 8;
                digito = snumero.Substring((tamano - i - 1), 1);
                // Any non-digit character makes Convert.ToInt32 throw a FormatException, which is
                // not caught here.
                nit = Convert.ToInt32(digito);
                multiplicacion = Matriz_permutaciones(posicion, nit);
                resultado = Matriz_verhoeff(devolver, multiplicacion);
                devolver = resultado;
            }
            // Maps the final running value to the public result: zero becomes 1 and any other
            // value becomes 0.
            if (devolver != 0) resultado = 0; else resultado = 1;
            return resultado;
        }

        /// <summary>
        /// Función de relación de las permutaciones de las letras
        /// </summary>
        private int Matriz_permutaciones(int x, int y)
        {
            // Row x is picked by position modulo 8, so only rows 0 to 7 are reached from
            // ValidaDigitoVerificador, and column y is the digit 0 to 9.
            string[] M = { "0123456789", "1576283094", "5803796142", "8916043527",
                         "9453126870", "4286573901", "2793806415", "7046913258" };
            string C = "0";

            if (x == 0) C = M[0].Substring(y, 1);
            else if (x == 1) C = M[1].Substring(y, 1);
            else if (x == 2) C = M[2].Substring(y, 1);
            else if (x == 3) C = M[3].Substring(y, 1);
            else if (x == 4) C = M[4].Substring(y, 1);
            else if (x == 5) C = M[5].Substring(y, 1);
            else if (x == 6) C = M[6].Substring(y, 1);
            else if (x == 7) C = M[7].Substring(y, 1);
            else C = "-1";
            return Convert.ToInt32(C);
        }

        /// <summary>
        /// Función de relación Verhoeff (permutación de vectores)
        /// </summary>
        private int Matriz_verhoeff(int x, int y)
        {
            // Row x is the previous running value and column y the permuted digit; every table
            // entry is a single digit, so x stays within 0 to 9.
            string[] M = { "0123456789", "1234067895", "2340178956", "3401289567", "4012395678",
                         "5987604321", "6598710432", "7659821043", "8765932104", "9876543210" };
            string C = "0";

            if (x == 0) C = M[0].Substring(y, 1);
            else if (x == 1) C = M[1].Substring(y, 1);
            else if (x == 2) C = M[2].Substring(y, 1);
            else if (x == 3) C = M[3].Substring(y, 1);
            else if (x == 4) C = M[4].Substring(y, 1);
            else if (x == 5) C = M[5].Substring(y, 1);
            else if (x == 6) C = M[6].Substring(y, 1);
            else if (x == 7) C = M[7].Substring(y, 1);
            else if (x == 8) C = M[8].Substring(y, 1);
            else if (x == 9) C = M[9].Substring(y, 1);
            else C = "-1";
            return Convert.ToInt32(C);
        }
    }
}
