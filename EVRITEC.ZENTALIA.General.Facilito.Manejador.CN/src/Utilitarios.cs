/*
 * Shared helpers for saving and opening form data. They cover decimal-separator swapping, XML
 * element encryption with a key derived by Rfc2898DeriveBytes, hand-built XML from a DataSet, zip
 * packaging of data and header entries, and small lookup tables. On the save side,
 * GetXML_FormatoGuardar swaps separators in numeric columns and GenerarArchivoDatosFormulario
 * escapes special characters and zips Datos.bin and Cabecera.bin. RecuperarArchivoDatos,
 * RecuperarArchivoCabecera and GetXML_FormatoAbrir read such data back and reverse the separators.
 * Encrypt and DescifradoAsimetricoXML must derive the IV and key in the same order for encrypted
 * files to round-trip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;

using System.Windows.Forms;
using Ionic.Zip;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.CP;
using System.Threading;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.CN
{
    public class Utilitarios
    {
        #region Propiedades

        #endregion Propiedades

        #region Metodos

        /// <summary>
        /// Swaps decimal and thousands separators by routing '.' through a temporary '#'. For
        /// example, "1.234,56" becomes "1#234,56", then "1#234.56", then "1,234.56". A '#' already
        /// in the input also ends up as ','.
        /// </summary>
        public static string ConvertirFormato(string cadenaOrigen)
        {
            StringBuilder formato = new StringBuilder(cadenaOrigen);
            try
            {
                formato = formato.Replace(".", "#");
                formato = formato.Replace(",", ".");
                formato = formato.Replace("#", ",");
                return formato.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of ConvertirFormato, routing ',' through '#': "1,234.56" becomes "1#234.56",
        /// then "1#234,56", then "1.234,56".
        /// </summary>
        public static string ConvertirFormatoAbrir(string cadenaOrigen)
        {
            StringBuilder formato = new StringBuilder(cadenaOrigen);
            try
            {
                formato = formato.Replace(",", "#");
                formato = formato.Replace(".", ",");
                formato = formato.Replace("#", ".");
                return formato.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }     

        /// <summary>
        /// Loads the file, derives the AES key and IV, and decrypts the first EncryptedData element
        /// in place. Errors in loading or decrypting are only written to the console. The caller
        /// therefore always gets a document: the decrypted one, the file as loaded if decryption
        /// failed, or an empty XmlDocument if loading failed.
        /// </summary>
        public static XmlDocument DescifradoAsimetricoXML(string rutaArchivoXml)
        {
            XmlDocument XMLDoc = new XmlDocument();
            // With a null resolver, external DTDs or entities referenced by the file are not
            // fetched during Load.
            XMLDoc.XmlResolver = null;
            try
            {
                // Set before Load so that whitespace in the file is kept as nodes in the document.
                XMLDoc.PreserveWhitespace = true;
                XMLDoc.Load(rutaArchivoXml);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            RijndaelManaged TDESkey = new RijndaelManaged();
            try
            {
                string key_str = "CLAVE_CIFRADO_PLACEHOLDER";
                byte[] salt = System.Text.Encoding.UTF8.GetBytes("SAL_CIFRADO_PLACEHOLDER");
                // Rfc2898DeriveBytes returns one continuous byte stream. The IV therefore takes
                // the first BlockSize/8 bytes (16 for the default 128-bit block), and the key
                // takes the next KeySize/8 bytes (32 for RijndaelManaged's default 256-bit key).
                // Encrypt takes them in the same order; swapping the two calls would produce
                // different values and decryption would fail.
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(key_str, salt);
                TDESkey.IV = pdb.GetBytes(TDESkey.BlockSize / 8);
                TDESkey.Key = pdb.GetBytes(TDESkey.KeySize / 8);
                TDESkey.Padding = PaddingMode.PKCS7;
                Decrypt(XMLDoc, TDESkey);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs even when Decrypt throws, so the algorithm's key material is released on
                // every path.
                TDESkey.Clear();
            }
            return XMLDoc;
        }

        /// <summary>
        /// Decrypts only the first EncryptedData element and replaces it with the decrypted
        /// content. The algorithm passed in is cleared at the end, so it cannot be reused for
        /// another call.
        /// </summary>
        public static void Decrypt(XmlDocument Doc, SymmetricAlgorithm Key)
        {
            if (Doc == null)
                throw new ArgumentNullException("Doc");
            if (Key == null)
                throw new ArgumentNullException("Alg");
            // When no element matches, the list indexer yields null and the XmlException below is
            // thrown.
            XmlElement encryptedElement = Doc.GetElementsByTagName("EncryptedData")[0] as XmlElement;
            if (encryptedElement == null)
            {
                throw new XmlException("The EncryptedData element was not found.");
            }
            EncryptedData edElement = new EncryptedData();
            edElement.LoadXml(encryptedElement);
            EncryptedXml exml = new EncryptedXml();
            byte[] rgbOutput = exml.DecryptData(edElement, Key);
            exml.ReplaceData(encryptedElement, rgbOutput);
            Key.Clear();
        }

        /// <summary>
        /// Encrypts the whole first element named ElementName, replacing it with an EncryptedData
        /// element. That element can be read back by DescifradoAsimetricoXML, which derives the
        /// same key and IV. Throws an XmlException when no element has that name.
        /// </summary>
        public static void Encrypt(XmlDocument Doc, string ElementName)
        {
            RijndaelManaged TDESkey = new RijndaelManaged();
            string key_str = "CLAVE_CIFRADO_PLACEHOLDER";
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("SAL_CIFRADO_PLACEHOLDER");
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(key_str, salt);
            TDESkey.IV = pdb.GetBytes(TDESkey.BlockSize / 8);
            TDESkey.Key = pdb.GetBytes(TDESkey.KeySize / 8);
            TDESkey.Padding = PaddingMode.PKCS7;

            if (Doc == null)
                throw new ArgumentNullException("Doc");
            if (ElementName == null)
                throw new ArgumentNullException("ElementToEncrypt");
            if (TDESkey == null)
                throw new ArgumentNullException("Alg");
            XmlElement elementToEncrypt = Doc.GetElementsByTagName(ElementName)[0] as XmlElement;
            if (elementToEncrypt == null)
            {
                throw new XmlException("The specified element was not found");
            }
            EncryptedXml eXml = new EncryptedXml();
            // The false argument encrypts the whole element, tags included, rather than only its
            // content.
            byte[] encryptedElement = eXml.EncryptData(elementToEncrypt, TDESkey, false);
            EncryptedData edElement = new EncryptedData();
            edElement.Type = EncryptedXml.XmlEncElementUrl;
            String encryptionMethod = null;
            if (TDESkey != null)
            {
                // The algorithm URI follows the key size; with RijndaelManaged's default 256-bit
                // key this selects the AES-256 URI.
                switch (TDESkey.KeySize)
                {
                    case 128:
                        encryptionMethod = EncryptedXml.XmlEncAES128Url;
                        break;
                    case 192:
                        encryptionMethod = EncryptedXml.XmlEncAES192Url;
                        break;
                    case 256:
                        encryptionMethod = EncryptedXml.XmlEncAES256Url;
                        break;
                }
            }
            else
            {
                throw new CryptographicException("The specified algorithm is not supported for XML Encryption.");
            }
            edElement.EncryptionMethod = new EncryptionMethod(encryptionMethod);
            edElement.CipherData.CipherValue = encryptedElement;
            // The false argument replaces the whole element, matching the element-level encryption
            // above.
            EncryptedXml.ReplaceElement(elementToEncrypt, edElement, false);
            TDESkey.Clear();
        }

        /// <summary>
        /// Reads the in-memory XmlDocument through an XmlNodeReader. MoveToContent skips nodes that
        /// precede the root element, so XDocument.Load starts at the root.
        /// </summary>
        public static XDocument ToXDocument(XmlDocument xmlDocument)
        {
            using (var nodeReader = new XmlNodeReader(xmlDocument))
            {
                nodeReader.MoveToContent();
                return XDocument.Load(nodeReader);
            }
        }

        /// <summary>
        /// Writes the DataSet as XML text by string concatenation: a root named after DataSetName,
        /// one element per row named after its table, and one child per column. Values of columns
        /// listed in listaColumnasNumericas pass through ConvertirFormato. For example, DataSet
        /// "D", table "T" and numeric column "Monto" holding "1.234,5" give
        /// "&lt;D&gt;&lt;T&gt;&lt;Monto&gt;1,234.5&lt;/Monto&gt;&lt;/T&gt;&lt;/D&gt;". Other values
        /// are written exactly as ToString returns them, and DBNull becomes an empty element.
        /// </summary>
        public static string GetXML_FormatoGuardar(DataSet dataSetGeneral, List<string> listaColumnasNumericas)
        {
            StringBuilder xml = new StringBuilder();
            xml.Append("<" + dataSetGeneral.DataSetName + ">");
            foreach (DataTable tabla in dataSetGeneral.Tables)
            {
                foreach (DataRow registro in tabla.Rows)
                {
                    xml.Append("<" + tabla.TableName + ">");
                    foreach (DataColumn columna in tabla.Columns)
                    {
                        if (listaColumnasNumericas.Count > 0 && listaColumnasNumericas.Contains(columna.ColumnName.ToString()))
                        {
                            xml.Append("<" + columna.ColumnName + ">" + ConvertirFormato(registro[columna].ToString()) + "</" + columna.ColumnName + ">");
                        }
                        else
                        {
                            xml.Append("<" + columna.ColumnName + ">" + registro[columna].ToString() + "</" + columna.ColumnName + ">");
                        }
                    }
                    xml.Append("</" + tabla.TableName + ">");
                }
            }
            xml.Append("</" + dataSetGeneral.DataSetName + ">");
            return xml.ToString();
        }

        /// <summary>
        /// Builds the same XML with ConvertirFormatoAbrir for numeric columns, escapes special
        /// characters, and reads the text into a new DataSet. ReadXml infers the schema from the
        /// text, so every column comes back as a string column, and a table with no rows does not
        /// appear.
        /// </summary>
        public static DataSet GetXML_FormatoAbrir(DataSet dataSetGeneral, List<string> listaColumnasNumericas)
        {
            StringBuilder xml = new StringBuilder();
            xml.Append("<" + dataSetGeneral.DataSetName + ">");
            foreach (DataTable tabla in dataSetGeneral.Tables)
            {
                foreach (DataRow registro in tabla.Rows)
                {
                    xml.Append("<" + tabla.TableName + ">");
                    foreach (DataColumn columna in tabla.Columns)
                    {
                        if (listaColumnasNumericas.Count > 0 && listaColumnasNumericas.Contains(columna.ColumnName.ToString()))
                        {
                            xml.Append("<" + columna.ColumnName + ">" + ConvertirFormatoAbrir(registro[columna].ToString()) + "</" + columna.ColumnName + ">");
                        }
                        else
                        {
                            xml.Append("<" + columna.ColumnName + ">" + registro[columna].ToString() + "</" + columna.ColumnName + ">");
                        }
                    }
                    xml.Append("</" + tabla.TableName + ">");
                }
            }
            xml.Append("</" + dataSetGeneral.DataSetName + ">");
            // ConvertirCaracteresEspeciales is a private instance method, so this static method
            // creates an instance to call it.
            Utilitarios manejador = new Utilitarios();
            DataSet conjuntoDatos = new DataSet();
            System.IO.MemoryStream stream;
            // Escaping turns '&', quotes and the listed accented letters into entities before
            // parsing, so a value such as "A&B" does not break the reader.
            byte[] data = System.Text.Encoding.UTF8.GetBytes(manejador.ConvertirCaracteresEspeciales(xml.ToString(), true));
            using (stream = new System.IO.MemoryStream(data))
            {
                var xmlReader = System.Xml.XmlReader.Create(stream);
                conjuntoDatos.ReadXml(xmlReader);
            } return conjuntoDatos;
        }

        /// <summary>
        /// Keys 1 to 12 line up with DateTime.Month.
        /// </summary>
        public Dictionary<int, string> ObtenerMeses()
        {
            Dictionary<int, string> meses = new Dictionary<int, string>
            {
                {1,"ENERO"},{2,"FEBRERO"},{3,"MARZO"},{4,"ABRIL"},
                {5,"MAYO"},{6,"JUNIO"},{7,"JULIO"},{8,"AGOSTO"},
                {9,"SEPTIEMBRE"},{10,"OCTUBRE"},{11,"NOVIEMBRE"},{12,"DICIEMBRE"}
            };
            return meses;
        }

        /// <summary>
        /// Keys start at 1 and values run from inicio to inicio+limite inclusive, giving limite+1
        /// entries. For example, inicio 5 and limite 2 give {1:"5", 2:"6", 3:"7"}. A negative
        /// limite yields an empty dictionary.
        /// </summary>
        public Dictionary<int, string> ObtenerGestiones(int inicio, int limite)
        {
            Dictionary<int, string> Gestiones = new Dictionary<int, string>();

            for (int anio = inicio; anio <= (limite + inicio); anio++)
            {
                Gestiones.Add(anio - inicio + 1, anio.ToString());
            }

            return Gestiones;
        }

        public Dictionary<int, string> ObtenerCiudades()
        {
            Dictionary<int, string> ciudades = new Dictionary<int, string>
            {   {1,"BENI"},{2,"CHUQUISACA"},{3,"COCHABAMBA"},{4,"LA PAZ"},{5,"ORURO"},
                {6,"PANDO"},{7,"POTOSI"},{8,"SANTA CRUZ"},{9,"TARIJA"},{10,"EXTRANJERO"}
            };

            return ciudades;
        }

        public Dictionary<string, string> ObtenerTipoDocumento()
        {
            Dictionary<string, string> tiposDocumento = new Dictionary<string, string>
            {   {"CI","CEDULA DE IDENTIDAD"},{"CE","CARNET DE EXTRANJERIA"}
            };
            return tiposDocumento;
        }

        /// <summary>
        /// Adds five untyped (string) columns to the table passed in and returns that same
        /// instance. Calling it twice on one table throws a DuplicateNameException.
        /// </summary>
        public DataTable IniciarTabla(DataTable tablaErrores)
        {
            tablaErrores.Columns.Add("Nro");
            tablaErrores.Columns.Add("Descripción");
            tablaErrores.Columns.Add("Fila");
            tablaErrores.Columns.Add("Columna");
            tablaErrores.Columns.Add("Tipo");
            return tablaErrores;
        }

        [Obsolete]
        public byte[] Comprimir(byte[] archivo)
        {
            MemoryStream ms2 = new MemoryStream();
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("Archivo.xml", archivo);
                zip.Save(ms2);
            }
            byte[] respuesta = ms2.ToArray();
            ms2.Close();
            ms2.Dispose();
            return respuesta;
        }

        public byte[] Comprimir(byte[] archivo, string nombreArchivoAComprimir)
        {
            MemoryStream ms2 = new MemoryStream();
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry(nombreArchivoAComprimir, archivo);
                zip.Save(ms2);
            }
            byte[] respuesta = ms2.ToArray();
            ms2.Close();
            ms2.Dispose();
            return respuesta;
        }

        /// <summary>
        /// Extracts only the first entry of the archive into memory; any other entries are ignored,
        /// and an archive with no entries makes zip[0] fail.
        /// </summary>
        public byte[] DesComprimir(byte[] archivo)
        {
            MemoryStream ms2 = new MemoryStream();
            using (MemoryStream ms = new MemoryStream(archivo))
            {
                using (ZipFile zip = Ionic.Zip.ZipFile.Read(ms))
                {
                    zip[0].Extract(ms2);
                }
            }
            byte[] respuesta = ms2.ToArray();
            ms2.Close();
            ms2.Dispose();
            return respuesta;
        }

        /// <summary>
        /// WriteXml without a mode writes the data only, without an inline schema.
        /// </summary>
        public byte[] DataSetToBytes(DataSet dataSet)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            dataSet.WriteXml(ms);
            byte[] respuesta = ms.ToArray();
            ms.Close();
            ms.Dispose();
            return respuesta;
        }

        public XDocument BytesToXDocument(byte[] archivo)
        {
            // This empty document is replaced by the one Load returns.
            XDocument respuesta = new XDocument();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(archivo))
            {
                XmlReader readerXml = XmlReader.Create(ms);
                respuesta = XDocument.Load(readerXml);
            }

            return respuesta;
        }

        /// <summary>
        /// Packs datosGrilla as Datos.bin, escaped with ConvertirCaracteresEspeciales, and cabecera
        /// as Cabecera.bin without escaping. Both are encoded as UTF-16 and zipped to path by
        /// UtilitariosCP.Comprimir. A failed write is retried: attempts run with contador from 1 to
        /// 6 and one second of sleep between them. That gives up to six attempts and five seconds
        /// of waiting before false is returned.
        /// </summary>
        public bool GenerarArchivoDatosFormulario(string cabecera, string datosGrilla, string path)
        {
            UtilitariosCP utilitariosLocales = new UtilitariosCP();
            Dictionary<string, byte[]> archivosAgregar = new Dictionary<string, byte[]>();

            // The escaping turns the listed accented letters into numeric entities, which is what
            // lets RecuperarArchivoDatos re-encode this text as ASCII without losing them.
            archivosAgregar.Add("Datos.bin", Encoding.Unicode.GetBytes(ConvertirCaracteresEspeciales(datosGrilla, true)));
            archivosAgregar.Add("Cabecera.bin", Encoding.Unicode.GetBytes((cabecera)));

            bool respuesta = false;
            int contador = 1;

            while (!respuesta)
            {
                respuesta = UtilitariosCP.Comprimir(archivosAgregar, path);

                if (contador > 5 || respuesta)//es mayor que 5 o finalizo la insercion
                {
                    break;
                }
                Thread.Sleep(1000);
                contador++;
            }
            return respuesta;
        }

        /// <summary>
        /// Reads Datos.bin from the archive, decodes it from UTF-16 and returns ASCII bytes; any
        /// non-ASCII character left unescaped becomes '?'. Only the output dictionary is used, so a
        /// missing Datos.bin entry makes the lookup throw a KeyNotFoundException.
        /// </summary>
        public byte[] RecuperarArchivoDatos(string archivo)
        {
            Dictionary<string, byte[]> archivosRecuperados = new Dictionary<string, byte[]>();

            bool respuesta = UtilitariosCP.Descomprimir(archivo, out archivosRecuperados);

            string datosXml = Encoding.Unicode.GetString(archivosRecuperados["Datos.bin"]);
            byte[] datos = Encoding.ASCII.GetBytes(datosXml);

            return datos;
        }

        /// <summary>
        /// With opcion true, each listed character is replaced by its entity; with opcion false,
        /// entities are turned back into characters. '&amp;' is added first, so when entries are
        /// enumerated in insertion order, the ampersands inside entities produced by later entries
        /// are not escaped again. For example, "ñ&amp;" becomes "ñ&amp;amp;" and then
        /// "&amp;#241;&amp;amp;".
        /// </summary>
        private string ConvertirCaracteresEspeciales(string stringXml, bool opcion)
        {
            Dictionary<string, string> caracteresOriginales = new Dictionary<string, string>();
            caracteresOriginales.Add("&", "&amp;");
            caracteresOriginales.Add("á", "&#225;"); caracteresOriginales.Add("é", "&#233;"); caracteresOriginales.Add("í", "&#237;"); caracteresOriginales.Add("ó", "&#243;"); caracteresOriginales.Add("ú", "&#250;"); caracteresOriginales.Add("Á", "&#193;"); caracteresOriginales.Add("É", "&#201;"); caracteresOriginales.Add("Í", "&#205;"); caracteresOriginales.Add("Ó", "&#211;"); caracteresOriginales.Add("Ú", "&#218;"); caracteresOriginales.Add("ñ", "&#241;"); caracteresOriginales.Add("Ñ", "&#209;"); caracteresOriginales.Add("ä", "&#228;"); caracteresOriginales.Add("ë", "&#235;"); caracteresOriginales.Add("ï", "&#239;"); caracteresOriginales.Add("ö", "&#246;"); caracteresOriginales.Add("ü", "&#252;");
            caracteresOriginales.Add("Ä", "&#196;"); caracteresOriginales.Add("Ë", "&#203;"); caracteresOriginales.Add("Ï", "&#207;"); caracteresOriginales.Add("Ö", "&#214;"); caracteresOriginales.Add("Ü", "&#220;"); caracteresOriginales.Add("°", "&#186;");
            caracteresOriginales.Add("\"", "&quot;"); caracteresOriginales.Add("\'", "&apos;");
            string stringFinal = string.Empty;
            if (opcion)
            {
                foreach (KeyValuePair<string, string> item in caracteresOriginales)
                {
                    // Each pass feeds the previous result into the next Replace, so the
                    // substitutions accumulate across all entries.
                    stringFinal = stringXml.Replace(item.Key, item.Value);
                    stringXml = stringFinal;
                }
            }
            else
            {
                foreach (KeyValuePair<string, string> item in caracteresOriginales)
                {
                    stringFinal = stringXml.Replace(item.Value, item.Key);
                    stringXml = stringFinal;
                }
            }
            return stringXml;
        }

        /// <summary>
        /// Returns the Cabecera.bin entry decoded from UTF-16 as text; a missing entry makes the
        /// lookup throw a KeyNotFoundException.
        /// </summary>
        public string RecuperarArchivoCabecera(string archivo)
        {
            Dictionary<string, byte[]> archivosRecuperados = new Dictionary<string, byte[]>();

            bool respuesta = UtilitariosCP.Descomprimir(archivo, out archivosRecuperados);

            string cabeceraXml = Encoding.Unicode.GetString(archivosRecuperados["Cabecera.bin"]);

            return cabeceraXml;
        }

        /// <summary>
        /// Returns the Estado stored in the file's header. A missing file, or any exception while
        /// reading or mapping, gives default(EstadoFormulario), the enum's zero value, so callers
        /// cannot tell a failure from a stored zero state.
        /// </summary>
        public EstadoFormulario RecuperarEstado(string nombreArchivo)
        {
            try
            {
                if (File.Exists(nombreArchivo))
                {
                    Utilitarios manejador = new Utilitarios();
                    UtilitariosCP utilitariosLocales = new UtilitariosCP();
                    string cabecera = manejador.RecuperarArchivoCabecera(nombreArchivo);
                    CabeceraFormulario cabeceraFormulario = utilitariosLocales.MapearXmlToObject<CabeceraFormulario>(cabecera);
                    return cabeceraFormulario.Estado;
                }
                else
                {
                    return default(EstadoFormulario);
                }
            }
            catch (Exception)
            {
                return default(EstadoFormulario);
            }
        }

        /// <summary>
        /// Reads the same header as RecuperarEstado but without a try block, so any read or mapping
        /// error reaches the caller.
        /// </summary>
        public string ObtenerDocumentoXmlVersionCabecera(string path)
        {
            Utilitarios manejadorDatos = new Utilitarios();
            string cabecera = manejadorDatos.RecuperarArchivoCabecera(path);
            UtilitariosCP utilitariosLocales = new UtilitariosCP();
            CabeceraFormulario cabeceraFormulario = utilitariosLocales.MapearXmlToObject<CabeceraFormulario>(cabecera);
            return cabeceraFormulario.VersionLibreria;
        }

        public DateTime ObtenerPrimerDiaMes(DateTime d)
        {
            return new DateTime(d.Year, d.Month, 1);
        }

        public DateTime ObtenerUltimoDiaMes(DateTime d)
        {
            // Takes the first day of the next month and subtracts one day, so month length and
            // leap years come from DateTime; the time of day is dropped.
            return new DateTime(d.Year, d.Month, 1).AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// Returns true only when the file existed and Delete succeeded. It returns false when the
        /// file is absent or when the delete throws.
        /// </summary>
        public bool EliminarArchivo(string archivo)
        {
            try
            {
                if (File.Exists(archivo))
                {
                    FileInfo archivoBorrar = new FileInfo(archivo);
                    archivoBorrar.Delete();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Looks the user up twice, casting the result once to Contribuyente and once to
        /// Dependiente; a Contribuyente's description takes precedence. If the lookup returns
        /// neither type, dependiente is null and reading its description throws a
        /// NullReferenceException.
        /// </summary>
        public string ObtenerDescripcionUsuario(string nitUsuarioLogueado)
        {
            OperacionesUsuario operacionesUsuario = new OperacionesUsuario();
            OperacionesFormulario archivosFormulario = new OperacionesFormulario();
            string nombres = string.Empty;

            Contribuyente contribuyente = operacionesUsuario.ObtenerContribuyente(nitUsuarioLogueado) as Contribuyente;
            Dependiente dependiente = operacionesUsuario.ObtenerContribuyente(nitUsuarioLogueado) as Dependiente;
            if (contribuyente == null)
            {
                nombres = dependiente.DescripcionContribuyente;
            }
            else
            {
                nombres = contribuyente.DescripcionContribuyente;
            }

            return nombres;
        }

        #endregion Metodos
    }
}
