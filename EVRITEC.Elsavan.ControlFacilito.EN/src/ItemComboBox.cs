namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Clase de Entidad, de la tabla ItemComboBox</summary>
    public class ItemComboBox {
        #region Campos
        /// <summary>nombre es el texto que se mostrara</summary>
        public string Name;
        
        /// <summary>Valor es lo que contendra el item</summary>
        public string Value;
        #endregion
        #region Constructor
        /// <summary>constructor ItemComboBox</summary>
        public ItemComboBox(string name, string value)
        {
            // Both arguments are stored as given, and null is accepted for either.
            Name = name;
            Value = value;
        }
        #endregion
        #region Comportamiento
        /// <summary>Metodo toString</summary>
        public override string ToString() {
            // Returns Name, so list controls that show items through ToString display the text,
            // not Value.
            return Name;
        }
        #endregion
    }
}
