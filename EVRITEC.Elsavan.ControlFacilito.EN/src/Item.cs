/*
 * Wraps one row of parameter values as an untyped object array, with no structure imposed on its
 * contents.
 */
namespace EVRITEC.Elsavan.ControlFacilito.EN
{
    /// <summary>Clase de Entidad, de la tabla Actividades</summary>
    public class Item {
        #region Campos
        /// <summary>parametro</summary>
        private object[] _Parametro;
        #endregion
        #region Constructor
        #endregion
        #region Accesores
        /// <summary>
        /// Virtual so a subclass can supply its own storage; null until assigned.
        /// </summary>
        public virtual object[] Parametro { get => _Parametro; set => _Parametro = value; }
        #endregion
    }
}
