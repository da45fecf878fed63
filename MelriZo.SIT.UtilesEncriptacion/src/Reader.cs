/*
 * Reads packages stored as bzip2-compressed tar archives and keeps their entries in a table of
 * name to MemoryStream, which the Get methods then read. ReaderDEC opens two kinds: packages
 * encrypted with a fixed TripleDES key, and consolidated ones whose outer tar carries a header, an
 * RSA-wrapped TripleDES key and an encrypted inner package. There is one shared reader per kind,
 * and every load clears the table, so a load must come before the Get calls and replaces the
 * previous package. Constructors and the UtilesRSA key getters throw unless the caller's assembly
 * has this assembly's public key.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Data;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;
using System.Text;
using System.Reflection;


namespace MelriZo.SIT.UtilesEncriptacion 
{

	public abstract class Reader
	{


		public static int
			DEC = 1,ZIP = 1;

		/// <summary>
		/// Static, so one private key serves every reader. It is set through StrPrivateKey or the
		/// instance setter Llave and read by UtilesRSA.getPrivateKey when a consolidated package is
		/// opened.
		/// </summary>
		private static string strPrivateKey;
		/// <summary>
		/// Maps entry name to MemoryStream for the package loaded last. The load methods clear and
		/// refill it, and Hashtable.Add throws if a package holds the same entry name twice.
		/// </summary>
		protected Hashtable hashtable=null;
		protected string nit,periodoMes,periodoAnio,id,tipo;


		/// <summary>
		/// Created lazily by GetReaderDEC and GetReaderZIP and then reused, so all callers share
		/// the table and header fields of one instance per kind.
		/// </summary>
		private static Reader readerDEC=null,readerZIP=null;
		public abstract ICollection Consolidado(byte[] bytes);
		public abstract ICollection Consolidado(string nombre);
		public abstract ICollection Encriptado(string nombre);
		public abstract ICollection Encriptado(byte[] bytes);
		public abstract object Archivo(Type tipo, string inFile);
		public abstract object Archivo(Type tipo, Stream stream);
		public abstract string String(string nombre);
		public abstract ICollection GetlistArchivos();
		public abstract Stream GetArchivo(string nombre);
		
		
		/// <summary>
		/// Compares this assembly's public key with that of the first outside assembly on the
		/// stack, first by length and then byte by byte. Any difference throws before the table is
		/// created.
		/// </summary>
		public Reader()
		{


			//Obtenemos los keys de los ensamlados
			byte[] publicKeyCurrent = System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKey();
			byte[] publicKeyCalling = GetEnsambladoExterno().GetName().GetPublicKey();
			//Comparamos los keys de los ensamblados
			Exception e = new Exception("Error de seguridad de ensamblados! No puede continuar.");
			if(publicKeyCurrent.Length != publicKeyCalling.Length)
			{
				//Los Keys son de diferente tamaño, aqui no debe continuar
				throw e;
			}
			for(int i=0;i<publicKeyCurrent.Length;i++)
			{
				if(publicKeyCalling[i] != publicKeyCurrent[i])throw e;
			}


			hashtable = new Hashtable();
		}

		//Obtiene el primer ensamblado de la pila que no es este
		internal static Assembly GetEnsambladoExterno()
		{
			// Frames run from innermost outward, so frames of this assembly's own constructors and
			// factory methods are passed over and the first frame from another assembly decides.
			// For example, GetReaderDEC called from application code yields the application's
			// assembly. If every frame belongs to this assembly, this assembly itself is returned.
			Assembly actual = Assembly.GetExecutingAssembly();
			System.Diagnostics.StackFrame[] frames = new System.Diagnostics.StackTrace().GetFrames();
			if(frames != null)
			{
				foreach(System.Diagnostics.StackFrame frame in frames)
				{
					MethodBase metodo = frame.GetMethod();
					if(metodo != null && metodo.DeclaringType != null && metodo.DeclaringType.Assembly != actual)
						return metodo.DeclaringType.Assembly;
				}
			}
			return actual;
		}


		public static string StrPrivateKey 
		{
			get{return strPrivateKey;}
			set{strPrivateKey = value;}
		}
		public string Id 
		{
			get{return id;}
			set{id = value;}
		}
		public string Tipo 
		{
			get{return tipo;}
			set{tipo = value;}
		}
		public string Nit 
		{
			get{return nit;}
			set{nit = value;}
		}
		public string PeriodoMes 
		{
			get{return periodoMes;}
			set{periodoMes = value;}
		}
		public string PeriodoAnio 
		{
			get{return periodoAnio;}
			set{periodoAnio = value;}
		}

		/// <summary>
		/// Write-only alias of the static key: setting it on any instance changes the key for all
		/// readers.
		/// </summary>
		public string Llave
		{
			set{strPrivateKey = value;}
		}
        
		/// <summary>
		/// Returns only the first line of the entry stored under the lowercase key cabecera. With
		/// no such entry the lookup yields null and setting Position throws.
		/// </summary>
		public string GetCabecera()
		{
			MemoryStream stream = (MemoryStream)hashtable["cabecera"];
			stream.Position=0;
			StreamReader reader = new StreamReader((Stream)stream);
			return reader.ReadLine();

		}

        //Metodo para recuperar el DataSet de un archivo Dentro del paquete
		public DataSet GetDataSet(string nombre)
		{
			// Returns null for a missing entry. Entries are stored right after being written, with
			// the position at their end, so the stream is rewound before parsing.
			if(!hashtable.Contains(nombre))return null;
			Stream stream= (Stream)hashtable[nombre];
			stream.Position=0;
			
			DataSet ds=new DataSet();
			ds.ReadXml(stream);
			return ds;
		}
        //Metodo para recuperar el Objeto de un archivo Dentro del paquete
		public object GetObjeto(string nombre,Type tipo)
		{
			// Unlike GetDataSet there is no existence check: a missing name gives a null stream
			// and setting Position throws.
			Stream stream= (Stream) hashtable[nombre];
			stream.Position=0;
			XmlSerializer xmlserializer=new XmlSerializer(tipo);
			return xmlserializer.Deserialize(stream);
		}

		//Metodo para recuperar el Stream de un archivo Dentro del paquete
		public Stream GetStream(string nombre)
		{
			// Returns the stored stream itself, at whatever position the last reader left it, so a
			// caller has to rewind it before reading.
			return (Stream)hashtable[nombre];
		}


		/// <summary>
		/// The first call constructs the reader and so runs the assembly check; later calls return
		/// the same instance without checking again.
		/// </summary>
		public static Reader GetReaderDEC()
		{
			if(readerDEC==null)
				readerDEC = new ReaderDEC();

			return readerDEC;
		}
		public static Reader GetReaderZIP()
		{
			if(readerZIP==null)
				readerZIP = new ReaderZIP();

			return readerZIP;
		}


	}


	public class ReaderDEC : Reader
	{
		/// <summary>
		/// Only builds transforms; the key and IV passed to CreateDecryptor decide what gets
		/// decrypted.
		/// </summary>
		TripleDESCryptoServiceProvider TDES;
		/// <summary>
		/// Fixed key and IV for the Encriptado, Archivo and String formats. Consolidated packages
		/// reuse IV but take their key from the package.
		/// </summary>
		byte[] Key;   
		byte[] IV;   
		ICryptoTransform decryptor { get { return TDES.CreateDecryptor(Key,IV); } }	// Mono: un transform nuevo por flujo
		public ReaderDEC()
		{
			TDES = new TripleDESCryptoServiceProvider();
			TDES.GenerateKey();
			Key = new byte[] {1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12,
								 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24};    
			IV = new byte[] {1, 2, 3, 4, 5, 6, 7, 8};

		}
		
		/// <summary>
		/// Parses header text of the form KEY=value;KEY=value into the header fields;
		/// TIPO=A;NIT=123;PERIODOMES=5 sets tipo A, nit 123 and periodoMes 5. Keys are
		/// case-sensitive and unknown keys are ignored. A recognised key with no = throws
		/// IndexOutOfRangeException on str[1].
		/// </summary>
		private void SetCabecera(string cabecera)
		{
			string separador=";";
			char[] c=separador.ToCharArray();
			String[] arregloStr=cabecera.Split(c);
			foreach(string valor in arregloStr)
			{
				String[] str=valor.Split("=".ToCharArray());
				if("TIPO".Equals(str[0]))
					this.tipo=str[1];
				else if("NIT".Equals(str[0]))
					this.nit=str[1];
				else if("PERIODOMES".Equals(str[0]))
					this.periodoMes=str[1];
				else if("PERIODOANIO".Equals(str[0]))
					this.periodoAnio=str[1];
				else if("ID".Equals(str[0]))
					this.id=str[1];
			}

		}
		
		public override ICollection Consolidado(byte[] bytes)
		{
			MemoryStream ms = new MemoryStream(bytes);
			ICollection IC = Consolidado(ms); 
			ms.Close();
			return IC;
		}

		/// <summary>
		/// Opens a consolidated package. Its outer bzip2 tar is not encrypted and holds Cabecera
		/// (UTF-8 header text), Llave (the RSA-encrypted TripleDES key) and Formularios (the
		/// encrypted inner package). Llave must come before Formularios in the tar, because
		/// readArchivos receives whatever key has been read so far. Returns null when there is no
		/// Formularios entry.
		/// </summary>
		private ICollection Consolidado(Stream stream)
		{
			BZip2InputStream bis2=new BZip2InputStream(stream);
			TarInputStream ti=new TarInputStream(bis2);

			ICollection IC = null;
			TarEntry te;

			// Lee el contenido del paquete para obtener cabecera y archivos
			MemoryStream mst;
			byte[] buffer; long bytesInCopy; long size; int length;
			byte[] criptedKey=null;
			te=ti.GetNextEntry();
			while(te != null)
			{
				if("Cabecera".Equals(te.Name))
				{
					// Obtener cabecera
					buffer = new byte[1024];
					bytesInCopy = 0;
					size=te.Size;
					length=0;
					mst = new MemoryStream();
					// Copies the entry's declared size from the tar stream in chunks of up to 1024
					// bytes.
					while(bytesInCopy < size)
					{
						length = ti.Read(buffer,0,1024);
						mst.Write(buffer,0,length);
						bytesInCopy += length;
					}
					UTF8Encoding unicode = new UTF8Encoding();
					string cabecera = unicode.GetString(mst.ToArray());
					SetCabecera(cabecera);

				}
				else if("Llave".Equals(te.Name))
				{
					// Obtener Llave Encriptada
					mst=new MemoryStream();
					buffer = new byte[1024];
					bytesInCopy = 0;
					size=te.Size;
					mst = new MemoryStream();
					while(bytesInCopy < size)
					{
						length = ti.Read(buffer,0,1024);
						mst.Write(buffer,0,length);
						bytesInCopy += length;
					}
					
					criptedKey = mst.ToArray();
				}
				else if("Formularios".Equals(te.Name))
				{
					//Obtener Cuerpo
					buffer = new byte[1024];
					bytesInCopy = 0;
					size=te.Size;
					mst = new MemoryStream();
					while(bytesInCopy < size)
					{
						length = ti.Read(buffer,0,1024);
						mst.Write(buffer,0,length);
						bytesInCopy += length;
					}

					//Leer del paquete
					mst.Position=0;
					// Decrypts and unpacks the inner package into the table; its key collection
					// becomes this method's result.
					IC=readArchivos(mst,criptedKey);
					
				}
				te = ti.GetNextEntry();
			}
			ti.Close();
			bis2.Close();
			return IC;
		}

		/// <summary>
		/// The file must already exist (FileMode.Open), and it is closed after the package is read.
		/// </summary>
		public override ICollection Consolidado(string nombre)
		{
        	FileStream file=new FileStream(nombre,FileMode.Open);
			ICollection IC = Consolidado(file); 
			file.Close();
			return IC;
		}

		public override ICollection Encriptado(string nombre)
		{
        	FileStream file=new FileStream(nombre,FileMode.Open);
			ICollection IC = Encriptado(file); 
			file.Close();
			return IC;
		}


		/// <summary>
		/// Decrypts with the fixed key and IV, then decompresses bzip2, then reads the tar, storing
		/// each entry as a MemoryStream. The returned Keys collection is a live view of the table,
		/// so it changes when the same reader loads another package.
		/// </summary>
		private ICollection Encriptado(Stream stream)
		{
			CryptoStream cs = new CryptoStream(stream, decryptor , CryptoStreamMode.Read);
			BZip2InputStream bis2=new BZip2InputStream(cs);
			TarInputStream ti=new TarInputStream(bis2);
			hashtable.Clear();
			// Lee el contenido del paquete 
			MemoryStream mst;

			//Se lee lo demas paquete
			TarEntry te=ti.GetNextEntry();
			while(te != null)
			{
				mst=new MemoryStream();
				byte[] buffer = new byte[1024];
				long bytesIn;
				bytesIn = 0;
				long size=te.Size;
				while(bytesIn < size)
				{
					int len = ti.Read(buffer,0,1024);
					mst.Write(buffer,0,len);
					bytesIn += len;
				}
				hashtable.Add(te.Name,mst);
				te = ti.GetNextEntry();
			}

			ti.Close();
			bis2.Close();
			cs.Close();
			return hashtable.Keys;
		}

		/// <summary>
		/// Ignores the private overload's result and returns the same live key collection.
		/// </summary>
		public override ICollection Encriptado(byte[] bytes)
		{
			MemoryStream ms = new MemoryStream(bytes);
			this.Encriptado(ms);
			ms.Close();
			return hashtable.Keys;
		}

		/// <summary>
		/// Unwraps the package key with RSA, using PKCS#1 v1.5 padding (OAEP false) and the private
		/// key from StrPrivateKey. It then reads the inner encrypted bzip2 tar the same way
		/// Encriptado does, and also closes ms, which the caller created.
		/// </summary>
		private ICollection readArchivos(MemoryStream ms,byte[] criptedKey)
		{
		

			ICryptoTransform decryptor;
			byte[] KEY = UtilesRSA.RSADecrypt(criptedKey,UtilesRSA.getPrivateKey(),false);
			decryptor= TDES.CreateDecryptor(KEY,IV);
			CryptoStream cs = new CryptoStream(ms,decryptor, CryptoStreamMode.Read);
        	BZip2InputStream bis2=new BZip2InputStream(cs);
			TarInputStream ti=new TarInputStream(bis2);

			MemoryStream mst;
			TarEntry te=ti.GetNextEntry();
			hashtable.Clear();
			while(te != null)
			{
				
				mst = new MemoryStream();

				byte[] buffer = new byte[1024];
				long bytesIn;
				bytesIn = 0;
				long size=te.Size;
				while(bytesIn < size)
				{
					int len = ti.Read(buffer,0,1024);
					mst.Write(buffer,0,len);
					bytesIn += len;
				}

				hashtable.Add(te.Name,mst);
				te=ti.GetNextEntry();
			}

			ti.Close();
			bis2.Close();
			cs.Close();
			ms.Close();
			
			return hashtable.Keys;
		}
        
		public override ICollection GetlistArchivos()
		{
			return hashtable.Keys;

		}

		public override Stream GetArchivo(string nombre)
		{
			return (Stream)hashtable[nombre];
		}

		public override object Archivo(Type tipo,string nombre)
		{
			FileStream file=new FileStream(nombre,FileMode.Open);
			object obj=Archivo(tipo,file);
			file.Close();
			return obj;

		}
		/// <summary>
		/// Single-object format: decryption and bzip2 wrap one XML document with no tar layer,
		/// which is deserialised as tipo.
		/// </summary>
		public override object Archivo(Type tipo, Stream stream)
		{
			CryptoStream cs = new CryptoStream(stream,decryptor, CryptoStreamMode.Read);
        	BZip2InputStream bis2=new BZip2InputStream(cs);
			XmlSerializer xmlserializer=new XmlSerializer(tipo);
			object ret= xmlserializer.Deserialize(bis2);

			bis2.Close();
			cs.Close();
			return ret;
		}
		/// <summary>
		/// Reads the whole decrypted, decompressed file until Read returns 0, then decodes it as
		/// UTF-16 little-endian.
		/// </summary>
		public override string String(string nombre)
		{
        	MemoryStream mst=new MemoryStream();
			FileStream file=new FileStream(nombre,FileMode.Open);
			CryptoStream cs = new CryptoStream(file,decryptor, CryptoStreamMode.Read);
        	BZip2InputStream bis2=new BZip2InputStream(cs);
			
			byte[] buffer = new byte[1024];
			int len;
			long bytesIn=0;
			do
			{
				len = bis2.Read(buffer,0,1024);
				mst.Write(buffer,0,len);
				bytesIn += len;

			}while(len!=0);
			bis2.Close();
			cs.Close();
			file.Close();
			byte[] bcad=mst.ToArray();
			UnicodeEncoding uu=new UnicodeEncoding();
			return uu.GetString(bcad);

		}



	}


	/// <summary>
	/// Every operation throws NotImplementedException; constructing one still runs the base
	/// assembly check.
	/// </summary>
	public class ReaderZIP : Reader
	{
		public ReaderZIP():base()
		{
			

		}

		public override ICollection Consolidado(byte[] bytes)
		{
			throw new NotImplementedException();
		}
		public override ICollection Consolidado(string nombre)
		{
			throw new NotImplementedException();
		}
		public override ICollection Encriptado(string nombre)
		{
			throw new NotImplementedException();
		}
		public override ICollection Encriptado(byte[] bytes)
		{
			throw new NotImplementedException();
		}
        
		public override ICollection GetlistArchivos()
		{
			throw new NotImplementedException();

		}

		public override Stream GetArchivo(string nombre)
		{
			throw new NotImplementedException();
		}

		public override object Archivo(Type tipo,string inFile)
		{
			throw new NotImplementedException();
		}
		public override object Archivo(Type tipo, Stream stream)
		{
			throw new NotImplementedException();
		}
		public override string String(string nombre)
		{
			throw new NotImplementedException();
		}
	}

	public class UtilesRSA
	{
		public UtilesRSA()
		{
		}



		/// <summary>
		/// Each call imports the given parameters into a new provider. DoOAEPPadding selects OAEP
		/// or PKCS#1 v1.5 padding and must match on both sides.
		/// </summary>
		public static byte[] RSAEncrypt(byte[] DataToEncrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)  
		{  
			RSACryptoServiceProvider provider = new RSACryptoServiceProvider();  
			provider.ImportParameters(RSAKeyInfo);  
			return provider.Encrypt(DataToEncrypt, DoOAEPPadding);  
		}

		public static byte[] RSADecrypt(byte[] DataToDecrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
		{    
			RSACryptoServiceProvider provider = new RSACryptoServiceProvider();  
			provider.ImportParameters(RSAKeyInfo);  
			return provider.Decrypt(DataToDecrypt, DoOAEPPadding);
		}

		/// <summary>
		/// Checks the calling assembly, meaning the one whose method called this getter, against
		/// this assembly's key. It then loads the public-key XML from the embedded resource with
		/// the system default encoding and exports only the public parameters.
		/// </summary>
		public static RSAParameters getPublicKey()
		{

			//Obtenemos los keys de los ensamlados
			byte[] publicKeyCurrent = System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKey();
			byte[] publicKeyCalling = System.Reflection.Assembly.GetCallingAssembly().GetName().GetPublicKey();
			//Comparamos los keys de los ensamblados
			Exception e = new Exception("Error de seguridad de ensamblados! No puede continuar.");
			if(publicKeyCurrent.Length != publicKeyCalling.Length)
			{
				//Los Keys son de diferente tamaño, aqui no debe continuar
				throw e;
			}
			for(int i=0;i<publicKeyCurrent.Length;i++)
			{
				if(publicKeyCalling[i] != publicKeyCurrent[i])throw e;
			}

			string xmlPublicKey=string.Empty;
			Assembly asm = typeof(UtilesRSA).Assembly;
			System.IO.Stream sMaster = asm.GetManifestResourceStream("MelriZo.SIT.UtilesEncriptacion.PublicKeys.xml");
			if (sMaster==null) throw new Exception("El recurso no existe");
			StreamReader sr = new StreamReader(sMaster,System.Text.Encoding.Default);
			xmlPublicKey = sr.ReadToEnd();
			sr.Close();

			RSACryptoServiceProvider TDES = new RSACryptoServiceProvider();
			TDES.FromXmlString(xmlPublicKey);
			return TDES.ExportParameters(false);


		}
		
		/// <summary>
		/// Runs the same assembly check, then builds the key from the XML in Reader.StrPrivateKey
		/// and exports the private parameters too, so StrPrivateKey must be set first. When
		/// readArchivos calls it, the calling assembly is this one and the check passes.
		/// </summary>
		public static RSAParameters getPrivateKey()
		{

			//Obtenemos los keys de los ensamlados
			byte[] publicKeyCurrent = System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKey();
			byte[] publicKeyCalling = System.Reflection.Assembly.GetCallingAssembly().GetName().GetPublicKey();
			//Comparamos los keys de los ensamblados
			Exception e = new Exception("Error de seguridad de ensamblados! No puede continuar.");
			if(publicKeyCurrent.Length != publicKeyCalling.Length)
			{
				//Los Keys son de diferente tamaño, aqui no debe continuar
				throw e;
			}
			for(int i=0;i<publicKeyCurrent.Length;i++)
			{
				if(publicKeyCalling[i] != publicKeyCurrent[i])throw e;
			}

			RSACryptoServiceProvider TDES = new RSACryptoServiceProvider();
			TDES.FromXmlString(Reader.StrPrivateKey);
			return TDES.ExportParameters(true);

		}

	}


}
