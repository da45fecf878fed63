/*
 * Reads a grid definition from XML into a Tabla, then turns that Tabla into an empty ADO.NET
 * DataTable. Cargar gets an XDocument from a file through Utilitarios. Parser walks the document's
 * Columnas and ReglasEspecificas sections and builds Columna and ReglaEspecifica objects.
 * Transformar then maps each Columna onto a DataColumn, so the usual order of calls is Cargar,
 * Parser, Transformar. The class keeps no state between calls, and CargarParametricas and the two
 * ObtenerParametrica methods read lists of "nombre" values from documents loaded the same way.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using CalneLix.Manejador.EN;
using System.Data;
using System.Xml;
using EVRITEC.Elsavan.Gestores.Utilitarios.CN;

namespace CalneLix.Manejador.CN
{
    public class Transformador
    {
        #region Propiedades

        /// <summary>
        /// Name of the root element that Parser requires; Parser reads the grid name from this
        /// root's "Nombre" child, so a document with another root throws a NullReferenceException
        /// there.
        /// </summary>
        public const string Raiz = "Grilla";

        #endregion Propiedades

        #region Metodos

        /// <summary>
        /// Builds a Tabla from a loaded definition. Each Columna must have the attributes Id,
        /// Nombre, Titulo and NombreCampo, plus a ReglasGenerales/Regla element carrying
        /// MaximaLongitud, PermitirNull and TipoDato. If any of these is absent, the code throws a
        /// NullReferenceException. Malformed numbers or booleans throw from Convert, bool.Parse or
        /// Enum.Parse. Every other rule attribute is optional and gets a default below.
        /// </summary>
        public Tabla Parser(XDocument document)
        {
            // All three lists are created before filling, so a definition with no columns or rules
            // still returns non-null, empty lists.
            Tabla tablaObtenida = new Tabla();
            tablaObtenida.Columnas = new List<Columna>();
            tablaObtenida.ReglasEspecificas = new List<ReglaEspecifica>();
            tablaObtenida.ColumnaLlave = new List<string>();
            tablaObtenida.Nombre = document.Element(Raiz).Element("Nombre").Value;
            // Descendants searches the whole document, so Columna elements from every Columnas
            // section are collected in document order. That order becomes the DataTable column
            // order in Transformar.
            var columnas = document.Descendants("Columnas");
            var columna = columnas.Descendants("Columna");
            foreach (XElement fila in columna)
            {
                Columna columnaAdicionar = new Columna();
                columnaAdicionar.Identificador = Convert.ToInt64(fila.Attribute("Id").Value);
                columnaAdicionar.Nombre = fila.Attribute("Nombre").Value;
                columnaAdicionar.Titulo = fila.Attribute("Titulo").Value;

                columnaAdicionar.NombreColumna = fila.Attribute("NombreCampo").Value;
                // Only the first Regla under ReglasGenerales is read; any further Regla siblings
                // are ignored.
                XElement reglasGenerales = fila.Element("ReglasGenerales").Element("Regla");
                if (reglasGenerales.Attribute("AutoIncremento") != null)
                {
                    // bool.Parse accepts "true" or "false" in any letter case and throws on
                    // anything else, such as "1".
                    columnaAdicionar.AutoIncremento = bool.Parse(reglasGenerales.Attribute("AutoIncremento").Value);
                }
                else
                {
                    columnaAdicionar.AutoIncremento = false;
                }
                if (reglasGenerales.Attribute("AutoIncrementoInicio") != null)
                {
                    columnaAdicionar.AutoIncrementoInicio = Convert.ToInt32(reglasGenerales.Attribute("AutoIncrementoInicio").Value);
                }
                else
                {
                    // Without the attribute, the seed here and the step below both default to 1.
                    columnaAdicionar.AutoIncrementoInicio = 1;
                }
                if (reglasGenerales.Attribute("AutoIncrementoAdicion") != null)
                {
                    columnaAdicionar.AutoIncrementoAdicion = Convert.ToInt32(reglasGenerales.Attribute("AutoIncrementoAdicion").Value);
                }
                else
                {
                    columnaAdicionar.AutoIncrementoAdicion = 1;
                }
                if (reglasGenerales.Attribute("ReglaValidacion") != null)
                {
                    columnaAdicionar.ReglaValidacion = reglasGenerales.Attribute("ReglaValidacion").Value;
                }
                else
                {
                    columnaAdicionar.ReglaValidacion = string.Empty;
                }
                if (reglasGenerales.Attribute("EsLlave") != null)
                {
                    columnaAdicionar.EsLlave = bool.Parse(reglasGenerales.Attribute("EsLlave").Value);
                    // Key columns are recorded by Nombre, which Transformar later uses as
                    // ColumnName, and not by NombreCampo. They are kept in document order, and a
                    // column with EsLlave="false" is not added.
                    if (columnaAdicionar.EsLlave)
                    {
                        tablaObtenida.ColumnaLlave.Add(columnaAdicionar.Nombre);
                    }
                }
                else
                {
                    columnaAdicionar.EsLlave = false;
                }
                // MaximaLongitud and PermitirNull have no fallback; unlike their neighbours they
                // must be present on every Regla.
                columnaAdicionar.MaximaLongitud = Convert.ToInt32(reglasGenerales.Attribute("MaximaLongitud").Value);
                columnaAdicionar.PermitirNull = bool.Parse(reglasGenerales.Attribute("PermitirNull").Value);
                if (reglasGenerales.Attribute("SoloLectura") != null)
                {
                    columnaAdicionar.SoloLectura = bool.Parse(reglasGenerales.Attribute("SoloLectura").Value);
                }
                else
                {
                    columnaAdicionar.SoloLectura = false;
                }
                // Enum.Parse is case-sensitive and also accepts a numeric string. Transformar
                // prefixes the enum name with "System.", so each TipoDato name must match a System
                // type name such as Int32.
                columnaAdicionar.TipoDato = (TipoDato)Enum.Parse(typeof(TipoDato), reglasGenerales.Attribute("TipoDato").Value);
                if (reglasGenerales.Attribute("Unico") != null)
                {
                    columnaAdicionar.Unico = bool.Parse(reglasGenerales.Attribute("Unico").Value);
                }
                else
                {
                    columnaAdicionar.Unico = false;
                }
                if (reglasGenerales.Attribute("Visible") != null)
                {
                    columnaAdicionar.Visible = bool.Parse(reglasGenerales.Attribute("Visible").Value);
                }
                else
                {
                    // Visible, PermiteOrdenar and PermiteFiltrar default to true when absent,
                    // while the other flags default to false.
                    columnaAdicionar.Visible = true;
                }
                if (reglasGenerales.Attribute("ValorPorDefecto") != null)
                {
                    columnaAdicionar.ValorPorDefecto = reglasGenerales.Attribute("ValorPorDefecto").Value;
                }
                else
                {
                    columnaAdicionar.ValorPorDefecto = string.Empty;
                }
                if (reglasGenerales.Attribute("PermiteOrdenar") != null)
                {
                    columnaAdicionar.PermiteOrdenar = bool.Parse(reglasGenerales.Attribute("PermiteOrdenar").Value);
                }
                else
                {
                    columnaAdicionar.PermiteOrdenar = true;
                }
                if (reglasGenerales.Attribute("PermiteFiltrar") != null)
                {
                    columnaAdicionar.PermiteFiltrar = bool.Parse(reglasGenerales.Attribute("PermiteFiltrar").Value);
                }
                else
                {
                    columnaAdicionar.PermiteFiltrar = true;
                }
                tablaObtenida.Columnas.Add(columnaAdicionar);
            }

            // Each Regla found under any ReglasEspecificas element becomes one ReglaEspecifica; a
            // definition without that section leaves the list empty.
            var reglasEspecificas = document.Descendants("ReglasEspecificas");
            var regla = reglasEspecificas.Descendants("Regla");
            foreach (XElement fila in regla)
            {
                List<string> metodos = new List<string>();
                ReglaEspecifica reglaEspecifica = new ReglaEspecifica();
                reglaEspecifica.NombreClase = fila.Attribute("Clase").Value;
                string metodosConcatenados;
                metodosConcatenados = fila.Attribute("Metodo").Value;
                // The split on commas does not trim: "Validar, Guardar" yields "Validar" and "
                // Guardar". An empty attribute yields a single empty string.
                foreach (string nombreMetodo in metodosConcatenados.Split(','))
                {
                    metodos.Add(nombreMetodo);
                }
                reglaEspecifica.NombreMetodo = metodos;

                // Codigo is optional; without it CodigoEjecucion is left unassigned. When present,
                // its text goes through Desencriptar before being stored.
                if (fila.Element("Codigo") != null)
                {
                    string cadenaEncriptada = fila.Element("Codigo").Value;
                    reglaEspecifica.CodigoEjecucion = Desencriptar(cadenaEncriptada);
                }
                tablaObtenida.ReglasEspecificas.Add(reglaEspecifica);
            }

            return tablaObtenida;
        }

        /// <summary>
        /// Passes the path to Utilitarios.DescifradoAsimetricoXML and converts the resulting
        /// XmlDocument into the XDocument that Parser expects.
        /// </summary>
        public XDocument Cargar(string direccionArchivoXml)
        {
            XmlDocument xmlDesencriptado = Utilitarios.DescifradoAsimetricoXML(direccionArchivoXml);
            XDocument document = Utilitarios.ToXDocument(xmlDesencriptado);
            return document;
        }

        /// <summary>
        /// Loads the file the same way as Cargar but returns only the "Items" elements found at any
        /// depth. The result is a deferred LINQ to XML query, evaluated each time it is enumerated.
        /// </summary>
        public IEnumerable<XElement> CargarParametricas(string direccionArchivoXml)
        {
            XmlDocument xmlDesencriptado = Utilitarios.DescifradoAsimetricoXML(direccionArchivoXml);
            XDocument document = Utilitarios.ToXDocument(xmlDesencriptado);           
            var respuesta = document.Descendants("Items");
            return respuesta;
        }

        /// <summary>
        /// Returns the text of every "nombre" element anywhere in the document, in document order
        /// and with duplicates kept; no match gives an empty list. ToList materializes the query,
        /// so later changes to the document do not alter the returned list.
        /// </summary>
        public List<string> ObtenerParametricaEspecificacionFactura(XDocument documentoXml)
        {
            IEnumerable<string> busqueda;
            busqueda = from item in documentoXml.Descendants("nombre")
                       select item.Value;
            return busqueda.ToList();
        }


      
        /// <summary>
        /// Builds an empty DataTable named after the Tabla, with one DataColumn per Columna in list
        /// order and no rows. Column names come from Columna.Nombre, so two Columnas with the same
        /// Nombre make Columns.Add throw a DuplicateNameException.
        /// </summary>
        public DataTable Transformar(Tabla tabla)
        {
            DataTable tablaRespuesta = new DataTable(tabla.Nombre);

            foreach (var item in tabla.Columnas)
            {
                DataColumn columna = new DataColumn();
                columna.AllowDBNull = item.PermitirNull;
                columna.AutoIncrement = item.AutoIncremento;
                columna.AutoIncrementSeed = item.AutoIncrementoInicio;
                columna.AutoIncrementStep = item.AutoIncrementoAdicion;
                columna.ColumnName = item.Nombre;
                columna.Caption = item.Titulo;
                // The type name is built from the enum name; for example, TipoDato Decimal gives
                // "System.Decimal".
                columna.DataType = Type.GetType("System." + item.TipoDato.ToString());
                // Auto-increment columns never get a default value, even when ValorPorDefecto is
                // set.
                if (!item.AutoIncremento)
                {//si el valor por defecto esta vacio, no se asigna el valor por defecto.
                    if (item.ValorPorDefecto != string.Empty)
                    {
                        columna.DefaultValue = item.ValorPorDefecto;
                    }
                }

                // MaxLength is applied only to string columns; for other types MaximaLongitud is
                // ignored.
                if (columna.DataType == Type.GetType("System.String"))
                {
                    columna.MaxLength = item.MaximaLongitud;
                }
                columna.ReadOnly = item.SoloLectura;
                columna.Unique = item.Unico;
                tablaRespuesta.Columns.Add(columna);
            }
            return tablaRespuesta;
        }

        /// <summary>
        /// Returns whatever Compresion.DescomprimirCadena produces for the given text; Parser calls
        /// this for each ReglaEspecifica that has a Codigo element.
        /// </summary>
        public string Desencriptar(string cadenaEncriptada)
        {
            Compresion compresion = new Compresion();
            string cadenaDesencriptada = compresion.DescomprimirCadena(cadenaEncriptada);

            return cadenaDesencriptada;
        }

        /// <summary>
        /// Same "nombre" lookup as ObtenerParametricaEspecificacionFactura, limited to the
        /// descendants of one element, such as an entry yielded by CargarParametricas.
        /// </summary>
        public List<string> ObtenerParametricaEspecificacion(XElement item)
        {
            IEnumerable<string> busqueda;
            busqueda = from codigo in item.Descendants("nombre")
                       select codigo.Value;
            List<string> codigos = busqueda.ToList();

            return codigos;
        }

        #endregion Metodos
    }
}
