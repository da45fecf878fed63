using System.Xml;

namespace EVRITEC.Elsavan.Gestores.Procesos.GeneradorXpath.CN
{
    /// <summary>
    /// Genera las rutas XPath que TreeViewXML pone en los nodos del arbol.
    /// </summary>
    public static class ManejadorXpath
    {
        /// <summary>
        /// Ruta absoluta del nodo, "/a/b/c"; un nodo de texto termina en "text()".
        /// </summary>
        public static string GeneradorXpath(XmlNode nodo)
        {
            string xpath = string.Empty;
            for (XmlNode actual = nodo; actual != null && actual.NodeType != XmlNodeType.Document; actual = actual.ParentNode)
            {
                xpath = "/" + (actual.NodeType == XmlNodeType.Text ? "text()" : actual.Name) + xpath;
            }
            return xpath;
        }

        /// <summary>
        /// Valor de la casilla id del formulario padreId; TreeViewXML le agrega "Codigo" para el
        /// codigo del valor.
        /// </summary>
        public static string GeneradorFormularioCasilla(string padreId, string id)
        {
            return "//Formulario[Id='" + padreId + "']//Casilla[Id='" + id + "']/Valor";
        }

        /// <summary>
        /// Valor del atributo id de la entidad padreId.
        /// </summary>
        public static string GeneradorEntidadAtributo(string padreId, string id)
        {
            return "//Entidad[Id='" + padreId + "']//Atributo[Id='" + id + "']/Valor";
        }

        /// <summary>
        /// Valor del campo id de una lista o tabla.
        /// </summary>
        public static string GeneradorAtributo(string id)
        {
            return "//*[Id='" + id + "']/Valor";
        }
    }
}
