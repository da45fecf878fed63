/*
 * Branch menu option that owns a list of child options, forming the composite side of the
 * OpcionMenu tree whose leaves are OpcionFinal.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla sistema.OpcionMenu</summary>
    public class OpcionCompuesta:OpcionMenu {
        #region Propiedades
        public List<OpcionMenu> subOpciones = new List<OpcionMenu>();
        #endregion
        #region Constructor
        #endregion
        /// <summary>
        /// Always appends, even duplicates or null, and reports true.
        /// </summary>
        public override bool Agregar(OpcionMenu opcion) {
            subOpciones.Add(opcion);
            return true;
        }

        /// <summary>
        /// Removes only the first occurrence and returns false when absent.
        /// </summary>
        public override bool Eliminar(OpcionMenu opcion) {
            return subOpciones.Remove(opcion);
        }
    }
}
