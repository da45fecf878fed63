/*
 * Packs a DataSet and a list of objects of one type into a BZip2-compressed tar file, and reads
 * them back. Writing first builds an inner tar holding the DataSet as XML under "planilla" and
 * each object under "formulario0", "formulario1" and so on. That inner tar is compressed and
 * Triple DES encrypted with a random per-instance key. An outer BZip2 tar then holds the
 * RSA-wrapped key as "Llave", followed by the encrypted blob. Reading unwraps the key with the RSA
 * private key from UtilesRSA, decrypts and decompresses the blob, and picks entries by name,
 * passing the wrapped key between steps through a static field.
 */
using System;
using System.IO;

using System.Collections;
using System.Data;

using System.Xml;

//Compresion y seguridad
using ICSharpCode.SharpZipLib.Zip.Compression;
using System.Security.Cryptography;

using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Tar;

namespace MelriZo.Utiles {
	/// <summary>
	/// Progress callback; the argument is the 1-based count of objects written or read so far.
	/// </summary>
	public delegate void TickAsi(int tick);

	/// <summary>
	/// Empaqueta y desempaqueta la planilla y los formularios en un archivo comprimido y cifrado
	/// </summary>
	public class UtilesAsi {
		/// <summary>
		/// Only used for its random key and to create transforms; its own Key property is not read
		/// again after the constructor.
		/// </summary>
		TripleDESCryptoServiceProvider TDES;
		/// <summary>
		/// Random at construction, but replaced by the unwrapped archive key on every read, so a
		/// later pack on the same instance reuses the last key read.
		/// </summary>
		byte[] Key;
		/// <summary>
		/// Static, so all instances share it: it holds the RSA-wrapped key for the "Llave" entry
		/// and carries it from the outer read to the decrypting S methods, which must run right
		/// after.
		/// </summary>
		static byte[] criptedKey;
		/// <summary>
		/// Fixed IV for every encrypt and decrypt; an archive only decrypts with these same bytes.
		/// </summary>
		byte[] IV;

		/// <summary>
		/// Block size for the outer BZip2 stream; the inner stream uses level 9.
		/// </summary>
		readonly int BLOCK_SIZE = DeflaterConstants.MAX_BLOCK_SIZE;

		ICryptoTransform encryptor { get { return TDES.CreateEncryptor(Key, IV); } }	// Mono: un transform nuevo por flujo
		ICryptoTransform decryptor;

		public event TickAsi tick;

		static string privateKey;
		public static string PrivateKey {
			get { return privateKey; }
			set { privateKey = value; }
		}

		public UtilesAsi() {

			// The constructor throws unless the calling assembly's public key matches this
			// assembly's, compared by length and then byte by byte.
			byte[] keyA = System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKey();
			byte[] keyB = System.Reflection.Assembly.GetCallingAssembly().GetName().GetPublicKey();
			Exception e = new Exception("Error de seguridad de ensamblados! No puede continuar.");
			if (keyA.Length != keyB.Length) {
				throw e;
			} else {
				for (int i = 0; i < keyA.Length; i++) {
					if (keyA[i] != keyB[i]) throw e;
				}
			}

			// Initialize the service provider.
			this.TDES = new TripleDESCryptoServiceProvider();
			// Each instance gets a fresh random key, which is why the key must travel inside the
			// archive.
			TDES.GenerateKey();
			// Set decriptor (the encryptor is made for each stream)

			Key = TDES.Key;
			IV = new byte[] { 30, 110, 49, 11, 165, 105, 149, 144 };
			// Rebuilt from the archive's own key before each decryption in the S methods.
			decryptor = TDES.CreateDecryptor(Key, IV);



		}

		/// <summary>
		/// EmpaquetarObjetos
		/// </summary>
		public void EmpaquetarObjetos(object[] objs, Type tipo, object planilla, string outFile) {
			//Preparar el flujo de salida
			FileStream fileOutputStream = new FileStream(outFile, FileMode.Create);
			BZip2OutputStream bz2OutputStream = new BZip2OutputStream(fileOutputStream, BLOCK_SIZE);
			TarOutputStream tarOutputStream = new TarOutputStream(bz2OutputStream);

			// Wrapped with the public key from UtilesRSA; reading it back needs the matching
			// private key.
			criptedKey = UtilesRSA.RSAEncrypt(Key, UtilesRSA.getPublicKey(), false);

			// Order matters: readers take the first entry as the key and the second as the blob,
			// without checking names.
			TarEntry keyEntry = TarEntry.CreateTarEntry("Llave");
			keyEntry.Size = criptedKey.Length;
			tarOutputStream.PutNextEntry(keyEntry);
			tarOutputStream.Write(criptedKey, 0, criptedKey.Length);
			tarOutputStream.CloseEntry();


			//Empaquetar planilla y formularios
			MemoryStream memoryStream5 = new MemoryStream();
			// Writes the encrypted, compressed inner tar into the memory stream.
			EmpaquetarObjetos(objs, tipo, planilla, memoryStream5);
			// Closing the CryptoStream in the inner method closes this stream, but ToArray still
			// works on a closed MemoryStream.
			byte[] b = memoryStream5.ToArray();
			TarEntry tarEntry = TarEntry.CreateTarEntry("Formularios");
			tarEntry.Size = b.Length;
			tarOutputStream.PutNextEntry(tarEntry);
			tarOutputStream.Write(b, 0, b.Length);
			tarOutputStream.CloseEntry();

			//Comprimir y cerrar flujos
			tarOutputStream.Close();
			bz2OutputStream.Close();
			fileOutputStream.Close();
		}

		/// <summary>
		/// DesEmpaquetarObjetos
		/// </summary>
		public object[] DesEmpaquetarObjetos(string fileName, Type tipo) {

			FileStream fileInputStream = new FileStream(fileName, FileMode.Open);
			object[] aux = DesEmpaquetarObjetos(fileInputStream, tipo);
			fileInputStream.Close();
			return aux;

		}

		/// <summary>
		/// DesEmpaquetarObjetos
		/// </summary>
		public object[] DesEmpaquetarObjetos(byte[] bytes, Type tipo) {

			// Same path as the file overload, with the archive already in memory.
			MemoryStream fileInputStream = new MemoryStream(bytes);
			object[] aux = DesEmpaquetarObjetos(fileInputStream, tipo);
			fileInputStream.Close();
			return aux;
		}

		/// <summary>
		/// DesEmpaquetarPlanilla
		/// </summary>
		public DataSet DesEmpaquetarPlanilla(string fileName) {

			FileStream fileInputStream = new FileStream(fileName, FileMode.Open);
			DataSet aux = DesEmpaquetarPlanilla(fileInputStream);
			fileInputStream.Close();
			return aux;

		}

		/// <summary>
		///DesEmpaquetarPlanilla
		/// </summary>
		public DataSet DesEmpaquetarPlanilla(byte[] bytes) {

			MemoryStream fileInputStream = new MemoryStream(bytes);
			return DesEmpaquetarPlanilla(fileInputStream);

		}

		/// <summary>
		/// Reads the outer archive: the first entry's bytes become the wrapped key and the second
		/// entry's bytes are buffered for DesEmpaquetarObjetosS. With fewer than two entries
		/// GetNextEntry returns null and reading Size throws.
		/// </summary>
		object[] DesEmpaquetarObjetos(Stream stream, Type tipo) {

			BZip2InputStream bz2is = new BZip2InputStream(stream);
			TarInputStream tis = new TarInputStream(bz2is);

			//Llave 
			TarEntry tarEntry = tis.GetNextEntry();
			byte[] buffer = new byte[1024];
			long filesize = 0;
			long len = tarEntry.Size;
			int size;
			MemoryStream m = new MemoryStream();
			while (filesize < len) {
				size = tis.Read(buffer, 0, 1024);
				m.Write(buffer, 0, size);
				filesize += size;
			}
			criptedKey = m.ToArray();


			//planilla y formularios
			tarEntry = tis.GetNextEntry();
			buffer = new byte[1024];
			filesize = 0;
			len = tarEntry.Size;
			m = new MemoryStream();
			// Reads up to 1024 bytes at a time until the declared Size is reached, e.g. a
			// 2500-byte entry typically takes reads of 1024, 1024 and 452.
			while (filesize < len) {
				size = tis.Read(buffer, 0, 1024);
				m.Write(buffer, 0, size);
				filesize += size;
			}
			// Rewinds so decryption starts at the first byte of the blob.
			m.Position = 0;

			object[] aux = DesEmpaquetarObjetosS(m, tipo);


			tis.Close();
			bz2is.Close();
			return aux;
		}

		/// <summary>
		/// Same outer read as the objects version, but the blob goes to DesEmpaquetarPlanillaS.
		/// </summary>
		DataSet DesEmpaquetarPlanilla(Stream stream) {

			//Planilla y fomulario
			BZip2InputStream bz2is = new BZip2InputStream(stream);
			TarInputStream tis = new TarInputStream(bz2is);
			//Llave 
			TarEntry tarEntry = tis.GetNextEntry();
			byte[] buffer = new byte[1024];
			long filesize = 0;
			long len = tarEntry.Size;
			int size;
			MemoryStream m = new MemoryStream();
			while (filesize < len) {
				size = tis.Read(buffer, 0, 1024);
				m.Write(buffer, 0, size);
				filesize += size;
			}
			criptedKey = m.ToArray();


			//planilla y formularios
			tarEntry = tis.GetNextEntry();
			buffer = new byte[1024];
			filesize = 0;
			len = tarEntry.Size;
			m = new MemoryStream();
			while (filesize < len) {
				size = tis.Read(buffer, 0, 1024);
				m.Write(buffer, 0, size);
				filesize += size;
			}
			m.Position = 0;

			DataSet aux = DesEmpaquetarPlanillaS(m);
			// Fin

			tis.Close();
			bz2is.Close();
			return aux;
		}
		//Privados
		void EmpaquetarObjetos(object[] objs, Type tipo, object planilla, MemoryStream fout) {
			CryptoStream cyptoStreamOutput = new CryptoStream(fout, encryptor, CryptoStreamMode.Write);
			// Compression sits inside encryption, so data is compressed before it is encrypted.
			BZip2OutputStream bz2OutputStream = new BZip2OutputStream(cyptoStreamOutput, 9);
			TarOutputStream tarOutputStream = new TarOutputStream(bz2OutputStream);
			MemoryStream memoryStream5;

			//Serializar panilla
			memoryStream5 = new MemoryStream();
			// planilla must be a DataSet or the cast throws; only data is written, no schema, so
			// reading infers the table layout from the XML.
			DataSet planillaAux = (DataSet)planilla;
			planillaAux.WriteXml(memoryStream5, XmlWriteMode.IgnoreSchema);
			TarEntry tarEntry = TarEntry.CreateTarEntry("planilla");
			tarEntry.Size = memoryStream5.Length;
			tarOutputStream.PutNextEntry(tarEntry);
			tarOutputStream.Write(memoryStream5.ToArray(), 0, (int)memoryStream5.Length);
			tarOutputStream.CloseEntry();
			memoryStream5.Close();

			//empaquetar formularios
			for (int i = 0; i < objs.Length; i++) {
				// A serializer for tipo is made per object; every element of objs must serialize
				// as tipo.
				System.Xml.Serialization.XmlSerializer xmls = new System.Xml.Serialization.XmlSerializer(tipo);
				memoryStream5 = new MemoryStream();
				xmls.Serialize(memoryStream5, objs[i]);
				byte[] b = memoryStream5.ToArray();
				tarEntry = TarEntry.CreateTarEntry("formulario" + i);
				tarEntry.Size = b.Length;
				tarOutputStream.PutNextEntry(tarEntry);
				tarOutputStream.Write(b, 0, b.Length);
				tarOutputStream.CloseEntry();
				memoryStream5.Close();
				// Raised after each object, e.g. 3 after the third of five.
				if (tick != null) tick(i + 1);
			}

			tarOutputStream.Close();
			bz2OutputStream.Close();
			// Closed last so the tar end records and the last BZip2 block pass through before it
			// writes its final padded block.
			cyptoStreamOutput.Close();
		}
		/// <summary>
		/// Unwraps the static key, rebuilds the decryptor and scans the inner tar for "planilla".
		/// Returns null when there is no such entry, and a later "planilla" entry would replace an
		/// earlier one.
		/// </summary>
		DataSet DesEmpaquetarPlanillaS(MemoryStream fin) {
			DataSet planilla = null;
			Key = UtilesRSA.RSADecrypt(criptedKey, UtilesRSA.getPrivateKey(), false);
			decryptor = TDES.CreateDecryptor(Key, IV);
			CryptoStream cyptoStreamInput = new CryptoStream(fin, decryptor, CryptoStreamMode.Read);
			BZip2InputStream bz2is = new BZip2InputStream(cyptoStreamInput);
			TarInputStream tarIn = new TarInputStream(bz2is);
			MemoryStream m;

			// Deserializar planilla
			TarEntry tarEntry = tarIn.GetNextEntry();
			while (tarEntry != null) {
				if ("planilla".Equals(tarEntry.Name)) {
					planilla = new DataSet();
					m = new MemoryStream();

					byte[] buffer = new byte[1024];
					long filesize = 0;
					long len = tarEntry.Size;
					while (filesize < len) {
						int size = tarIn.Read(buffer, 0, 1024);
						m.Write(buffer, 0, size);
						filesize += size;
					}
					m.Position = 0;
					XmlReaderSettings settings = new XmlReaderSettings();
					// With DTDs prohibited and no resolver, the reader refuses DTDs and fetches no
					// external resources.
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					planilla.ReadXml(XmlReader.Create(m, settings));
					m.Close();
				}
				tarEntry = tarIn.GetNextEntry();

			}

			tarIn.Close();
			bz2is.Close();
			cyptoStreamInput.Close();
			// Also closes the caller's buffer, which cannot be read again afterwards.
			fin.Close();

			return planilla;
		}
		/// <summary>
		/// Same key setup as DesEmpaquetarPlanillaS, then deserializes every entry whose name
		/// starts with "formulario" and skips "planilla". Results follow archive order, which
		/// matches the write order formulario0, formulario1 and so on, and the array is empty if
		/// none match.
		/// </summary>
		object[] DesEmpaquetarObjetosS(MemoryStream fin, Type tipo) {
			Key = UtilesRSA.RSADecrypt(criptedKey, UtilesRSA.getPrivateKey(), false);
			decryptor = TDES.CreateDecryptor(Key, IV);
			ArrayList archivos = new ArrayList();
			CryptoStream cyptoStreamInput = new CryptoStream(fin, decryptor, CryptoStreamMode.Read);
			BZip2InputStream bz2is = new BZip2InputStream(cyptoStreamInput);
			TarInputStream tarIn = new TarInputStream(bz2is);

			// Formulario
			MemoryStream m;
			TarEntry tarEntry = tarIn.GetNextEntry();
			// Starts at 1 so the counts match packing: the first object reports 1.
			int ticker = 1;
			while (tarEntry != null) {
				if (tarEntry.Name.StartsWith("formulario")) {
					m = new MemoryStream();

					byte[] buffer = new byte[1024];
					long filesize = 0;
					long len = tarEntry.Size;
					int size;
					while (filesize < len) {
						size = tarIn.Read(buffer, 0, 1024);
						m.Write(buffer, 0, size);
						filesize += size;
					}
					System.Xml.Serialization.XmlSerializer xmls = new System.Xml.Serialization.XmlSerializer(tipo);
					m.Position = 0;
					XmlReaderSettings settings = new XmlReaderSettings();
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					object xx = xmls.Deserialize(XmlReader.Create(m, settings));
					archivos.Add(xx);
					if (tick != null) tick(ticker++);
				}
				tarEntry = tarIn.GetNextEntry();

			}

			tarIn.Close();
			bz2is.Close();
			cyptoStreamInput.Close();
			fin.Close();

			return archivos.ToArray();
		}
	}
}
