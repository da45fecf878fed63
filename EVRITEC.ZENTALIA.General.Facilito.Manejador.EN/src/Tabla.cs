using System.Collections.Generic;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.EN
{
    /// <summary>
    /// Every list is null until assigned, since no constructor creates them.
    /// </summary>
    public class Tabla
    {
        /// <summary>
        /// Nombre de la tabla en la base de datos
        /// </summary>
        private string _Nombre;
        public string Nombre { get => _Nombre; set => _Nombre = value; }

        /// <summary>
        /// Colecciones de las columnas
        /// </summary>
        private List<Columna> _Columnas;
        public List<Columna> Columnas { get => _Columnas; set => _Columnas = value; }

        /// <summary>
        /// Reglas de validacion especificas del catalogo
        /// </summary>
        private List<ReglaEspecifica> _ReglasEspecificas;
        public List<ReglaEspecifica> ReglasEspecificas { get => _ReglasEspecificas; set => _ReglasEspecificas = value; }

        /// <summary>
        /// Columnas con las propiedad de llave
        /// </summary>
        private List<string>  _ColumnaLlave;
        /// <summary>
        /// Holds column names as strings, not Columna objects, so renaming a column leaves these
        /// entries unchanged.
        /// </summary>
        public List<string> ColumnaLlave { get => _ColumnaLlave; set => _ColumnaLlave = value; }
    }
    
}
