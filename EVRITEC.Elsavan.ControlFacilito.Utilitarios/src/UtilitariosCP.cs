/*
 * Groups the application's file helpers: XML serialization of objects to and from files, AES
 * encryption of strings and files, zip compression through Ionic.Zip, and plain file, folder and
 * connectivity operations. Every path argument goes through Ruta first, so callers may write paths
 * with '\' on any platform. Encrypted data is laid out as the random IV followed by the
 * ciphertext. Cifrar produces that layout and Descifrar reads it back, both keyed from
 * VariablesGlobales.CadenaMagica through CrearCifrador. Most methods that write report failure by
 * returning false instead of throwing, while the XML readers and the in-memory Descomprimir let
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using EVRITEC.Elsavan.ControlFacilito.EN;
using Ionic.Zip;

namespace EVRITEC.Elsavan.ControlFacilito.Utilitarios
{
    /// <summary>
    /// Utilitarios de archivos, xml, cifrado y compresion del aplicativo. Los archivos cifrados
    /// llevan el vector de inicio y luego el contenido cifrado con AES, cuya llave se obtiene de la
    /// CadenaMagica.
    /// </summary>
    public class UtilitariosCP
    {
        #region Xml
        /// <summary>Recupera un objeto desde un archivo xml</summary>
        public T RecuperarXmlToObjeto<T>(string archivo)
        {
            // Any read or deserialization error propagates to the caller; unlike the Persistir
            // methods there is no false or default result.
            using (StreamReader lector = new StreamReader(Ruta(archivo)))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(lector);
            }
        }
        /// <summary>Recupera un objeto desde un archivo xml cifrado</summary>
        public T RecuperarXmlCrifradoToObjeto<T>(string archivo)
        {
            // Reads the whole file, lets Descifrar take the leading IV, decodes the rest as UTF-8
            // and deserializes it. It can only read data encrypted with the same key and
            // IV-plus-ciphertext layout, such as files written by PersistirObjetoToXmlCifrado.
            return MapearXmlToObject<T>(Encoding.UTF8.GetString(Descifrar(File.ReadAllBytes(Ruta(archivo)))));
        }
        /// <summary>Convierte una cadena xml en objeto</summary>
        public T MapearXmlToObject<T>(string xml)
        {
            using (StringReader lector = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(lector);
            }
        }
        /// <summary>Guarda un objeto como archivo xml</summary>
        public bool PersistirObjetoToXml<T>(T objeto, string directorio, string archivo)
        {
            try
            {
                // Creates the folder and any missing parents before writing; an existing folder is
                // not an error. Any failure, including a serialization error, is caught and
                // reported as false.
                Directory.CreateDirectory(Ruta(directorio));
                using (StreamWriter escritor = new StreamWriter(Path.Combine(Ruta(directorio), archivo)))
                {
                    new XmlSerializer(typeof(T)).Serialize(escritor, objeto);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>Guarda un objeto como archivo xml cifrado</summary>
        public bool PersistirObjetoToXmlCifrado<T>(T objeto, string directorio, string archivo)
        {
            try
            {
                // Serializes in memory first, so a serialization error returns false before any
                // file is created or overwritten.
                StringWriter escritor = new StringWriter();
                new XmlSerializer(typeof(T)).Serialize(escritor, objeto);
                Directory.CreateDirectory(Ruta(directorio));
                // The UTF-8 bytes are encrypted as a whole and written in one call, so the stored
                // file holds the IV plus ciphertext, never plain XML.
                File.WriteAllBytes(Path.Combine(Ruta(directorio), archivo), Cifrar(Encoding.UTF8.GetBytes(escritor.ToString())));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>Recupera el xml del archivo de actualizacion (entrada nit.bin en UTF-16)</summary>
        public string RecuperarArchivoDatos(string archivo, string nit)
        {
            Dictionary<string, byte[]> archivos;
            // Unzips every non-directory entry into memory, then picks the entry named nit +
            // ".bin". For nit "123" the key is "123.bin", which only matches an entry at the zip
            // root; a missing entry throws KeyNotFoundException.
            Descomprimir(archivo, out archivos);
            // Encoding.Unicode decodes the entry bytes as UTF-16 little-endian.
            return Encoding.Unicode.GetString(archivos[nit + ".bin"]);
        }
        #endregion

        #region Cifrado
        /// <summary>Cifra una cadena, el resultado va en base64</summary>
        public string EncriptarCadena(string cadena)
        {
            // Null or empty input gives an empty string instead of ciphertext, and
            // DesencriptarCadena mirrors this, so empty values round-trip. Each call picks a new
            // random IV, so encrypting the same text twice yields different Base64 strings.
            return string.IsNullOrEmpty(cadena) ? string.Empty : Convert.ToBase64String(Cifrar(Encoding.UTF8.GetBytes(cadena)));
        }
        /// <summary>Descifra una cadena cifrada con EncriptarCadena</summary>
        public string DesencriptarCadena(string cadena)
        {
            // Input must be Base64 text produced by EncriptarCadena; malformed Base64 makes
            // Convert.FromBase64String throw FormatException.
            return string.IsNullOrEmpty(cadena) ? string.Empty : Encoding.UTF8.GetString(Descifrar(Convert.FromBase64String(cadena)));
        }
        /// <summary>Obtiene el hash md5 en hexadecimal de una cadena</summary>
        public static string ObtenerHash(MD5 md5Hash, string cadena)
        {
            byte[] datos = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(cadena));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < datos.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, so the 16-byte MD5 digest always
                // yields a 32-character string. The caller supplies and owns the MD5 instance.
                sBuilder.Append(datos[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
        private static Aes CrearCifrador()
        {
            Aes aes = Aes.Create();
            // The key is the SHA-256 of CadenaMagica in UTF-8, which is 32 bytes and therefore a
            // 256-bit key. Mode and padding stay at the platform defaults, so Cifrar and Descifrar
            // agree because both build their cipher here.
            aes.Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(VariablesGlobales.CadenaMagica));
            return aes;
        }
        private static byte[] Cifrar(byte[] datos)
        {
            using (Aes aes = CrearCifrador())
            {
                // A fresh random IV is used on every call and stored in front of the ciphertext,
                // because Descifrar needs it. For example, 5 plaintext bytes pad to one 16-byte
                // block, so the result is 16 IV bytes plus 16 bytes, 32 in all.
                aes.GenerateIV();
                byte[] cifrado = aes.CreateEncryptor().TransformFinalBlock(datos, 0, datos.Length);
                byte[] resultado = new byte[aes.IV.Length + cifrado.Length];
                aes.IV.CopyTo(resultado, 0);
                cifrado.CopyTo(resultado, aes.IV.Length);
                return resultado;
            }
        }
        private static byte[] Descifrar(byte[] datos)
        {
            using (Aes aes = CrearCifrador())
            {
                // BlockSize is in bits (128 for AES), so the IV is the first 16 bytes and the
                // ciphertext starts at offset 16. Input shorter than 16 bytes makes Array.Copy
                // throw.
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(datos, iv, iv.Length);
                aes.IV = iv;
                return aes.CreateDecryptor().TransformFinalBlock(datos, iv.Length, datos.Length - iv.Length);
            }
        }
        #endregion

        #region Compresion
        /// <summary>Comprime las carpetas en destino.zip, cada una bajo su nombre</summary>
        public static bool Comprimir(string[] carpetas, string destino, string password)
        {
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    // The password is set before any folder is added so that it applies to the
                    // entries added afterwards.
                    zip.Password = password;
                    foreach (string carpeta in carpetas)
                    {
                        zip.AddDirectory(Ruta(carpeta), Path.GetFileName(Ruta(carpeta).TrimEnd(Path.DirectorySeparatorChar)));
                    }
                    // ".zip" is appended here, so destino is given without an extension; the other
                    // Comprimir overload takes the full file name.
                    zip.Save(Ruta(destino) + ".zip");
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>Comprime los archivos en memoria en el archivo indicado</summary>
        public static bool Comprimir(Dictionary<string, byte[]> archivos, string archivo)
        {
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    foreach (KeyValuePair<string, byte[]> entrada in archivos)
                    {
                        // Dictionary keys become entry names as given. No password is set, so
                        // these entries are not encrypted.
                        zip.AddEntry(entrada.Key, entrada.Value);
                    }
                    zip.Save(Ruta(archivo));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>Descomprime el archivo en la carpeta destino con el password indicado</summary>
        public static bool Descomprimir(string archivo, string destino, string password, bool sobrescribir)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(Ruta(archivo)))
                {
                    foreach (ZipEntry entrada in zip)
                    {
                        // Entries are extracted one by one. With sobrescribir false, an existing
                        // file makes extraction throw and the method returns false, while entries
                        // already extracted stay on disk.
                        entrada.ExtractWithPassword(Ruta(destino), sobrescribir ? ExtractExistingFileAction.OverwriteSilently : ExtractExistingFileAction.Throw, password);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>Descomprime en memoria los archivos del zip</summary>
        public static bool Descomprimir(string archivo, out Dictionary<string, byte[]> archivos)
        {
            // Unlike the other zip helpers this one catches nothing, so it either returns true or
            // throws. The out dictionary is assigned first, as the language requires.
            archivos = new Dictionary<string, byte[]>();
            using (ZipFile zip = ZipFile.Read(Ruta(archivo)))
            {
                foreach (ZipEntry entrada in zip)
                {
                    if (entrada.IsDirectory) continue;
                    MemoryStream memoria = new MemoryStream();
                    entrada.Extract(memoria);
                    // Keys are the zip entry names, with '/' separators for subfolders; a repeated
                    // name keeps the last entry.
                    archivos[entrada.FileName] = memoria.ToArray();
                }
            }
            return true;
        }
        /// <summary>Obtiene el identificador del usuario (la carpeta raiz) de un backup</summary>
        public static string ObtenerIdentificadorDesdeBackup(string archivo, string password)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(Ruta(archivo)))
                {
                    foreach (ZipEntry entrada in zip)
                    {
                        if (entrada.IsDirectory) continue;
                        // Extracting the first file to Stream.Null discards the data and only
                        // shows that it can be read with this password. Any exception is swallowed
                        // and an empty string is returned, as it is for an archive holding only
                        // folders.
                        entrada.ExtractWithPassword(Stream.Null, password);
                        // The identifier is the first path segment of that entry, so
                        // "12345/datos/a.xml" gives "12345". A file at the zip root gives its own
                        // file name.
                        return entrada.FileName.Split('/')[0];
                    }
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }
        #endregion

        #region Archivos
        /// <summary>Copia el archivo a la carpeta destino</summary>
        public static bool CopiarArchivo(string archivo, string carpeta, out string destino)
        {
            // destino is set before the copy, so the caller gets the intended path even when the
            // copy fails. An existing file of the same name is overwritten.
            destino = Path.Combine(Ruta(carpeta), Path.GetFileName(Ruta(archivo)));
            try
            {
                File.Copy(Ruta(archivo), destino, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>Elimina un archivo</summary>
        public static void EliminarArchivo(string archivo)
        {
            // Errors other than a missing file propagate to the caller, since there is no try
            // here.
            File.Delete(Ruta(archivo));
        }
        /// <summary>Elimina el archivo de datos de los formularios</summary>
        public void EliminarArchivoFormulario(string archivo)
        {
            EliminarArchivo(archivo);
        }
        /// <summary>Borra una carpeta con su contenido o un archivo</summary>
        public void BorrarArchivo(string ruta)
        {
            // A directory is deleted recursively; if the path is neither a directory nor a file,
            // nothing happens.
            if (Directory.Exists(Ruta(ruta)))
            {
                Directory.Delete(Ruta(ruta), true);
            }
            else if (File.Exists(Ruta(ruta)))
            {
                File.Delete(Ruta(ruta));
            }
        }
        /// <summary>Crea la carpeta y retorna su ruta</summary>
        public string CrearDirectorio(string ruta)
        {
            // Missing parent folders are created too, and an existing folder is not an error; the
            // returned path is absolute.
            return Directory.CreateDirectory(Ruta(ruta)).FullName;
        }
        /// <summary>Guarda los bytes en el archivo</summary>
        public bool GuardarArchivos(byte[] datos, string archivo)
        {
            try
            {
                // Overwrites any existing file; any failure returns false.
                File.WriteAllBytes(Ruta(archivo), datos);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>Copia el archivo de actualizacion elegido a la carpeta del usuario como nit_ArchivoActualizacion.zip</summary>
        public bool CrearArchivoActualizacion(string carpeta, string archivo, string nit)
        {
            try
            {
                // The destination is nit + "_" + NombeArchivoActualización inside carpeta, and an
                // existing copy is overwritten. If carpeta does not exist the copy fails and false
                // is returned.
                File.Copy(Ruta(archivo), Path.Combine(Ruta(carpeta), nit + "_" + VariablesGlobales.NombeArchivoActualización), true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>Verifica si el servidor del aplicativo responde</summary>
        public bool VerificarConexion()
        {
            try
            {
                HttpWebRequest solicitud = (HttpWebRequest)WebRequest.Create(VariablesGlobales.RutaServicio);
                // The timeout is 5000 milliseconds.
                solicitud.Timeout = 5000;
                solicitud.GetResponse().Close();
                return true;
            }
            catch (WebException e)
            {
                // A WebException that carries a Response means the server answered, even with an
                // HTTP error status, so it counts as reachable. Timeouts, name-resolution failures
                // and refused connections carry no Response and return false.
                return e.Response != null;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>Las rutas del aplicativo usan '\'; se llevan al separador del sistema</summary>
        public static string Ruta(string ruta)
        {
            // On Windows this changes nothing; elsewhere "datos\a.xml" becomes "datos/a.xml". A
            // null path throws NullReferenceException.
            return ruta.Replace('\\', Path.DirectorySeparatorChar);
        }
        #endregion
    }
}
