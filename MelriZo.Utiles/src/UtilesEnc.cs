using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Tar;
using System.Collections;
using ICSharpCode.SharpZipLib.Zip.Compression;
using System.Reflection;

namespace MelriZo.Utiles
{
	public delegate void TickEnc(int k);

	/// <summary>
	/// Utiles para procesamiento de archivos
	/// </summary>
	public class UtilesEnc
	{
		private TripleDESCryptoServiceProvider TDES;
		private byte[] Key;
		private byte[] IV;
		private ICryptoTransform encryptor { get { return TDES.CreateEncryptor(Key, IV); } }	// Mono: un transform nuevo por flujo
		private ICryptoTransform decryptor { get { return TDES.CreateDecryptor(Key, IV); } }

		public event TickEnc tick;
		private readonly int BLOCK_SIZE = DeflaterConstants.MAX_BLOCK_SIZE;

		/// <summary>
		/// Crea una nueva instancia de la clase que se encarga de manejar los archivos entre
		/// unidades aduaneras y el EVRITEC
		/// </summary>
		public UtilesEnc()
		{
			//Verificacion de ensamblados
			byte [] publicKey1 = Assembly.GetExecutingAssembly().GetName().GetPublicKey();   
			byte [] publicKey2 = Assembly.GetCallingAssembly().GetName().GetPublicKey();
			Exception ex = new Exception("Error de seguridad de ensamblados! No puede continuar.");
			if(publicKey1.Length != publicKey2.Length)    
			{    
				throw ex;
			}
			for (int i=0; i<publicKey1.Length; i++) 
			{    
				if (publicKey2[i] != publicKey1[i]) 
				{
					throw ex;
				}
			}

			//inicializacion del provider de criptografia de simetrica

			TDES = new TripleDESCryptoServiceProvider();
			Key = System.Convert.FromBase64String("PLACEHOLDERKEYPLACEHOLDERKEY0000");  //equivale a la llave privada
			IV = System.Convert.FromBase64String("IVPLACEHOLD=");

		}

		/// <summary>
		/// Empaqueta objetos y una planilla y los guarda en un archivo cifrado
		/// </summary>
		/// <param name="objs">Objetos a guardar</param>
		/// <param name="tipo">Tipo de los objetos</param>
		/// <param name="planilla">Planilla a guardar</param>
		/// <param name="outFile">archivo donde se guadaran los formularios y la planilla</param>
		public void EmpaquetarObjetos(Object[] objs, Type tipo,DataSet planilla, String outFile) 
		{
			FileStream fout = new FileStream(outFile, FileMode.Create);
			EmpaquetarObjetos(objs, tipo, planilla, fout);
			fout.Close();		
		}

		/// <summary>
		/// Empaqueta objetos y una planilla y los guarda en un stream cifrado
		/// </summary>
		/// <param name="objs">Objetos a guardar</param>
		/// <param name="tipo">Tipo de los objetos</param>
		/// <param name="planilla">Planilla a guardar</param>
		/// <param name="fout">stream donde se guadaran los formularios y la planilla</param>
		private void EmpaquetarObjetos(Object[] objs, Type tipo, object planilla, Stream fout) 
		{
			//Crea la pipeline de operaciones sobre el stream 
			CryptoStream fencrypth = new CryptoStream(fout, encryptor, CryptoStreamMode.Write);
			BZip2OutputStream fcomprh = new BZip2OutputStream(fencrypth, 9);
			TarOutputStream tout = new TarOutputStream(fcomprh);
			
			//cargar planilla
			MemoryStream dataIn = new MemoryStream();
			DataSet ds = (DataSet)planilla;
			ds.WriteXml(dataIn, XmlWriteMode.IgnoreSchema);

			TarEntry tarEntry = TarEntry.CreateTarEntry("planilla");
			tarEntry.Size = dataIn.Length;
			tout.PutNextEntry(tarEntry);
			tout.Write(dataIn.ToArray(), 0, (int)dataIn.Length);
			tout.CloseEntry();
			dataIn.Close();
	
			for(int i = 0; i < objs.Length; i++)
			{
				//Decide el tipo de serializador
				XmlSerializer ser = new XmlSerializer(tipo);
				dataIn = new MemoryStream();
				ser.Serialize(dataIn, objs[i]);
				//Obtiene el archivo serializado
				Byte[] data = dataIn.ToArray();
				tarEntry = TarEntry.CreateTarEntry("formulario" + i);
				tarEntry.Size = data.Length;
				tout.PutNextEntry(tarEntry);
				tout.Write(data, 0, data.Length);
				tout.CloseEntry();
				dataIn.Close();
				if(tick!=null) tick(i+1);
			}
			tout.Close();
			fcomprh.Close();
			fencrypth.Close();
		}
		
		/// <summary>
		/// Desempaqueta la planilla de un archivo
		/// </summary>
		/// <param name="fileName">Archivo a abrir</param>
		/// <returns>la planilla</returns>
		public DataSet DesEmpaquetarPlanilla(String fileName) 
		{
			FileStream fin = null;
			try
			{    
				fin = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch(Exception e)
			{
                System.Console.WriteLine(e.ToString());
				throw new Exception(e.ToString());
			}
			DataSet planilla = DesEmpaquetarPlanilla(fin);
			fin.Close();
			return planilla;
		}
		/// <summary>
		/// Desempaqueta la planilla de un stream
		/// </summary>
		/// <param name="fin">stream a entregar</param>
		/// <returns>la planilla</returns>
		public DataSet DesEmpaquetarPlanilla(Stream fin) 
		{
			CryptoStream fencrypth = new CryptoStream(fin, decryptor, CryptoStreamMode.Read);
			BZip2InputStream tin = new BZip2InputStream(fencrypth);
			TarInputStream tarin = new TarInputStream(tin);

			//sacar la planilla del archivo
			TarEntry tarEntry = tarin.GetNextEntry();
			DataSet ds = null;

			while (tarEntry != null) 
			{
				if( "planilla".Equals(tarEntry.Name) )
				{
					ds = new DataSet();
					MemoryStream mout = new MemoryStream();
					//la escritura se debe hacer por partes porque sino da error
					byte[] buf = new byte[1024];
					for(long k = 0; k < tarEntry.Size; )
					{
						int size = tarin.Read(buf, 0, 1024);
						mout.Write(buf, 0, size);
						k = k + size;
					}
					mout.Position =0;
					ds.ReadXml(mout);
					mout.Close();
				}					
				tarEntry = tarin.GetNextEntry();
			}
			tarin.Close();
			tin.Close();
			fencrypth.Close();
			fin.Close();
			return ds;
		}
		/// <summary>
		/// Desempaqueta los objetos de un archivo
		/// </summary>
		/// <param name="fileName">Archivo a abrir</param>
		/// <param name="tipo">tipo de los formularios a recibir</param>
		/// <returns>los objetos que contiene el archivo</returns>
		public Object[] DesEmpaquetarObjetos(String fileName, Type tipo) 
		{	
			FileStream fin = null;
			try
			{    
				fin = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch(Exception e)
			{
                System.Console.WriteLine(e.ToString());
				throw new Exception(e.ToString());
			}
			Object [] objs = DesEmpaquetarObjetos(fin, tipo);
			fin.Close();
			return objs;
		}
		/// <summary>
		/// Desempaqueta los objetos de un archivo
		/// </summary>
		/// <param name="fin">stream donde estan los datos empaquetados</param>
		/// <param name="tipo">tipo de los formularios a recibir</param>
		/// <returns>los objetos que contiene el archivo</returns>
		private Object[] DesEmpaquetarObjetos(Stream fin, Type tipo) 
		{	ArrayList forms = new ArrayList();
			CryptoStream fencrypth = new CryptoStream(fin, decryptor, CryptoStreamMode.Read);
			BZip2InputStream tin = new BZip2InputStream(fencrypth);
			TarInputStream tarin = new TarInputStream(tin);


			//inicia el ciclo para sacar los objetos del archivo
			TarEntry tarEntry = tarin.GetNextEntry();
			int i = 1;
			while (tarEntry != null) {
				if( tarEntry.Name.StartsWith("formulario") )
				{
					MemoryStream mout = new MemoryStream();
					//la escritura se debe hacer por partes porque sino da error
					byte[] buf = new byte[1024];
					for(long k = 0; k < tarEntry.Size;)
					{
						int size = tarin.Read(buf, 0, 1024);
						mout.Write(buf, 0, size);
						k= k+ size;
					}
					XmlSerializer ser = new XmlSerializer(tipo);
					mout.Position =0;
					object form = ser.Deserialize(mout);
					forms.Add(form);
					if(tick!=null) tick(i++);
				}
				
				tarEntry = tarin.GetNextEntry();
			}
			tarin.Close();
			tin.Close();
			fencrypth.Close();
			fin.Close();

			return forms.ToArray();
		}
		/// <summary>
		/// Empaqueta un objeto y lo guarda en un archivo cifrado y con firma
		/// </summary>
		/// <param name="obj">Objeto a guardar</param>
		/// <param name="tipo">Tipo del objeto</param>
		/// <param name="outFile">Nombre del archivo de salida</param>
		public  void EmpaquetarObjeto(Object obj, Type tipo, String outFile) 
		{
			FileStream fout = new FileStream(outFile, FileMode.Create);
			XmlSerializer ser = new XmlSerializer(tipo);

			//Crea stream de memoria para guardar el objeto serializado 
			MemoryStream dataIn = new MemoryStream();
			ser.Serialize(dataIn, obj);
			dataIn.Position = 0;

			//Crea la firma y la guarda en un stream
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
			MemoryStream xmlDoc = UtilesRSA.SignXmlFile(dataIn, rsa);
			byte [] data = xmlDoc.ToArray();

			//Crea la pipeline de operaciones sobre el stream 
			CryptoStream fencrypth = new CryptoStream(fout, encryptor, CryptoStreamMode.Write);
			BZip2OutputStream fcomprh = new BZip2OutputStream(fencrypth, BLOCK_SIZE);
			//escribe en el stream de salida
			fcomprh.Write(data, 0, data.Length);
			
			fcomprh.Close();
			fencrypth.Close();
			fout.Close();		
	
		}
		/// <summary>
		/// Desempaqueta un objeto de un archivo
		/// </summary>
		/// <param name="fileName">Archivo a abrir</param>
		/// <param name="tipo">Tipo de objeto a retornar</param>
		/// <returns>El objeto que contiene el archivo</returns>
		public object DesEmpaquetarObjeto(string fileName, Type tipo) 
		{	
			if(!VerificaArchivoXml(fileName))
			{
				throw new Exception("El archivo no tiene una firma valida");
			}

			FileStream fin = null;
			try
			{    
				fin = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch(Exception e)
			{
                System.Console.WriteLine(e.ToString());
				throw new Exception(e.ToString());
			}
			CryptoStream fencrypth = new CryptoStream(fin, decryptor, CryptoStreamMode.Read);
			BZip2InputStream fdecompr = new BZip2InputStream(fencrypth);
			XmlSerializer ser = new XmlSerializer(tipo);
			object objs = ser.Deserialize(fdecompr);
			fdecompr.Close();
			fencrypth.Close();				
			fin.Close();

			return objs;
		}

		/// <summary>
		/// Verifica la firma de un archivo XML
		/// </summary>
		private  bool VerificaArchivoXml(string fileName) 
		{
			Stream fin = null;
			try
			{
				fin = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch(Exception e)
			{
                System.Console.WriteLine(e.ToString());
				throw new Exception(e.ToString());
			}

			CryptoStream fencrypth = new CryptoStream(fin, decryptor, CryptoStreamMode.Read);
			BZip2InputStream fdecompr = new BZip2InputStream(fencrypth);

			bool ret = UtilesRSA.VerifyXmlFile(fdecompr);
			fdecompr.Close();
			fencrypth.Close();				
			fin.Close();

			return ret;
		}


		/// <summary>
		/// Guarda un objeto firmado en un archivo XML en claro.
		/// </summary>
		/// <param name="obj">Objeto a guardar</param>
		/// <param name="tipo">Tipo del objeto</param>
		/// <param name="outFile">Nombre del archivo de salida</param>
		private  void mostrarXMLClaro(Object obj, Type tipo, String outFile) 
		{
			FileStream fout = new FileStream(outFile+"-claro.xml", FileMode.Create);
			XmlSerializer ser = new XmlSerializer(tipo);

			//Crea stream de memoria para guardar el objeto serializado 
			MemoryStream dataIn = new MemoryStream();
			ser.Serialize(dataIn, obj);
			dataIn.Position = 0;

			//Crea la firma y la guarda en un stream
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
			MemoryStream xmlDoc = UtilesRSA.SignXmlFile(dataIn, rsa, true );
			xmlDoc.Position = 0;
			byte[] buf = new byte[1024];
			long k =0;
			long tam = xmlDoc.Length;
			while(k < tam)
			{
				int size = xmlDoc.Read(buf, 0, 1024);
				fout.Write(buf, 0, size);
				k +=size;
			}
			fout.Close();		
	
		}

		/// <summary>
		/// Empaqueta un documento XML y lo guarda en un archivo
		/// </summary>
		/// <param name="xmlDoc">Documento XML</param>
		/// <param name="outFile">Nombre del archivo de salida</param>
		public  void EmpaquetarXMLDocument(XmlDocument xmlDoc, String outFile) 
		{	//se escribe el xml en el stream de memoria
			MemoryStream msmem =  new MemoryStream();
			XmlTextWriter writer = new XmlTextWriter(msmem, null);
			writer.Formatting = Formatting.Indented;
			xmlDoc.WriteTo(writer);
			writer.Flush();
			msmem.Position = 0;
			//empaquetamiento del stream de momoria
			EmpaquetarStream( msmem, outFile);
		}

		/// <summary>
		/// Desempaqueta un documento XML de un arhivo
		/// </summary>
		/// <param name="inFile">Archivo a abrir</param>
		/// <returns>el documento XML</returns>
		public  XmlDocument DesEmpaquetarXMLDocumento(String inFile) 
		{
			MemoryStream msmem =  new MemoryStream();

			//desempaquetamiento del archivo hacia el stream de memoria
			DesEmpaquetarStream(inFile, msmem);
			msmem.Position = 0;
			//Se crea documento XMl
			XmlTextReader reader = new XmlTextReader(msmem);
			reader.XmlResolver = null;
			XmlDocument xdom = new XmlDocument();
			xdom.XmlResolver = null;
			xdom.Load(reader);
			return xdom;
		}

		/// <summary>
		/// Criptografia de un string.
		/// </summary>
		/// <param name="inStr">Cadena a criptografiar</param>
		/// <param name="outFile">Archivo de salida</param>
		public void CriptarString(String inStr, String outFile) 
		{
			byte[] dataIn = new UnicodeEncoding() .GetBytes(inStr);
			MemoryStream msInStr = new MemoryStream(dataIn);
			EmpaquetarStream(msInStr, outFile);
		}

		/// <summary>
		/// Decriptografia de un string.
		/// </summary>
		/// <param name="inFile">Archivo de entrada</param>
		/// <returns>la cadena desencriptada</returns>
		public String DecriptarString(String inFile) 
		{
			MemoryStream msOutStr = new MemoryStream();
			DesEmpaquetarStream(inFile, msOutStr);
			
			byte[] dataIn = msOutStr.ToArray();
			
			return new UnicodeEncoding() .GetString(dataIn);
		}

		/// <summary>
		/// Empaquetamiento de un archivo.
		/// </summary>
		/// <param name="inFile">Archivo de entrada</param>
		/// <param name="outFile">Archivo de salida</param>
		public  void EmpaquetarArchivo(String inFile, String outFile) 
		{
			Stream fin;
			fin = new FileStream(inFile, FileMode.Open, FileAccess.Read);
			EmpaquetarStream(fin, outFile);
			fin.Close();
		}

		/// <summary>
		/// Empaquetamiento de un stream.
		/// </summary>
		/// <param name="inStream">Stream de entrada</param>
		/// <param name="outFile">Archivo de salida</param>
		public  void EmpaquetarStream(Stream inStream, String outFile) 
		{
			FileStream fout;
			fout = new FileStream(outFile, FileMode.Create);
			//Crea la pipeline de operaciones sobre el stream de salida
			CryptoStream encrypt = new CryptoStream(fout, encryptor, CryptoStreamMode.Write);
			BZip2OutputStream comprh = new BZip2OutputStream(encrypt, BLOCK_SIZE);
			byte[] buf = new byte[1024];
            long k = 0L, tam = inStream.Length;
			while(k< tam)
			{
				int size = inStream.Read(buf, 0, 1024);
				comprh.Write(buf, 0, size);
				k += size;
			}

			comprh.Close();
			encrypt.Close();
			fout.Close();		
		}
	
		/// <summary>
		/// Desempaquetamiento de un archivo.
		/// </summary>
		/// <remarks>El archivo debe ser creado con el metodo EmpaquetarAchivo</remarks>
		/// <param name="inFile">Archivo de entrada</param>
		/// <param name="outFile">Archivo de salida</param>
		public void DesEmpaquetarArchivo(String inFile, String outFile) 
		{
			FileStream fout = new FileStream(outFile, FileMode.Create);
			DesEmpaquetarStream(inFile, fout);
			fout.Close();
		}

		/// <summary>
		/// Desempaquetamiento de un archivo a un stream de salida
		/// </summary>
		/// <remarks>El archivo debe ser creado con el metodo EmpaquetarAchivo</remarks>
		/// <param name="inFile">Archivo de entrada</param>
		/// <param name="outStream">Stream de salida</param>
		public void DesEmpaquetarStream(String inFile, Stream outStream) 
		{
			Stream fin;
			try
			{    
				fin = new FileStream(inFile, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch(Exception e)
			{
                System.Console.WriteLine(e.ToString());
				throw new Exception(e.ToString());
			}
			CryptoStream decrypth = new CryptoStream(fin, decryptor, CryptoStreamMode.Read);
            BZip2InputStream decomprh = new BZip2InputStream(decrypth);

            byte[] buf = new byte[1024];
		    
            long k=0;
			while( true )
			{
				int Size = decomprh.Read( buf, 0, 1024);
				outStream.Write( buf, 0, Size );
				k+= Size;
				if( Size == 0 ) break;	// end of data		
			}
			
			decomprh.Close() ;
			decrypth.Close();
			fin.Close();
		}
		/// <summary>
		/// Empaquetamiento multiple de archivo.
		/// </summary>
		/// <param name="filename">Archivos de entrada</param>
		/// <param name="outFile">Archivo de salida</param>
		public  void EmpaquetarArchivos(String[] filename, String outFile) 
		{
			int i = filename.Length;

			Object[] streams = new Object[i];
			for(int j=0;j < filename.Length;j++)
			{
				Stream fin;
				fin = new FileStream(filename[j], FileMode.Open);
				streams[j] = (Object)fin;
			}
			EmpaquetarStreams(streams, filename, outFile);
		}
		/// <summary>
		/// Empaquetamiento de streams.
		/// </summary>
		/// <param name="objs">Streams de entrada</param>
		/// <param name="names">Nombres de las entradas</param>
		/// <param name="outFile">Archivo de salida</param>
		public  void EmpaquetarStreams(Object[] objs, String[] names, String outFile) 
		{
			FileStream fout;
			fout = new FileStream(outFile, FileMode.Create);
			
			// sets up the pipeline of operations on the output file stream
			CryptoStream fencrypt = new CryptoStream(fout, encryptor, CryptoStreamMode.Write);
			BZip2OutputStream fcomprh = new BZip2OutputStream(fencrypt, 9);
			TarOutputStream tout = new TarOutputStream(fcomprh);
			Stream inStream;
			for(int i = 0; i < objs.Length;i++)
			{
				inStream = (Stream) objs[i];
				TarEntry tarEntry = TarEntry.CreateTarEntry(names[i]);
				tarEntry.Size = inStream.Length;
				tout.PutNextEntry(tarEntry);
				byte[] buf = new byte[1024];		
				long k = 0, tam = inStream.Length;
				while(k < tam)
				{
					int size = inStream.Read(buf, 0, 1024);
					tout.Write(buf, 0, size);
					k += size;
				}
				tout.CloseEntry();
				fcomprh.Flush();
				inStream.Close();
			}
			tout.Close();
			fcomprh.Close();
			fencrypt.Close();
			fout.Close();		
		}

		/// <summary>
		/// Desempaquetamiento de un archivo en varios archivos de salida
		/// </summary>
		/// <remarks>El archivo debe ser creado con el metodo EmpaquetarStreams</remarks>
		/// <param name="inFile">Archivo de entrada</param>
		/// <param name="directorio">Directorio de salida</param>
		public void DesEmpaquetarArchivos(String inFile, String directorio) 
		{
			Object[] streams = DesEmpaquetarStreams(inFile);
			FileStream fout;
			MemoryStream mst;
			for(int i = 0; i < streams.Length; ++i)
			{
				fout = new FileStream(Path.Combine(directorio, "entryOutx"+i+".txt"), FileMode.Create);
				mst = (MemoryStream)streams[i];
				byte[] buf =  mst.ToArray();
				fout.Write(buf, 0, buf.Length);
				fout.Close();
			}
		}
		/// <summary>
		/// Desempaquetamiento de streams
		/// </summary>
		/// <remarks>El archivo debe ser creado con el metodo EmpaquetarStreams</remarks>
		/// <param name="inFile">Archivo de entrada</param>
		/// <returns>los streams que contiene el archivo</returns>
		public Object[] DesEmpaquetarStreams(String inFile) 
		{
			Stream fin;
			try
			{    
				fin = new FileStream(inFile, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch(Exception e)
			{
                System.Console.WriteLine(e.ToString());
				throw new Exception(e.ToString());
			}
            CryptoStream fencrypth = new CryptoStream(fin, decryptor, CryptoStreamMode.Read);
			BZip2InputStream fdecompr = new BZip2InputStream(fencrypth);
			TarInputStream tarin = new TarInputStream(fdecompr);
			MemoryStream mount;
            ArrayList streams = new ArrayList();
			TarEntry tarEntry = null;
			do
			{
				tarEntry = tarin.GetNextEntry();
				if (tarEntry != null) {
					mount = new MemoryStream();

					byte[] buf = new byte[1024];		
					long k = 0, tam = tarEntry.Size;
					while(k< tam)
					{
						int size = tarin.Read(buf, 0, 1024);
						mount.Write(buf, 0, size);
						k += size;
					}
                    
					streams.Add(mount);
				}
			} 
			while (tarEntry != null);
			
			tarin.Close();
			fdecompr.Close();
			fencrypth.Close();
			fin.Close();
			return streams.ToArray();
		}
	}
}
