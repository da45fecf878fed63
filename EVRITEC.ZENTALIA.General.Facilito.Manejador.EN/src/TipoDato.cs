using System;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.EN
{
    /// <summary>
    /// Tipos de datos para las columnas
    /// </summary>
    public enum TipoDato
    {
        /// <summary>
        /// Members after Int16 take 1 through 7 implicitly; inserting one shifts every later
        /// number.
        /// </summary>
        Int16 = 0,
        Int32,
        Int64,
        String,
        DateTime,
        Double,
        Decimal,
        Boolean
    }

}
