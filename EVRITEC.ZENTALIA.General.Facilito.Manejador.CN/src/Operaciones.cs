/*
 * Builds a verification code from tax-return figures and the last-write time of a file.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using EVRITEC.Elsavan.Gestores.Utilitarios.CN;
using DevExpress.XtraGrid.Views.Base;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.CN
{
    public class Operaciones
    {
        /// <summary>
        /// Appends six single-digit modulo-11 check digits, one for each figure, followed by the
        /// hexadecimal form of the file's last-write timestamp. A file that does not exist yields
        /// the fallback time that File.GetLastWriteTime returns.
        /// </summary>
        public string ObtenerCodigoVerificacion(long ci, int mes, int anio, long totalDetalleFacturas, long totalDeterminacionCuentas, long totalNumeroFacturas, string nombreArchivo, string tipoContribuyente)
        {
            long numfile = 0;
            DateTime fechafile = System.IO.File.GetLastWriteTime(nombreArchivo);
            // The parts are joined without zero padding. For example, day 5 at 14:03:09 gives "5"
            // + "14" + "3" + "9" = 51439.
            numfile = Convert.ToInt64(fechafile.Day.ToString() + fechafile.Hour.ToString() + fechafile.Minute.ToString() + fechafile.Second.ToString());

            long dig_verif_CI = ObtenerDigitoVerificador(ci);
            long dig_verif_mes = ObtenerDigitoVerificador(mes);
            long dig_verif_año = ObtenerDigitoVerificador(anio);
            long dig_verif_TotalFactura = ObtenerDigitoVerificador(totalDetalleFacturas);
            long dig_verif_Total_Crédito_Fiscal = ObtenerDigitoVerificador(totalDeterminacionCuentas);
            long dig_verif_Nro_factura = ObtenerDigitoVerificador(totalNumeroFacturas);

            // Uppercase hex with at least two digits, so 51439 becomes "C8EF".
            string filef = numfile.ToString("X2");

            StringBuilder builder = new StringBuilder();
            builder.Append(dig_verif_CI);
            builder.Append(dig_verif_mes);
            builder.Append(dig_verif_año);
            builder.Append(dig_verif_TotalFactura);
            builder.Append(dig_verif_Total_Crédito_Fiscal);
            builder.Append(dig_verif_Nro_factura);
            builder.Append(filef);

            return builder.ToString();
        }

        /// <summary>
        /// Weights the digits from the rightmost one with 2, 3, 4, 5, 6, 7, then starts again at 2,
        /// and takes 11 minus the sum modulo 11. For example, 1234 gives 4*2 + 3*3 + 2*4 + 1*5 =
        /// 30, then 30 % 11 = 8, so the result is 3.
        /// </summary>
        private long ObtenerDigitoVerificador(long numero)
        {
            char[] array = numero.ToString().ToCharArray();
            int f = 2;
            long sum = 0;
            for (int i = array.Length - 1; i >= 0; i--)
            {
                if (f > 7)
                {
                    f = 2;
                }
                sum = sum + ((int)Char.GetNumericValue(array[i]) * f);
                f = f + 1;
            }
            long X = sum % 11;
            long Y = 11 - X;
            // Mapping 11 to 0 and 10 to 1 keeps every check digit to a single character.
            if (Y == 11)
            {
                Y = 0;
            }
            if (Y == 10)
            {
                Y = 1;
            }
            return Y;
        }
    }
}
