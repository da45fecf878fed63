/*
 * Turns objects, strings, byte arrays and DataSets into files by compressing them with BZip2 and
 * encrypting them with TripleDES using the fixed Key and IV fields. Consolidado and
 * ConsolidadoDataSet build a BZip2-compressed tar with three entries: a text header built from the
 * inherited tipo, nit, periodoMes, periodoAnio and id values, the Key encrypted through UtilesRSA
 * with the public key, and a "Formularios" payload. The inherited archivos collection must be
 * filled before Consolidado or Encriptado runs, and the consolidating methods clear it once they
 * finish without error.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Tar;
using System.Data;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace MelriZo.SIT.UtilesEncriptacion
{
	/// <summary>
	/// Summary description for WriterDEC.
	/// </summary>
	public class WriterDEC : Writer
	{
		System.Security.Cryptography.TripleDESCryptoServiceProvider TDES;
		byte[] Key;			

		//Llave Codificada
		private static byte[] criptedKey;

		byte[] IV;
		/// <summary>
		/// Builds the transform from the Key and IV fields rather than from the provider's own key,
		/// so every output of this instance is encrypted with the same key that Consolidado stores
		/// in the "Llave" entry.
		/// </summary>
		System.Security.Cryptography.ICryptoTransform encryptor { get { return TDES.CreateEncryptor(this.Key, this.IV); } }	// Mono: un transform nuevo por flujo

		/// <summary>
		/// Used as the BZip2 block-size argument by Archivo, Consolidado and EscribirObjetoDataSet,
		/// while ConsolidadoDataSet, Encriptado and EmpaquetarObjetos pass 9 instead.
		/// </summary>
		private readonly int BLOCK_SIZE = DeflaterConstants.MAX_BLOCK_SIZE;

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		public WriterDEC()
		{
			//Generar Vectores
			TDES = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
			TDES.GenerateKey();

			Key = new byte[]{0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 0x0d, 0x0e, 0x0f, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18};
			IV = new byte[]{0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08};
		}


		/// <summary>
		/// Creates or truncates outFile and hands it to the stream overload, which serializes,
		/// compresses and encrypts the object.
		/// </summary>
		public override void Archivo(object obj, System.Type tipo, string outFile) 
		{ 
			FileStream fs = null;
			bool resultado = true;

			if (resultado == true)
			{
				fs = new FileStream(outFile, FileMode.Create);
				this.Archivo(obj, tipo, fs);
				fs.Close();
			}
		}


		/// <summary>
		/// Writes the document as indented XML into memory, with UTF-8 because the writer gets no
		/// encoding, and then compresses and encrypts those bytes into outFile.
		/// </summary>
		private void ArchivoXMLDocumento(System.Xml.XmlDocument xmlDoc, string outFile) 
		{ 

			MemoryStream memory;
			System.Xml.XmlTextWriter xmlWriter;
			FileStream stream;

			memory = new System.IO.MemoryStream();
			xmlWriter = new System.Xml.XmlTextWriter(memory, null);
			xmlWriter.Formatting = System.Xml.Formatting.Indented;
			xmlDoc.WriteTo(xmlWriter);
			xmlWriter.Flush();
			memory.Position = 0;

			stream =new FileStream(outFile, FileMode.Create);
			this.Archivo(memory.ToArray(), stream);
			stream.Close();

		}

		/// <summary>
		/// The whole XML is serialized into memory before anything reaches outStream; if obj does
		/// not fit tipo, XmlSerializer throws and nothing is written.
		/// </summary>
		public override void Archivo(object obj, System.Type tipo, System.IO.Stream outStream) 
		{ 
			System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(tipo);
			MemoryStream memory = new System.IO.MemoryStream();		
			
			serializer.Serialize(memory, obj);
			memory.Position = 0;

			Archivo(memory.ToArray(), outStream);
		}

		/// <summary>
		/// Escribre un arreglo de bytes en un strem de salida con encriptacion 3DES y compresion BZIP2
		/// </summary>
		/// <param name="input">arreglo de bytes</param>
		/// <param name="outStream">stream de salida</param>
		public void Archivo(byte[] input, System.IO.Stream outStream)
		{
			// The data passes from the BZip2 stream into the crypto stream and then into
			// outStream, so it is compressed first and encrypted second; a reader must decrypt
			// before decompressing.
			CryptoStream cyptoStream = new CryptoStream (outStream, this.encryptor, System.Security.Cryptography.CryptoStreamMode.Write);

			ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream bzip2Stream;
			bzip2Stream = new ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream(cyptoStream, this.BLOCK_SIZE);

			bzip2Stream.Write( input , 0, input.Length);
			// The BZip2 stream must close first so that its last block reaches the crypto stream
			// before that stream writes its final padded block.
			bzip2Stream.Close();			
			cyptoStream.Close();			
		}


		/// <summary>
		/// Crea un archivo encriptado con un string
		/// </summary>
		/// <param name="inStr">string que se va a escribir en el archivo encriptado</param>
		/// <param name="outFile">ruta del archivo de de salida</param>
		public override void String(string inStr, string outFile) 
		{ 			
			// UnicodeEncoding gives UTF-16 little-endian with no byte-order mark, two bytes per
			// character, so "Hola" becomes 8 bytes before compression.
			byte [] byte2S = new UnicodeEncoding().GetBytes(inStr);
			FileStream fs = new System.IO.FileStream(outFile, FileMode.Create);
			this.Archivo(byte2S, fs);
			fs.Close();


		}

		/// <summary>
		/// Crea un archivo que contiene cabecera,llave y formulario
		/// </summary>
		/// <param name="nombre">Nombre del archivo DEC</param>
		public override void Consolidado(string nombre)
		{			
			// Declared outside the try block so that the catch can close the file if a later step
			// fails.
			FileStream fs = null;		
			try
			{
				fs =new FileStream(nombre, FileMode.Create);
				BZip2OutputStream bzip2Stream;
				// This outer layer is compressed but not encrypted, so the header and the
				// RSA-encrypted key can be read without the TripleDES key.
				bzip2Stream = new BZip2OutputStream(fs, this.BLOCK_SIZE);
				TarOutputStream tarStream = new TarOutputStream(bzip2Stream);			

				//llave publica

				byte[] llaveB = UtilesRSA.RSAEncrypt(this.Key, UtilesRSA.getPublicKey(), false);
				UTF8Encoding bytes = new UTF8Encoding();												

				// The header is plain key=value pairs separated by semicolons; for example tipo
				// "A", nit "9", periodoMes 1, periodoAnio 2 and id 3 give
				// "TIPO=A;NIT=9;PERIODOMES=1;PERIODOANIO=2;ID=3".
				byte[] cabeceraB = bytes.GetBytes("TIPO=" + this.tipo + ";NIT=" + this.nit + ";PERIODOMES=" + this.periodoMes + ";PERIODOANIO=" + this.periodoAnio + ";ID=" + this.id);

				TarEntry t_ent = TarEntry.CreateTarEntry("Cabecera");
				// The tar header records the entry size, so Size has to be set before PutNextEntry
				// and must match the number of bytes written.
				t_ent.Size = cabeceraB.Length;
				tarStream.PutNextEntry(t_ent);
				tarStream.Write(cabeceraB, 0, cabeceraB.Length);
				tarStream.CloseEntry();

				//llave
				t_ent = TarEntry.CreateTarEntry("Llave");
				t_ent.Size = llaveB.Length;
				tarStream.PutNextEntry(t_ent);
				tarStream.Write(llaveB, 0, llaveB.Length);
				tarStream.CloseEntry();


				//formularios				
				MemoryStream MemStream = new MemoryStream();				
				// EmpaquetarObjetos closes MemStream, but ToArray still returns the buffer of a
				// closed MemoryStream.
				this.EmpaquetarObjetos(MemStream);
				Byte[] archivoB = MemStream.ToArray();

				t_ent = TarEntry.CreateTarEntry("Formularios");
				t_ent.Size = archivoB.Length;
				tarStream.PutNextEntry(t_ent);
				tarStream.Write(archivoB, 0, archivoB.Length);
				tarStream.CloseEntry();

				// The streams close from the innermost wrapper outward so that the tar trailer and
				// the last BZip2 block are flushed into the file.
				tarStream.Close();
				bzip2Stream.Close();
				fs.Close();

				// This is reached only when every write succeeds, so after a failure the entries
				// stay in archivos and can be written again.
				this.archivos.Clear();

			}
			catch(Exception)
			{
				if(fs!=null)
					fs.Close();

				// A bare throw rethrows the exception with its original stack once the file handle
				// is released.
				throw;
			}
		}


        public void EscribirObjetoDataSet(DataSet ds, string nombreArchivo)
        {
            // FileShare.None keeps other handles off the temporary file while the encrypted XML is
            // being written.
            FileStream fs =new FileStream(nombreArchivo, FileMode.Create,FileAccess.Write,FileShare.None);
            CryptoStream cs = new CryptoStream(fs, this.encryptor, System.Security.Cryptography.CryptoStreamMode.Write);

            ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream bzip2Stream;
            bzip2Stream = new ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream(cs, this.BLOCK_SIZE);

            // The DataSet is written as XML straight into the compressor, so the data is not
            // buffered in memory first.
            ds.WriteXml(bzip2Stream);
            bzip2Stream.Close();
            cs.Close();
            fs.Close();
        }
       
       
        /// <summary>
		/// Crea un archivo que contiene cabecera,llave y formulario
		/// </summary>
		/// <param name="nombre">Nombre del archivo DEC</param>
		public void ConsolidadoDataSet(string nombre, string nombreDS, DataSet ds)
		{			
			FileStream fs = null;		
			try
			{
				fs =new FileStream(nombre, FileMode.Create);		
				// Unlike Consolidado, this overload passes a BZip2 block size of 9 rather than
				// BLOCK_SIZE.
				BZip2OutputStream bzip2Stream = new BZip2OutputStream(fs,9);
				TarOutputStream tarStream = new TarOutputStream(bzip2Stream);			

                //llave publica

				byte[] llaveB = UtilesRSA.RSAEncrypt(this.Key, UtilesRSA.getPublicKey(), false);
				UTF8Encoding bytes = new UTF8Encoding();												

                byte[] cabeceraB = bytes.GetBytes("TIPO=" + this.tipo + ";NIT=" + this.nit + ";PERIODOMES=" + this.periodoMes + ";PERIODOANIO=" + this.periodoAnio + ";ID=" + this.id);

				TarEntry t_ent = TarEntry.CreateTarEntry("Cabecera");
				t_ent.Size = cabeceraB.Length;
				tarStream.PutNextEntry(t_ent);
				tarStream.Write(cabeceraB, 0, cabeceraB.Length);
				tarStream.CloseEntry();

				//llave
				t_ent = TarEntry.CreateTarEntry("Llave");
				t_ent.Size = llaveB.Length;
				tarStream.PutNextEntry(t_ent);
				tarStream.Write(llaveB, 0, llaveB.Length);
				tarStream.CloseEntry();

                System.Windows.Forms.MessageBox.Show("Antes del MemStream1");

                //formularios				

                System.Windows.Forms.MessageBox.Show("Antes WriteXml");
                // The DataSet goes to a temporary file as compressed, encrypted XML and is read
                // back afterwards.
                string tempDec = Path.GetTempFileName();
                EscribirObjetoDataSet(ds, tempDec);

                System.Windows.Forms.MessageBox.Show("Despues WriteXml");
                // This clears the caller's own DataSet object, so the caller gets an empty DataSet
                // back; setting ds to null only affects the local parameter.
                ds.Clear();
                ds.Dispose();
                ds = null;
                System.Windows.Forms.MessageBox.Show("Luego de Liberar Memoria y Antes de leer DEc");
                FileStream f = new FileStream(tempDec, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                BinaryReader bLector = new BinaryReader(f);

                long len = f.Length;
                Byte[] archivoB = new Byte[len];
                bLector.Read(archivoB, 0, (int)len);
                bLector.Close();
                f.Close();
                // The temporary file is deleted once its bytes are in archivoB.
                File.Delete(tempDec);
                System.Windows.Forms.MessageBox.Show("Luego de leer DEC");

                t_ent= TarEntry.CreateTarEntry(nombreDS);
                t_ent.Size = archivoB.Length;

                System.Windows.Forms.MessageBox.Show("Antes del MemStream2");
                System.IO.MemoryStream MemStream = new System.IO.MemoryStream();
                System.Windows.Forms.MessageBox.Show("Despues del MemStream2");
                // An inner, uncompressed tar holds one entry named nombreDS with the encrypted
                // DataSet, and that whole tar becomes the "Formularios" entry, so the layout
                // differs from Consolidado's encrypted tar of archivos.
                TarOutputStream tarStream2 =new TarOutputStream(MemStream);                
                tarStream2.PutNextEntry(t_ent);
                tarStream2.Write(archivoB, 0, archivoB.Length);
                tarStream2.CloseEntry();
                tarStream2.Close();
                archivoB=MemStream.ToArray();
                
                MemStream.Close();
                MemStream = null;
				t_ent = TarEntry.CreateTarEntry("Formularios");
                t_ent.Size = archivoB.Length;
				tarStream.PutNextEntry(t_ent);
                tarStream.Write(archivoB, 0, archivoB.Length);
				tarStream.CloseEntry();

				tarStream.Close();
				bzip2Stream.Close();
				fs.Close();

				// Cleared as in Consolidado, even though this method writes nothing from archivos.
				this.archivos.Clear();

			}
			catch(Exception)
			{
				if(fs!=null)
					fs.Close();

				throw;
			}
		}


		/// <summary>
		/// Crea un archivo que contiene todos los archivos almacenados en la propiedad 
		/// archivos
		/// </summary>
		/// <param name="nombre">Nombre del archivo</param>
		public override void Encriptado(string nombre)
		{
			// The whole archive is wrapped as tar, then BZip2, then TripleDES, so unlike
			// Consolidado nothing in this file can be read without the key.
			FileStream fs = new FileStream(nombre, FileMode.Create);
			CryptoStream cyptoStream = new CryptoStream (fs, this.encryptor, CryptoStreamMode.Write);

			ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream bzip2Stream;
			bzip2Stream = new ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream(cyptoStream, 9);			

			ICSharpCode.SharpZipLib.Tar.TarOutputStream tarStream = new ICSharpCode.SharpZipLib.Tar.TarOutputStream(bzip2Stream);			

			ICSharpCode.SharpZipLib.Tar.TarEntry t_ent;

			// Each key becomes a tar entry name and each value is cast to a byte array; if
			// archivos is empty the output is still an encrypted, empty tar.
			foreach (String key in this.archivos.Keys)
			{	
				String nomArchivo =key;

				Byte[] archivoB = (Byte[])this.archivos[key];
				t_ent= TarEntry.CreateTarEntry(nomArchivo);
				t_ent.Size = archivoB.Length;
				tarStream.PutNextEntry(t_ent);
				tarStream.Write(archivoB, 0, archivoB.Length);
				tarStream.CloseEntry();
			}

			tarStream.Close();
			bzip2Stream.Close();
			cyptoStream.Close();			
			fs.Close();
		

		}

		/// <summary>
		/// Crea un archivo que contiene todos los archivos almacenados en la propiedad 
		/// archivos y lo escribe en un stream 
		/// </summary>
		/// <param name="stream">Stream de salida</param>
		private void EmpaquetarObjetos(System.IO.Stream stream)
		{		
			// Same tar, BZip2 and TripleDES layering as Encriptado, but written to a stream the
			// caller supplies.
			CryptoStream cyptoStream = new CryptoStream(stream, this.encryptor, CryptoStreamMode.Write);
			BZip2OutputStream bzip2Stream = new BZip2OutputStream(cyptoStream, 9);						
			ICSharpCode.SharpZipLib.Tar.TarOutputStream tarStream = new ICSharpCode.SharpZipLib.Tar.TarOutputStream(bzip2Stream);						

			ICSharpCode.SharpZipLib.Tar.TarEntry t_ent;

			foreach (String key in this.archivos.Keys)
			{	
				String nomArchivo =key;

				Byte[] archivoB = (Byte[])this.archivos[key];
				t_ent= TarEntry.CreateTarEntry(nomArchivo);				
				t_ent.Size = archivoB.Length;
				
				tarStream.PutNextEntry(t_ent);
                tarStream.Write(archivoB, 0, archivoB.Length);
				tarStream.CloseEntry();
			}

			tarStream.Close();
			bzip2Stream.Close();
			cyptoStream.Close();
			// The caller's stream is closed here, so after this call the caller can only read its
			// contents, for example with MemoryStream.ToArray.
			stream.Close();

		}


	}
}
