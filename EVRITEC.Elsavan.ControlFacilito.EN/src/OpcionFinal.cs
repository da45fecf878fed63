/*
 * Leaf menu option that never holds children.
 */
using System.Xml.Serialization;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla sistema.OpcionMenu</summary>
    public class OpcionFinal:OpcionMenu {
        #region Propiedades
        #endregion
        #region Constructor
        #endregion
        #region Comportamiento
        /// <summary>
        /// Rejects every child, returning false so callers can tell a leaf from a branch.
        /// </summary>
        public override bool Agregar(OpcionMenu opcion) {
            return false;
        }

        /// <summary>
        /// A leaf holds nothing to remove, so this always returns false.
        /// </summary>
        public override bool Eliminar(OpcionMenu opcion) {
            return false;
        }
        #endregion
    }
}
