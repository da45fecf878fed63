/*
 * Reads a grid definition and turns it into a DataTable schema. Cargar passes a file path to
 * Utilitarios to be deciphered and parsed as an XDocument. Parser then walks that document into a
 * Tabla: columns, key-column names and specific rules with their optional compressed code.
 * Transformar maps the Tabla's columns onto DataColumn objects. The remaining methods collect the
 * text of "nombre" elements, or the "Items" elements, from documents that Utilitarios loads the
 * same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using EVRITEC.Elsavan.Gestores.Utilitarios.CN;
using EVRITEC.ZENTALIA.General.Facilito.Manejador.EN;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.CN
{
    public class Transformador
    {
        #region Parser de Xml

        /// <summary>
        /// Parser reads the table name from Grilla/Nombre at the document root. A document without
        /// either element makes .Value throw NullReferenceException.
        /// </summary>
        public const string Raiz = "Grilla";

        /// <summary>
        /// Builds a Tabla in two passes: every Columna under any Columnas element, then every Regla
        /// under any ReglasEspecificas element. Lists come out in document order.
        /// </summary>
        public Tabla Parser(XDocument document)
        {
            var table = new Tabla();
            table.Columnas = new List<Columna>();
            table.ReglasEspecificas = new List<ReglaEspecifica>();
            table.ColumnaLlave = new List<string>();
            table.Nombre = document.Element(Raiz).Element("Nombre").Value;
            var listado = document.Descendants("Columnas");
            var miembros = listado.Descendants("Columna");
            foreach (var item in miembros)
            {
                var columna = new Columna();
                // Id, Nombre, Titulo and NombreCampo are required. A missing attribute throws
                // NullReferenceException, and a non-numeric Id throws FormatException.
                columna.Identificador = Convert.ToInt64(item.Attribute("Id").Value);
                columna.Nombre = item.Attribute("Nombre").Value;
                columna.Titulo = item.Attribute("Titulo").Value;
                columna.NombreColumna = item.Attribute("NombreCampo").Value;
                // Only the first Regla inside ReglasGenerales is read; all of the column's general
                // settings are attributes of that element.
                var reglasGenerales = item.Element("ReglasGenerales").Element("Regla");
                
                #region Atributo AutoIncremento
                // Each optional attribute below falls back to a default when absent:
                // AutoIncremento false, start 1, step 1, ReglaValidacion empty, EsLlave false,
                // SoloLectura false, Unico false, Visible true, ValorPorDefecto empty,
                // PermiteOrdenar true, PermiteFiltrar true. bool.Parse accepts "true"/"false" in
                // any letter case and throws FormatException otherwise.
                if (reglasGenerales.Attribute("AutoIncremento") != null)
                {
                    columna.AutoIncremento = bool.Parse(reglasGenerales.Attribute("AutoIncremento").Value);
                }
                else
                {
                    columna.AutoIncremento = false;
                }
                #endregion
                #region Atributo AutoIncrementoInicio
                if (reglasGenerales.Attribute("AutoIncrementoInicio") != null)
                {
                    columna.AutoIncrementoInicio = Convert.ToInt32(reglasGenerales.Attribute("AutoIncrementoInicio").Value);
                }
                else
                {
                    columna.AutoIncrementoInicio = 1;
                }
                #endregion
                #region Atributo AutoIncrementoAdicion
                if (reglasGenerales.Attribute("AutoIncrementoAdicion") != null)
                {
                    columna.AutoIncrementoAdicion = Convert.ToInt32(reglasGenerales.Attribute("AutoIncrementoAdicion").Value);
                }
                else
                {
                    columna.AutoIncrementoAdicion = 1;
                }
                #endregion
                #region Atributo ReglaValidacion
                if (reglasGenerales.Attribute("ReglaValidacion") != null)
                {
                    columna.ReglaValidacion = reglasGenerales.Attribute("ReglaValidacion").Value;
                }
                else
                {
                    columna.ReglaValidacion = String.Empty;
                }
                #endregion
                #region Atributo Es Llave
                if (reglasGenerales.Attribute("EsLlave") != null)
                {
                    columna.EsLlave = bool.Parse(reglasGenerales.Attribute("EsLlave").Value);
                    // Key column names are collected in document order. InicializarDatos stores
                    // this list under the table name.
                    if (columna.EsLlave)
                    { 
                        table.ColumnaLlave.Add(columna.Nombre); 
                    }
                }
                else
                {
                    columna.EsLlave = false;
                }
                #endregion
                // MaximaLongitud and PermitirNull have no default, so every column must carry
                // them.
                columna.MaximaLongitud = Convert.ToInt32(reglasGenerales.Attribute("MaximaLongitud").Value);
                columna.PermitirNull = bool.Parse(reglasGenerales.Attribute("PermitirNull").Value);
                #region Atributo SoloLectura
                if (reglasGenerales.Attribute("SoloLectura") != null)
                {
                    columna.SoloLectura = bool.Parse(reglasGenerales.Attribute("SoloLectura").Value);
                }
                else
                {
                    columna.SoloLectura = false;
                }
                #endregion
                // Enum.Parse is case-sensitive here. The member name is later prefixed with
                // "System." in Transformar, for example Int32 becomes System.Int32.
                columna.TipoDato = (TipoDato)Enum.Parse(typeof(TipoDato), reglasGenerales.Attribute("TipoDato").Value);
                #region Atributo Unico
                if (reglasGenerales.Attribute("Unico") != null)
                {
                    columna.Unico = bool.Parse(reglasGenerales.Attribute("Unico").Value);
                }
                else
                {
                    columna.Unico = false;
                }
                #endregion
               
                #region Atributo Visible
                if (reglasGenerales.Attribute("Visible") != null)
                {
                    columna.Visible = bool.Parse(reglasGenerales.Attribute("Visible").Value);
                }
                else
                {
                    columna.Visible = true;
                }
                #endregion
                #region Atributo ValorPorDefecto
                if (reglasGenerales.Attribute("ValorPorDefecto") != null)
                {
                     columna.ValorPorDefecto=reglasGenerales.Attribute("ValorPorDefecto").Value;
                }
                else
                {
                   // An empty string means "no default". Transformar tests for exactly
                   // string.Empty before setting DefaultValue.
                   columna.ValorPorDefecto=String.Empty;
                }
                #endregion
               
                #region Atributo PermiteOrdenar
                if (reglasGenerales.Attribute("PermiteOrdenar") != null)
                {
                    columna.PermiteOrdenar = bool.Parse(reglasGenerales.Attribute("PermiteOrdenar").Value);
                }
                else
                {
                    columna.PermiteOrdenar = true;
                }
                #endregion
                #region Atributo PermiteFiltrar
                if (reglasGenerales.Attribute("PermiteFiltrar") != null)
                {
                    columna.PermiteFiltrar = bool.Parse(reglasGenerales.Attribute("PermiteFiltrar").Value);
                }
                else
                {
                    columna.PermiteFiltrar = true;
                }
                #endregion
                table.Columnas.Add(columna);

            }


            #region Parser de as Reglas de Validacion

            // Only Regla elements under ReglasEspecificas are read here, so the general Regla
            // elements inside ReglasGenerales are not mixed in.
            var listaReglas = document.Descendants("ReglasEspecificas");
            var miembrosReglas = listaReglas.Descendants("Regla");
            var listaMetodos = new List<string>();
            foreach (var item in miembrosReglas)
            {
                // A new list for each rule keeps rules from sharing one method list.
                listaMetodos = new List<string>();
                var regla = new ReglaEspecifica();
                regla.NombreClase = item.Attribute("Clase").Value;
                var cadenaMetodo = item.Attribute("Metodo").Value;
                // The Metodo value is split on commas without trimming, so "Validar, Sumar" yields
                // "Validar" and " Sumar", and "A,,B" yields three entries including an empty one.
                foreach (var nombreMetodo in cadenaMetodo.Split(','))
                {
                    listaMetodos.Add(nombreMetodo);
                }
                regla.NombreMetodo = listaMetodos;
             
                // Codigo is optional. When it is absent, CodigoEjecucion is not assigned here.
                if (item.Element("Codigo") != null)
                {
                    var codificado = item.Element("Codigo").Value;
                    regla.CodigoEjecucion = Desencriptar(codificado);
                }
                
                table.ReglasEspecificas.Add(regla);
            }

            #endregion

            return table;
        }

        /// <summary>
        /// The path goes to Utilitarios.DescifradoAsimetricoXML, and its result is turned into an
        /// XDocument by Utilitarios.ToXDocument.
        /// </summary>
        public XDocument Cargar(string direccionArchivoXml)
        {
            var xmlSecure = Utilitarios.DescifradoAsimetricoXML(direccionArchivoXml);
            var document = Utilitarios.ToXDocument(xmlSecure);
            return document;
        }

        /// <summary>
        /// Returns every Items element at any depth. The sequence is lazy and is evaluated over the
        /// loaded document when enumerated.
        /// </summary>
        public IEnumerable<XElement> CargarParametricas(string direccionArchivoXml)
        {
            var xmlSecure = Utilitarios.DescifradoAsimetricoXML(direccionArchivoXml);
            var document = Utilitarios.ToXDocument(xmlSecure);
            var listaItemsFacturacion = document.Descendants("Items");
            return listaItemsFacturacion;
        }

        public List<string> ObtenerParametricaEspecificacionFactura(XDocument documentoXml)
        {
            // Collects the text of every "nombre" element anywhere in the document, in document
            // order.
            var listado = documentoXml.Descendants("nombre").Select(t=>t.Value);
            return listado.ToList();
        }



        /// <summary>
        /// Creates one DataColumn for each Columna, in list order, on a DataTable named after the
        /// Tabla. Column names come from Nombre, not NombreCampo.
        /// </summary>
        public DataTable Transformar(Tabla tabla)
        {
            var grid = new DataTable(tabla.Nombre);
            foreach (var item in tabla.Columnas)
            {
                var columna = new DataColumn();
                columna.AllowDBNull = item.PermitirNull;
                columna.AutoIncrement = item.AutoIncremento;
                columna.AutoIncrementSeed = item.AutoIncrementoInicio;
                columna.AutoIncrementStep = item.AutoIncrementoAdicion;
                columna.ColumnName = item.Nombre;
                columna.Caption = item.Titulo;
                var tipo = item.TipoDato;
                // The enum member name becomes a framework type name, for example String becomes
                // System.String.
                columna.DataType = Type.GetType("System." + tipo.ToString());
                // A default value is applied only to columns that do not auto-increment and only
                // when ValorPorDefecto is not empty.
                if (!item.AutoIncremento)
                {
                    if (item.ValorPorDefecto != string.Empty)
                    {
                        columna.DefaultValue = item.ValorPorDefecto;    
                    }
                }
                // MaxLength is set only for string columns. For example, MaximaLongitud 50 on a
                // String column limits values to 50 characters, while the same value on an Int32
                // column is ignored.
                if (columna.DataType == Type.GetType("System.String"))
                {
                    columna.MaxLength = item.MaximaLongitud;
                }
                // ReadOnly and Unique are set after DataType and DefaultValue.
                columna.ReadOnly = item.SoloLectura;
                columna.Unique = item.Unico;
                grid.Columns.Add(columna);
            }
            return grid;
        } 

        #endregion

        #region Desencriptação

        /// <summary>
        /// Passes the text to Compresion.DescomprimirCadena and returns its result. Parser uses it
        /// for the contents of each rule's Codigo element.
        /// </summary>
        public string Desencriptar(string cadenaEncriptada)
        {
            var compra = new Compresion();
            var cadena = compra.DescomprimirCadena(cadenaEncriptada);
            return cadena;
        }


        #endregion

        /// <summary>
        /// Método utilizado para obtener la parámetrica
        /// </summary>
        public List<string> ObtenerParametricaEspecificacion(XElement item)
        {
            // Same lookup as ObtenerParametricaEspecificacionFactura, but it searches only below
            // the given element.
            var parametricas = item.Descendants("nombre").Select(t => t.Value).ToList();
            return parametricas;
        }
    }
}
