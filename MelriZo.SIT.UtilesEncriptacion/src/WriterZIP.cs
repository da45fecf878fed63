/*
 * Writer subclass whose constructor does nothing and whose Archivo, Consolidado, Encriptado and
 * String overrides all throw NotSupportedException, so calling any of them fails immediately.
 */
using System;

namespace MelriZo.SIT.UtilesEncriptacion
{
	/// <summary>
	/// Summary description for WriterZIP.
	/// </summary>
	public class WriterZIP : Writer
	{
		public WriterZIP()
		{
		}


		public override void Archivo(object obj, System.Type tipo, string outFile) { throw new NotSupportedException();}
		public override void Archivo(object obj, System.Type tipo, System.IO.Stream outStream) { throw new NotSupportedException();}
		public override void Consolidado(string nombre) { throw new NotSupportedException();}
		public override void Encriptado(string nombre) { throw new NotSupportedException();}
		public override void String(string inStr, string outFile) { throw new NotSupportedException();}
	}
}
