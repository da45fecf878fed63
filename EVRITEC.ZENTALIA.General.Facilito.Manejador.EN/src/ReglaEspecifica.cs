using System.Collections.Generic;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.EN
{
    /// <summary>
    /// Can carry both a named class with methods and inline code in CodigoEjecucion; nothing here
    /// makes them exclusive.
    /// </summary>
    public class ReglaEspecifica
    {
        /// <summary>
        /// Nombre de la clase que contiene el metodo de validacion
        /// </summary>
        private string _NombreClase;
        public string NombreClase { get => _NombreClase; set => _NombreClase = value; }

        /// <summary>
        /// Nombre del metodo que se va ejecutar para realizar una validacion específica
        /// </summary>
        private List<string> _NombreMetodo;
        /// <summary>
        /// A list, so one class can supply several methods; null until assigned.
        /// </summary>
        public List<string> NombreMetodo { get => _NombreMetodo; set => _NombreMetodo = value; }

        /// <summary>
        /// Codigo en lenguaje Cs que se ejecutara para realizar una validacion específica
        /// Lo cual hara posible realizar el proceso de validacion evritec tener que crear la clase completa
        /// </summary>
        private string _CodigoEjecucion;
        public string CodigoEjecucion { get => _CodigoEjecucion; set => _CodigoEjecucion = value; }
    }
}
