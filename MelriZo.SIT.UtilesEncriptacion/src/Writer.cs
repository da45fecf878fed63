/*
 * Base for writers that collect named entries in memory and leave writing them out to subclasses.
 * The Add overloads turn a DataSet (XML without schema), a stream or an XML-serialised object into
 * a byte array stored under a name. The abstract Archivo, Consolidado, Encriptado and String
 * members produce the output. As in Reader, the constructor rejects callers from an assembly with
 * a different public key. GetInstanceDEC and GetInstanceZIP hand out one shared instance per kind,
 * so all callers add to the same table.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections;
using System.Data;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.BZip2;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Reflection;
namespace MelriZo.SIT.UtilesEncriptacion 
{
	public abstract class Writer
	{
		/// <summary>
		/// Maps entry name to byte array; Hashtable.Add throws if a name is added twice.
		/// </summary>
		protected Hashtable archivos=null;
		protected string nit,periodoMes,periodoAnio,id,tipo;

		private static Writer writerDEC=null,writerZIP=null;

		public abstract void Archivo(object obj,Type tipo,string outFile);
		public abstract void Archivo(object obj,Type tipo,Stream outStream);
		public abstract void Consolidado(string nombre);
		public abstract void Encriptado(string nombre);
		public abstract void String(string inStr,string outFile);
		
		
		public Writer()
		{


			//Obtenemos los keys de los ensamlados
			byte[] publicKeyCurrent = System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKey();
			byte[] publicKeyCalling = Reader.GetEnsambladoExterno().GetName().GetPublicKey();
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

			archivos = new Hashtable();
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
		public static Writer GetInstanceDEC()
		{
			if(writerDEC==null)
				writerDEC = new WriterDEC();
			
			return writerDEC;
		}
		public static Writer GetInstanceZIP()
		{
			if(writerZIP==null)
				writerZIP = new WriterZIP();
			
			return writerZIP;
		}

		public void Add(string nombre,DataSet dataSet)
		{
			MemoryStream stream = new MemoryStream();
			dataSet.WriteXml((Stream)stream,XmlWriteMode.IgnoreSchema);
			archivos.Add(nombre,stream.ToArray());		
		}
		/// <summary>
		/// Copies from the stream's current position in 100 KB chunks up to its Length, stopping
		/// early if Read returns nothing. After each chunk it forces a garbage collection and waits
		/// for finalizers. The stream must support Length.
		/// </summary>
		public void Add(string nombre,Stream stream)
		{
			MemoryStream memoria=new MemoryStream();
			byte[] buffer=new byte[102400];
			long sizeIn=0;
			long sizeStrem=stream.Length;
			while(sizeIn < sizeStrem)
			{
				int len=stream.Read(buffer,0,102400);
				if(len<=0) break;
				memoria.Write(buffer,0,len);
				sizeIn +=len ;
				System.GC.Collect(5);
				System.GC.WaitForPendingFinalizers();
			}

			archivos.Add(nombre,memoria.ToArray());		
		}
		public void Add(string nombre,object objetoSerializado, Type tipo)
		{
			XmlSerializer xmlserializer=new XmlSerializer(tipo);
			MemoryStream stream = new MemoryStream();
			xmlserializer.Serialize(stream, objetoSerializado);
			byte[] buffer=stream.ToArray();
			archivos.Add(nombre,buffer);		
		}


	}

}
