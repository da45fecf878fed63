using System;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using EVRITEC.Elsavan.Gestores.Procesos.GeneradorXpath.CN;

namespace EVRITEC.Elsavan.Gestores.Utilitarios.CN
{
    /// <summary>
    /// Builds Windows Forms tree nodes from an XML document, each node named after its XML node and
    /// carrying an XPath from ManejadorXpath in its tooltip.
    /// </summary>
    public static class TreeViewXML
    {
        /// <summary>
        /// Shared by every call and never reset, so the Id of the last "formulario" or "entidad"
        /// seen stays in place for later trees and calls from other threads.
        /// </summary>
        private static string padreIdentificador = string.Empty;

        /// <summary>
        /// Mirrors the XML under treeNodoPadre one level per recursion; text nodes and childless
        /// nodes become leaves.
        /// </summary>
        public static void AdicionarNodo(XmlNode xmlNodo, TreeNode treeNodoPadre)
        {
            //Si el nodo tiene hijos, se extraen y se añaden a la estructura del arbol 
            if (xmlNodo.HasChildNodes)
            {
                XmlNodeList xmlNodoLista = xmlNodo.ChildNodes;

                // Child i of the XML node becomes child i of the tree node, which holds only when
                // treeNodoPadre had no children before this call.
                for (int i = 0; i <= xmlNodoLista.Count - 1; i++)
                {
                    XmlNode xmlNodoHijo = xmlNodo.ChildNodes[i];
                    treeNodoPadre.Nodes.Add(new TreeNode(xmlNodoHijo.Name));
                    // Both values are rewritten on every pass, so once the loop ends the tooltip
                    // is the parent's XPath and the Tag is the XPath of the last child.
                    treeNodoPadre.ToolTipText = ManejadorXpath.GeneradorXpath(xmlNodoHijo.ParentNode);
                    treeNodoPadre.Tag = ManejadorXpath.GeneradorXpath(xmlNodoHijo);

                    TreeNode treePadre = treeNodoPadre.Nodes[i];
                    treePadre.Name = xmlNodoHijo.Name;

                    AdicionarNodo(xmlNodoHijo, treePadre);
                }
            }
            else
            {
                //Si el nodo no tiene hijos, se muestra el texto o el tipo de elemento como nombre del nodo

                //Si el nodo tiene texto, se muestra con el
                if (xmlNodo.NodeType == XmlNodeType.Text)
                {
                    // For a text node OuterXml is the escaped text, so the leaf shows "a &amp; b"
                    // and not "a & b".
                    treeNodoPadre.Text = xmlNodo.OuterXml;
                }
                //Si no se muestra el tipo de elemento, el cual seria un atributo.
                else
                {
                    treeNodoPadre.Text = xmlNodo.Name;
                }
                treeNodoPadre.ToolTipText = ManejadorXpath.GeneradorXpath(xmlNodo);
            }
        }

        /// <summary>
        /// Schema variant: "valor" nodes are skipped and tooltips for Id text depend on how deep
        /// the node sits; padreId is the Id of the nearest "formulario" or "entidad" above.
        /// </summary>
        public static void AdicionarNodo(XmlNode xmlNodo, TreeNode treeNodoPadre, string padreId)
        {

            //Si el nodo tiene hijos, se extraen y se añaden a la estructura del arbol 
            if (xmlNodo.HasChildNodes)
            {

                if (xmlNodo.Name.ToLower() == "formulario" || xmlNodo.Name.ToLower() == "entidad")
                {
                    // Throws NullReferenceException if a "formulario" or "entidad" element with
                    // children has no "Id" child.
                    padreIdentificador = xmlNodo.SelectSingleNode("Id").InnerText;
                }

                XmlNodeList xmlNodoLista = xmlNodo.ChildNodes;

                for (int i = 0; i < xmlNodoLista.Count; i++)
                {
                    XmlNode xmlNodoHijo = xmlNodo.ChildNodes[i];

                    // "valor" children are dropped, so tree positions and XML positions can
                    // differ; that is why the new node is read back from the end of the list and
                    // not by i.
                    if (xmlNodoHijo.Name.ToString().ToLower() != "valor")
                    {
                        treeNodoPadre.Nodes.Add(new TreeNode(xmlNodoHijo.Name));

                        int quitar = treeNodoPadre.Nodes.Count - 1;
                        TreeNode treePadre = treeNodoPadre.Nodes[quitar];
                        treePadre.Name = xmlNodoHijo.Name;

                        // Passes the shared field, not padreId, so a nested "formulario" or
                        // "entidad" replaces the Id for its whole subtree.
                        AdicionarNodo(xmlNodoHijo, treePadre, padreIdentificador);
                    }
                }
            }
            else
            {
                //Si el nodo no tiene hijos, se muestra el texto o el tipo de elemento como nombre del nodo.
                //No se muestra el valor ni los codigos de una entidad.

                if (xmlNodo.Name.ToString().ToLower() != "valor")
                {

                    // The XPath is split on '/' below, and its segment count picks the tooltip:
                    // "/a/b/c" gives 4 parts, with the leading empty one counted.
                    string resultado = ManejadorXpath.GeneradorXpath(xmlNodo);
                    //Si el tipo del nodo es texto, se muestra con el.
                    if (xmlNodo.NodeType == XmlNodeType.Text)
                    {
                        treeNodoPadre.Text = xmlNodo.OuterXml;

                        // Eight parts means Id text seven levels deep; padreId must be non-empty
                        // so the generator gets the owner's Id.
                        if (padreId != string.Empty && xmlNodo.ParentNode.Name.ToLower() == "id" && resultado.Split('/').Length == 8)
                        {
                            //Si el hijo del nodo es identificador con la longitud
                            //de 8 items, se muestran los nodos correspondientes
                            //a los meta datos de la lista o tabla  
                            if ( resultado.Contains("Formulario") )
                            {
                                // If the path contains both "Formulario" and "Entidad", the
                                // Entidad tooltip below overwrites this one.
                                treeNodoPadre.ToolTipText = ManejadorXpath.GeneradorFormularioCasilla(padreId, xmlNodo.OuterXml);
                            }
                            if ( resultado.Contains("Entidad") )
                            {
                                treeNodoPadre.ToolTipText = ManejadorXpath.GeneradorEntidadAtributo(padreId, xmlNodo.OuterXml);
                            }
                        }
                        else if (xmlNodo.ParentNode.Name.ToLower() == "id" && resultado.Split('/').Length == 6)
                        {
                            //Si el hijo del nodo es identificador con la longitud
                            //de 6 items, se muestran los nodos correspondientes
                            //a los campos que contiene la lista y/o tabla.  
                            if ( !resultado.Contains("Entidad") && !resultado.Contains("Formulario") )
                            {
                                    treeNodoPadre.ToolTipText = ManejadorXpath.GeneradorAtributo(xmlNodo.OuterXml);
                            }
                        }
                    }
                    else
                    {
                        // Matched by exact case, unlike the lower-cased checks above.
                        if (xmlNodo.Name.ToString() == "ValorCodigo")
                        {
                            //Se extraen los datos del identificador del meta data de la instancia
                            //de la lista y/o tabla.  
                            string _tablaO_listaO = xmlNodo.SelectSingleNode("../Id").InnerText;
                            string _padreP = ManejadorXpath.GeneradorFormularioCasilla(padreId, _tablaO_listaO);
                            // Finds the tree node by the Name set when it was added; the first
                            // node named "ValorCodigo" under the same parent gets the tooltip.
                            treeNodoPadre.Parent.Nodes["ValorCodigo"].ToolTipText = _padreP + "Codigo";
                        }
                        else
                        {
                            //Si no se muestra el tipo de elemento, el cual seria un atributo.
                            treeNodoPadre.Text = xmlNodo.Name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Throws XmlException on malformed input. The returned node is the one for the root
        /// element, and it is still attached to an unnamed holder node.
        /// </summary>
        public static TreeNode TreeXML(string documentoXML)
        {
            XmlDocument documento = new XmlDocument();
            documento.LoadXml(documentoXML);

            TreeNode raiz = new TreeNode();
            // Nodes.Add(key, text) returns the new child, so raiz now points at the root element's
            // node, not at the empty holder.
            raiz = raiz.Nodes.Add(documento.DocumentElement.Name, documento.DocumentElement.Name);

            AdicionarNodo(documento.DocumentElement, raiz);
            return raiz;
        }

        public static TreeNode TreeXMLEsquema(string documentoXML)
        {
            XmlDocument documento = new XmlDocument();
            documento.LoadXml(documentoXML);

            TreeNode raiz = new TreeNode();
            raiz = raiz.Nodes.Add(documento.DocumentElement.Name, documento.DocumentElement.Name);

            // Passes whatever Id an earlier call left in the static field, not an empty value.
            AdicionarNodo(documento.DocumentElement, raiz, padreIdentificador);
            return raiz;
        }
    }
}
