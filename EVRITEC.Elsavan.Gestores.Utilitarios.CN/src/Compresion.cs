using ICSharpCode.SharpZipLib.Zip;
using EVRITEC.Elsavan.Core.Comun;
using Enumeradores = EVRITEC.Elsavan.Core.Comun.Enumeradores;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;

namespace EVRITEC.Elsavan.Gestores.Utilitarios.CN
{
    /// <summary>
    /// Zip and GZip helpers. Every failure is logged through GalileoClaseBase and thrown again
    /// wrapped in a plain Exception.
    /// </summary>
    public class Compresion
    {
        /// <summary>
        /// Metodo encargado de comprimir los archivos recibidos
        /// </summary>
        /// <param name="listaDirectoriosArchivos">Lista de directorios a comprimir</param>
        /// <param name="directorioDestino">Directorio destino al comprimir</param>
        /// <returns>Retorna true en caso de que la compresion se efectuo correctamente</returns>
        public bool ComprimirArchivos(List<string> listaDirectoriosArchivos, string directorioDestino)
        {
            #region // Validacion Final de Metodos y Entradas

            // A null list throws NullReferenceException before this check.
            if (listaDirectoriosArchivos.Count < 1)
            {
                throw new Exception("No hay archivos para comprimir.");
            }
            if (directorioDestino == String.Empty)
            {
                // With no destination given, the zip is written next to the first file.
                directorioDestino = System.IO.Path.GetDirectoryName(listaDirectoriosArchivos[0]);
            }

            string[] rutaArchivosDestino = directorioDestino.Split('\\');
            // The zip is named after the last folder of the destination, so "C:\x\Envio" gives
            // "C:\x\Envio\Envio.zip". A trailing backslash gives an empty name, ".zip".
            string directorioArchivoComprimido = rutaArchivosDestino[rutaArchivosDestino.Length - 1];
            System.IO.FileInfo archivoDestino = new System.IO.FileInfo(directorioDestino + @"\" + directorioArchivoComprimido + ".zip");
            // Checked before any copying, so an existing zip is never overwritten.
            if (archivoDestino.Exists)
            {
                throw new Exception("Ya existe un archivo comprimido .zip llamado : " + directorioArchivoComprimido + ". Defina otro directorio.");
            }

            // Crea el directorio Temporal de Compresion
            if (!System.IO.Directory.Exists(directorioDestino + @"\ArchivoTemporalCompresion\"))
            {
                System.IO.Directory.CreateDirectory(directorioDestino + @"\ArchivoTemporalCompresion\");
            }
            //Directorio del archivo temporal
            string directorioTemporal = directorioDestino + @"\ArchivoTemporalCompresion\";

            // Files that do not exist are skipped silently; a second file with the same name
            // cannot be copied to the temporary folder, so the compression fails.
            for (int i = 0; i < listaDirectoriosArchivos.Count; i++)
            {
                string directorioArchivoOrigen = listaDirectoriosArchivos[i];

                System.IO.FileInfo archivoOrigen = new System.IO.FileInfo(directorioArchivoOrigen);
                if (archivoOrigen.Exists)
                {
                    try
                    {
                        archivoOrigen.CopyTo(directorioTemporal + archivoOrigen.Name, false);
                    }
                    catch
                    {
                        // Removes the temporary folder so a retry does not pick up files copied
                        // earlier.
                        System.IO.Directory.Delete(directorioTemporal, true);
                        throw new Exception("Error de archivo: No se pueden copiar archivos a la carpeta temporal.");
                    }
                }
            }
            #endregion

            // Depuracion de Metodos Utilizando la libreria ICSharpCode.SharpZipLib
            ZipOutputStream outPutStream = null; //Crea recursos Stream que comprimen en formato Zip
            FileStream inputStream = null; //Streams de de entrada utilizado para comprimir los archivos almacenados en el Temporal

            try
            {
                // Everything in the temporary folder is zipped, including files left there by an
                // earlier failed run.
                String[] filenames = System.IO.Directory.GetFiles(directorioTemporal);

                // 'using' statements guarantee the stream is
                // closed properly, also when an exception occurs.
                using (outPutStream = new ZipOutputStream(File.Create(directorioDestino + @"\" + directorioArchivoComprimido + ".zip")))
                {
                    // Nivel de compresion del archivo Zip
                    outPutStream.SetLevel(9);
                    // Depuracion de Metodos Utilizando la libreria ICSharpCode.SharpZipLib Parte II
                    byte[] buffer = new byte[4096];
                    foreach (string file in filenames)
                    {
                        // Using GetFileName makes the resulting
                        // entry path not absolute.
                        string EntryFileName = Path.GetFileName(file);
                        // Creates a zip entry
                        ZipEntry entry = new ZipEntry(EntryFileName);
                        // Fecha de la entrada
                        entry.DateTime = DateTime.Now;
                        // Puts a new entry in the Zip
                        outPutStream.PutNextEntry(entry);
                        // inputStream stays set after this using block, so the finally block
                        // closes an already disposed stream, which is harmless for FileStream.
                        using (inputStream = File.OpenRead(file))
                        {
                            // Using a fixed size buffer here makes no
                            // noticeable difference for output
                            // but keeps a lid on memory usage.
                            int sizeStream;
                            do
                            {
                                sizeStream = inputStream.Read(buffer, 0, buffer.Length);
                                // The last pass writes 0 bytes, which does nothing.
                                outPutStream.Write(buffer, 0, sizeStream);
                            } while (sizeStream > 0);
                        }
                    }
                }
                // Only reached if the zip was written. On failure the temporary folder and any
                // partial zip are left behind.
                Directory.Delete(directorioDestino + @"\ArchivoTemporalCompresion\", true);
                return true;
            }
            catch (Exception e)
            {
                GalileoClaseBase.ManejarExcepcion(MethodInfo.GetCurrentMethod().DeclaringType, MethodInfo.GetCurrentMethod(), Enumeradores.Capa.Gestor, e);
                throw new Exception("Error en la operacion de compresion: " + e);
            }
            finally //Se libera los recursos 
            {
                if (outPutStream != null)
                {
                    // Runs after the using block has already disposed the stream.
                    outPutStream.Finish();
                    outPutStream.Close();
                }

                if (inputStream != null)
                {
                    inputStream.Close();
                }
            }
        }

        /// <summary>
        /// Metodo encargado de descomprimir los archivos recibidos
        /// </summary>
        /// <param name="directorioArchivoComprimido">Directorio del archivo a descomprimir</param>
        /// <param name="directorioDestino">Directorio destino al descomprimir</param>
        /// <returns>Retorna true en caso de que la descompresion se efectuo correctamente</returns>
        public bool DescomprimirArchivo(string directorioArchivoComprimido, string directorioDestino)
        {
            ZipInputStream zipInputStream = null; //Crea recursos Stream que descomprimen en formato Zip
            FileStream inputStream = null; //Stream de salida utilizado para escribir los archivos descomprimidos
            try
            {

                if (File.Exists(directorioArchivoComprimido))
                {
                    // With no destination given, files are extracted next to the zip.
                    string directorioActual = (directorioDestino == string.Empty) ? Path.GetDirectoryName(directorioArchivoComprimido) : directorioDestino;
                    using (zipInputStream = new ZipInputStream(File.OpenRead(directorioArchivoComprimido)))
                    {
                        ZipEntry theEntry;
                        while ((theEntry = zipInputStream.GetNextEntry()) != null)
                        {
                            // Extraccion del archivo
                            if (theEntry.IsFile)
                            {
                                if (theEntry.Name != String.Empty)
                                {
                                    // Throws if the entry name resolves outside the destination
                                    // folder, e.g. "..\x.txt".
                                    string directorioNombreArchivoDestino = RutaEntrada(directorioActual, theEntry.Name);
                                    //Validacion de que no exista el archivo a copiar
                                    var addExisteArchivo = File.Exists(directorioNombreArchivoDestino);
                                    // An existing file stops extraction partway; files already
                                    // extracted stay on disk.
                                    if (addExisteArchivo)
                                    {
                                        throw new Exception("Ya existe un archivo comprimido llamado : " + directorioNombreArchivoDestino + ".");
                                    }
                                    if (!Directory.Exists(Path.GetDirectoryName(directorioNombreArchivoDestino)))
                                    {
                                        // Creates the folder that will hold the extracted file.
                                        Directory.CreateDirectory(Path.GetDirectoryName(directorioNombreArchivoDestino));
                                    }
                                    // Escritura del archivo descomprimido
                                    using (inputStream = File.Create(directorioNombreArchivoDestino))
                                    {
                                        // Depuracion de Metodos Utilizando la libreria ICSharpCode.SharpZipLib
                                        int i = 0;
                                        int z = 2048;
                                        byte[] buffer = new byte[z];
                                        // Copies in 2048-byte chunks until Read returns 0, the end
                                        // of the current entry.
                                        while (i == 0)
                                        {
                                            int count = zipInputStream.Read(buffer, 0, buffer.Length);
                                            if (count > 0)
                                                inputStream.Write(buffer, 0, count);
                                            else
                                                i++;
                                        }
                                    }
                                }
                            }
                            else if (theEntry.IsDirectory)
                            {
                                string directorioDeEntrada = RutaEntrada(directorioActual, theEntry.Name);

                                if (!Directory.Exists(directorioDeEntrada))
                                {
                                    // Creates empty directories stored in the zip. Folders of
                                    // files are created when each file is extracted.
                                    Directory.CreateDirectory(directorioDeEntrada);
                                }
                            }
                        }
                    }
                }
                else
                {
                    throw new Exception("No existe el archivo " + directorioArchivoComprimido + ".");
                }
            }
            catch (Exception e)
            {
                GalileoClaseBase.ManejarExcepcion(MethodInfo.GetCurrentMethod().DeclaringType, MethodInfo.GetCurrentMethod(), Enumeradores.Capa.Gestor, e);
                throw new Exception("Error en la operacion de descompresion: " + e);
            }
            finally
            {
                //Se libera los recursos 
                if (zipInputStream != null)
                {
                    zipInputStream.Close();
                }
                if (inputStream != null)
                {
                    inputStream.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Obtiene la ruta de una entrada del archivo comprimido dentro del directorio destino
        /// </summary>
        /// <param name="directorioBase">Directorio destino</param>
        /// <param name="nombreEntrada">Nombre de la entrada</param>
        /// <returns>Ruta de la entrada</returns>
        private static string RutaEntrada(string directorioBase, string nombreEntrada)
        {
            // Returns the unnormalized path, but only after its full form is checked.
            string ruta = directorioBase + @"\" + nombreEntrada;
            // The trailing separator keeps "C:\dest" from matching a sibling folder such as
            // "C:\dest2".
            string rutaBase = Path.GetFullPath(directorioBase + @"\");
            string rutaCompleta = Path.GetFullPath(ruta);
            // Ignoring case matches how Windows compares paths.
            if (!rutaCompleta.StartsWith(rutaBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("La entrada " + nombreEntrada + " queda fuera del directorio destino.");
            }
            return ruta;
        }

        /// <summary>
        /// Metodo encargado de comprimir el array de bytes recibido
        /// </summary>
        /// <param name="arrayBytes">Array de bytes a comprimir</param>
        /// <returns>Retorna un array de bytes comprimido</returns>
        public byte[] ComprimirArrayBytes(byte[] arrayBytes)
        {
            MemoryStream memoryStream = null;
            GZipStream compress = null;
            try
            {
                memoryStream = new MemoryStream();
                // leaveOpen is true so memoryStream can still be read after the GZip stream is
                // closed.
                compress = new GZipStream(memoryStream, CompressionMode.Compress, true);
                compress.Write(arrayBytes, 0, arrayBytes.Length);

            }
            catch (Exception e)
            {
                GalileoClaseBase.ManejarExcepcion(MethodInfo.GetCurrentMethod().DeclaringType, MethodInfo.GetCurrentMethod(), Enumeradores.Capa.Gestor, e);
                throw new Exception("Error en la compresion: " + e);
            }
            finally
            {
                if (compress != null)
                {
                    // Closing the GZip stream writes the final block; reading the bytes before
                    // this would give a truncated result.
                    compress.Close();
                }
                if (memoryStream != null)
                {
                    memoryStream.Close();
                }
            }
            // MemoryStream.ToArray still works after Close. This line throws
            // NullReferenceException only if the MemoryStream was never created.
            return memoryStream.ToArray();
        }

        /// <summary>
        /// Metodo encargado de descomprimir el array de bytes recibido
        /// </summary>
        /// <param name="arrayBytesComprimido">Array de bytes comprimido</param>
        /// <returns>Retorna un array de bytes descomprimido</returns>
        public byte[] DescomprimirArrayBytes(byte[] arrayBytesComprimido)
        {
            MemoryStream memoryStream = null;
            GZipStream decompress = null;
            MemoryStream memoryResult = null;
            try
            {
                memoryStream = new MemoryStream();
                decompress = new GZipStream(memoryStream, CompressionMode.Decompress, true);
                memoryResult = new MemoryStream();
                // Input is raw gzip with no length prefix; the output of ComprimirCadena cannot be
                // read here.
                memoryStream.Write(arrayBytesComprimido, 0, arrayBytesComprimido.Length);
                memoryStream.Position = 0;
                //--- Transfering the uncompressed archive to the resultant MemoryStream
                byte[] bufferTemporal = new byte[64];
                int numeroBytesDescompimidos = -1;
                // Output grows 64 bytes per read until Read returns 0. Bad gzip data throws
                // InvalidDataException, which is then wrapped.
                numeroBytesDescompimidos = decompress.Read(bufferTemporal, 0, bufferTemporal.Length);
                while (numeroBytesDescompimidos > 0)
                {
                    memoryResult.Write(bufferTemporal, 0, numeroBytesDescompimidos);
                    numeroBytesDescompimidos = decompress.Read(bufferTemporal, 0, bufferTemporal.Length);
                }
            }
            catch (Exception e)
            {
                GalileoClaseBase.ManejarExcepcion(MethodInfo.GetCurrentMethod().DeclaringType, MethodInfo.GetCurrentMethod(), Enumeradores.Capa.Gestor, e);
                throw new Exception("Error en la descompresion: " + e);
            }
            finally
            {
                if (decompress != null)
                {
                    decompress.Close();
                }
                if (memoryStream != null)
                {
                    memoryStream.Close();
                }
                if (memoryResult != null)
                {
                    memoryResult.Close();
                }

            }
            // ToArray works on a closed MemoryStream.
            return memoryResult.ToArray();
        }

        /// <summary>
        /// Obtiene un String comprimido a partir un string recibido
        /// </summary>
        /// <param name="cadena">Cadena de entrada</param>
        /// <returns>String comprimido</returns>
        public string ComprimirCadena(string cadena)
        {
            MemoryStream memoryStream = null;
            GZipStream compress = null;

            try
            {
                // Returns null for an empty string; a null string passes this check and then
                // throws in GetBytes.
                if (cadena != string.Empty)
                {
                    //Extraemos el array de bytes de la cadena
                    byte[] cadenaArray = System.Text.Encoding.UTF8.GetBytes(cadena);

                    // Comprimir la cadena
                    memoryStream = new MemoryStream();

                    // The using block must end before reading, because disposing the GZip stream
                    // writes the last block. leaveOpen keeps memoryStream readable.
                    using (compress = new GZipStream(memoryStream, CompressionMode.Compress, true))
                    {
                        compress.Write(cadenaArray, 0, cadenaArray.Length);
                    }

                    //Extraer los resultados de la compresion,
                    //agregando al inicio el tamaño del array de bytes de la cadena original,
                    //seguido del array de bytes resultante
                    memoryStream.Position = 0;

                    byte[] arrayComprimido = new byte[memoryStream.Length];
                    memoryStream.Read(arrayComprimido, 0, arrayComprimido.Length);

                    // Layout: 4-byte length of the original UTF-8 bytes, then the gzip data, all
                    // Base64-encoded. "hola" writes 4 as its prefix.
                    byte[] arrayComprimidoConTamaño = new byte[arrayComprimido.Length + 4];
                    System.Buffer.BlockCopy(arrayComprimido, 0, arrayComprimidoConTamaño, 4, arrayComprimido.Length);

                    // BitConverter uses the machine's byte order, little-endian on common Windows
                    // hardware; DescomprimirCadena reads it back the same way.
                    System.Buffer.BlockCopy(BitConverter.GetBytes(cadenaArray.Length), 0, arrayComprimidoConTamaño, 0, 4);
                    memoryStream.Close();

                    //Convertir el array de bytes a su equivalente cadena para mayor portabilidad
                    return Convert.ToBase64String(arrayComprimidoConTamaño);
                }
            }
            catch (Exception e)
            {
                GalileoClaseBase.ManejarExcepcion(MethodInfo.GetCurrentMethod().DeclaringType, MethodInfo.GetCurrentMethod(), Enumeradores.Capa.Gestor, e);
                throw new Exception("Error en la compresion de la cadena: " + e);
            }
            finally
            {
                if (memoryStream != null)
                {
                    memoryStream.Close();
                }

                if (compress != null)
                {
                    compress.Close();
                }
            }
            return null;
        }

        /// <summary>
        /// Metodo encargado de descomprimir una cadena comprimida
        /// </summary>
        /// <param name="cadenaComprimida">Cadena comprimida</param>
        /// <returns>Cadena original</returns>
        public string DescomprimirCadena(string cadenaComprimida)
        {
            MemoryStream memoryStream = null;
            GZipStream decompress = null;

            try
            {
                // Returns null for an empty string. Text that is not valid Base64 throws
                // FormatException, which is then wrapped.
                if (cadenaComprimida != string.Empty)
                {
                    //Extraemos el array de bytes de la cadena comprimida
                    byte[] arrayComprimido = Convert.FromBase64String(cadenaComprimida);

                    using (memoryStream = new MemoryStream())
                    {
                        //Extraer el tamaño en bytes de la cadena original, primeros 4 bytes del array
                        var tamanioOriginalCadena = BitConverter.ToInt32(arrayComprimido, 0);

                        //Hallar el array de bytes de la cadena comprimida, el resto de bytes del array menos los primeros 4 bytes que represenatan el tamaño del array de bytes de la cadena original
                        memoryStream.Write(arrayComprimido, 4, arrayComprimido.Length - 4);

                        //Instanciar el array de bytes que contendra el array de bytes de la cadena original
                        var arrayCadenaOriginal = new byte[tamanioOriginalCadena];

                        //Descomprimir el array de bytes
                        memoryStream.Position = 0;

                        using (decompress = new GZipStream(memoryStream, CompressionMode.Decompress))
                        {
                            int totalLeidos = 0;
                            int leidos;
                            // Read can return fewer bytes than asked for, so it loops until the
                            // prefixed length is filled or the stream ends.
                            while (totalLeidos < arrayCadenaOriginal.Length &&
                                   (leidos = decompress.Read(arrayCadenaOriginal, totalLeidos, arrayCadenaOriginal.Length - totalLeidos)) > 0)
                            {
                                totalLeidos += leidos;
                            }
                        }

                        memoryStream.Close();

                        //Convertir el array de bytes de la cadena original a su equivalente cadena
                        return System.Text.Encoding.UTF8.GetString(arrayCadenaOriginal);
                    }
                }
            }
            catch (Exception e)
            {
                GalileoClaseBase.ManejarExcepcion(MethodInfo.GetCurrentMethod().DeclaringType, MethodInfo.GetCurrentMethod(), Enumeradores.Capa.Gestor, e);
                throw new Exception("Error en la descompresion de la cadena: " + e);
            }
            finally
            {
                if (memoryStream != null)
                {
                    memoryStream.Close();
                }

                if (decompress != null)
                {
                    decompress.Close();
                }
            }
            return null;
        }
    }
}
