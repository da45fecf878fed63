/*
 * Builds, writes and reads back the tax system's .dec files and the packing helpers under them,
 * working in a fresh temporary folder per test. The constructor sets Reader's static private key
 * to the project's key pair, so reading works in every test; one test swaps that key and the next
 * instance puts it back. Tabla builds one-row string tables from name/value pairs, and DatosF110
 * uses it to assemble a full declaration. GenerarDEC answers with a text that Ruta checks and cuts
 * the output path from. The tests run the round trip for each document type, the lower-level
 * Writer and Reader, the encrypting and asymmetric packers, XML signing, and the error answers.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using MelriZo.Formulario;
using MelriZo.GenerarDEC;
using MelriZo.SIT.UtilesEncriptacion;
using MelriZo.Utiles;
using UtilesRSA = MelriZo.Utiles.UtilesRSA;
using Xunit;

namespace Facilito.Tests
{
	/// <summary>
	/// Disposable so each test's temporary folder and everything written into it are removed.
	/// </summary>
	public class MelriZoTests : IDisposable
	{
		// Llave privada del par hecho para el proyecto (la publica va en PublicKeys.xml de MelriZo.Utiles y MelriZo.SIT.UtilesEncriptacion)
		internal const string LlavePrivada = "<RSAKeyValue><Modulus>kiBc9fOk2HimceH2WLzoR5MZRozgcIVWJz4ZUEC+ieoHi2q2SFplnFuLQKqwfV1YIKTfOESZ8hspXbj+AcQ1xP/IV2T27flMMNrIpEaXNlLjHtWvsdt50Wyjy08guoCLisCmIlsRqvZB7TbTmUMe/dKfmRSy6Ke6EcTHpslZrn0=</Modulus><Exponent>AQAB</Exponent><P>1SNVSBGRv/DkL0rZwPcP091PGPOaBepFk0MAVpqIVIO9z28WSLM8YWly2zgiCQ5nKZCvsAs2n0dyb3IMMy1Gaw==</P><Q>r4Mr8Fpy/yuYunEQbh1jL7IcDoduyWak10OAx43OQtFBeA//fnR5aXGAl9YnsoU3brVG4KrNKNm9fLnFNZsItw==</Q><DP>Xi00m5mXyzYHvZXXTdpdFgJt1tqcrgxsHbu3RI0XvDBSCHxPXmREQ86yP4c4EsRYdRdHagQqaIrLV88O8PYKbQ==</DP><DQ>d8bH1KaVdiiVeR8x/EPX7bPaS9wHMjD3a+SoXQccbSMLT9lzHiR0uw33mSdQPheFxeq2bRqDGk7GbvkEadncrw==</DQ><InverseQ>hiVktvfXNMY1v7jmaUJgvDR5gTC+VnXj17UhJMOarKoywLKJt9wVRRJBPjJtjNiudXZ0bTI53g0J76oZYEnVAQ==</InverseQ><D>iGn3/o+We5OeZsA4lry7512Wgfsv5ztCo13gib/3YI5+vpM/Wioxo5b+V79BBbendsoTrNa2FINwyZLSZdnDCxufCe8JOxNbxxMn+23JYAVlMV9Wv92fLZEWwNUYfUUQ64GNh7tp9Luw5Ufyofz6ikrRtNqcsxleArCRQdBlxe0=</D></RSAKeyValue>";

		/// <summary>
		/// A Guid in "N" format, 32 hex digits with no hyphens, keeps folders of concurrent tests
		/// apart.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "melrizo-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Reader.StrPrivateKey is static and the bad-key test replaces it, so it is restored on
		/// every construction.
		/// </summary>
		public MelriZoTests() { Directory.CreateDirectory(dir); Reader.StrPrivateKey = LlavePrivada; }
		/// <summary>
		/// Recursive delete takes the generated .dec files and unpacked outputs with the folder.
		/// </summary>
		public void Dispose() { Directory.Delete(dir, true); }

		/// <summary>
		/// columnasValores alternates column name and value: ("T", "A", "uno") gives table T with
		/// column A and one row holding "uno".
		/// </summary>
		static DataTable Tabla(DataSet ds, string nombre, params string[] columnasValores)
		{
			// Tables.Add throws if the data set already has a table of that name.
			DataTable t = ds.Tables.Add(nombre);
			DataRow r = t.NewRow();
			// Columns are added without a type, so they hold strings, and each value is stored in
			// the one row as it goes.
			for (int i = 0; i < columnasValores.Length; i += 2) { t.Columns.Add(columnasValores[i]); r[columnasValores[i]] = columnasValores[i + 1]; }
			t.Rows.Add(r);
			return t;
		}

		static DataSet DatosF110()
		{
			DataSet ds = new DataSet();
			// Header, detail, footer and summary tables make up an F110 declaration; every value
			// is text.
			Tabla(ds, "F110_Cabecera", "FUNCIONARIODEPENDIENTE", "S", "ANEXO71", "1", "ANEXO72", "2", "ANEXO80", "3", "NUMEROORDEN", "77",
				"NUMERONIT", "4455", "PERIODOMES", "7", "PERIODOANIO", "2023", "NOMBREEMPLEADO", "Ana", "DOMICILIOEMPLEADO", "Calle 1",
				"DOCUMENTOIDENTIDAD", "555", "EXPEDIDOEN", "LP", "NOMBREEMPLEADOR", "Acme", "NITEMPLEADOR", "9", "DOMICILIOEMPLEADOR", "Av 2");
			Tabla(ds, "F110_Detalle", "NRO", "1", "NIT", "12", "NUMERO_FACTURA", "100", "NUMERO_ORDEN", "200", "FECHA", "01/07/2023", "IMPORTE", "50.5", "CODIGOCONTROL", "AB-CD");
			Tabla(ds, "F110_Pie", "SUMARUBRO1", "50.5", "TOTALRUBRO1", "50", "PAGOCUENTA", "6", "LUGAR", "La Paz", "DIA", "8", "MES", "7", "ANO", "2023");
			Tabla(ds, "F110_Cabecera_Resumen", "NIT", "4455", "TOTAL", "50.5");
			return ds;
		}

		static string Ruta(string respuesta)
		{
			// GenerarDEC reports success as text starting with "EXITO:" and the file path after
			// "archivo: ".
			Assert.StartsWith("EXITO:", respuesta);
			// 9 is the length of "archivo: ", so the path starts right after the marker.
			return respuesta.Substring(respuesta.IndexOf("archivo: ") + 9);
		}

		[Fact]
		public void GenerarDEC_cada_tipo_y_AbreDEC()
		{
			GeneraDEC g = new GeneraDEC();
			DataSet f = DatosF110();

			// The F110 declaration is written to the temporary folder and read back with the same
			// type code.
			DataSet leido = g.AbreDEC("F110", Ruta(g.GenerarDEC(f, "F110", dir)));
			Assert.Equal(" -- Abierto OK -- ", leido.Tables["Respuesta"].Rows[0]["respuesta"]);
			Assert.Equal("555", leido.Tables["F110_Cabecera"].Rows[0]["DOCUMENTOIDENTIDAD"]);
			// NUMERONIT reads back empty even though "4455" was written.
			Assert.Equal("", leido.Tables["F110_Cabecera"].Rows[0]["NUMERONIT"]);
			Assert.Equal("AB-CD", leido.Tables["F110_Detalle"].Rows[0]["CODIGOCONTROL"]);
			Assert.Equal("La Paz", leido.Tables["F110_Pie"].Rows[0]["LUGAR"]);

			string i110 = Ruta(g.GenerarDEC(f, "I110", dir));
			// The name up to its last underscore ends with "i", the NIT 4455, the year 2023 and
			// the month "7" padded to "07".
			Assert.EndsWith("i4455202307_", i110.Substring(0, i110.LastIndexOf('_') + 1));
			Reader r = Reader.GetReaderDEC();
			// Consolidado reads a whole file and exposes its header fields and named entries.
			r.Consolidado(i110);
			Assert.Equal("I110", r.Tipo);
			FormularioBase form = (FormularioBase)r.GetObjeto("I110_FORM", typeof(FormularioBase));
			Assert.Equal(7, form.Secciones.Count);
			// The NIT written in the summary table lands in box 5 of the form's first section.
			Assert.Equal("4455", form.Secciones[0].Casillas[5].Dato);
			Assert.Equal("4455", r.GetDataSet("I110.DSS").Tables[0].Rows[0]["NIT"]);

			File.WriteAllText(Path.Combine(dir, "libro.ventas.xml"), "<libro>ventas</libro>");
			DataSet l = new DataSet();
			Tabla(l, "FLCV_Cabecera_Resumen", "NIT", "4455", "Mes", "7", "Anio", "2023");
			Tabla(l, "FLCV_Cabecera", "TOTAL", "10");
			// The detail row points at a file by folder, ending in a backslash, and by name; the
			// book file is packed inside the .dec.
			Tabla(l, "FLCV_Detalle", "Ruta", dir + "\\", "NombreArchivo", "libro.ventas.xml");
			string flcv = Ruta(g.GenerarDEC(l, "FLCV", dir));
			// The book file name is "FLCV" followed by NIT, year and two-digit month.
			Assert.EndsWith("FLCV4455202307.dec", flcv);
			r.Consolidado(flcv);
			// The packed file comes back under "FLCV_" plus the part of its name before the first
			// dot, "libro", with its bytes unchanged.
			Assert.Equal("<libro>ventas</libro>", Encoding.UTF8.GetString(((MemoryStream)r.GetStream("FLCV_libro")).ToArray()));
			Assert.Equal("10", r.GetDataSet("FLCV.DSS").Tables["FLCV_Cabecera"].Rows[0]["TOTAL"]);

			// An unknown type code is answered with an error text, compared here ignoring case.
			Assert.StartsWith("ERROR:", g.GenerarDEC(f, "F999", dir), StringComparison.OrdinalIgnoreCase);
		}

		[Fact]
		public void Writer_Consolidado_y_Reader_con_la_llave_privada()
		{
			string dec = Path.Combine(dir, "c.dec");
			Writer w = Writer.GetInstanceDEC();
			// Header fields set on the writer come back on the reader after Consolidado.
			w.Nit = "7788"; w.Tipo = "PRUEBA"; w.PeriodoMes = "03"; w.PeriodoAnio = "2024"; w.Id = "1";
			DataSet ds = new DataSet("D");
			Tabla(ds, "T", "A", "uno");
			w.Add("datos", ds);
			// Objects are added with their type; a data set is added without one.
			w.Add("casilla", new CasillaDato("X", "dos"), typeof(CasillaDato));
			w.Consolidado(dec);

			Reader r = Reader.GetReaderDEC();
			// This reader gets the key through its own Llave instead of the static key.
			r.Llave = LlavePrivada;
			// Reading from bytes returns the names of the stored entries: one data set and one
			// object make 2.
			ICollection nombres = r.Consolidado(File.ReadAllBytes(dec));
			Assert.Equal(2, nombres.Count);
			Assert.Equal("7788", r.Nit);
			Assert.Equal("2024", r.PeriodoAnio);
			Assert.Equal("uno", r.GetDataSet("datos").Tables["T"].Rows[0]["A"]);
			Assert.Equal("dos", ((CasillaDato)r.GetObjeto("casilla", typeof(CasillaDato))).Dato);
		}

		[Fact]
		public void UtilesEnc_y_UtilesAsi_empaquetan_y_desempaquetan()
		{
			DataSet ds = new DataSet("P");
			Tabla(ds, "T", "A", "uno");
			object[] objs = { new CasillaDato("X", "dos"), new CasillaDato("Y", "tres") };

			string enc = Path.Combine(dir, "e.bin");
			UtilesEnc e = new UtilesEnc();
			// The encrypting packer stores the objects and the data set in one file, and each can
			// be unpacked on its own.
			e.EmpaquetarObjetos(objs, typeof(CasillaDato), ds, enc);
			Assert.Equal("uno", e.DesEmpaquetarPlanilla(enc).Tables["T"].Rows[0]["A"]);
			Assert.Equal("tres", ((CasillaDato)e.DesEmpaquetarObjetos(enc, typeof(CasillaDato))[1]).Dato);
			string salida = Directory.CreateDirectory(Path.Combine(dir, "salida")).FullName;
			File.WriteAllText(Path.Combine(dir, "uno.txt"), "uno");
			e.EmpaquetarArchivos(new[] { Path.Combine(dir, "uno.txt") }, Path.Combine(dir, "f.bin"));
			e.DesEmpaquetarArchivos(Path.Combine(dir, "f.bin"), salida);
			// Unpacked files take the name "entryOutx" plus their index with the original
			// extension, so the only packed file becomes "entryOutx0.txt".
			Assert.Equal("uno", File.ReadAllText(Path.Combine(salida, "entryOutx0.txt")));

			string asi = Path.Combine(dir, "a.bin");
			File.WriteAllText(Path.Combine(dir, "llave.xml"), LlavePrivada);
			// The asymmetric packer takes the path of a key file rather than the key text.
			UtilesAsi.PrivateKey = Path.Combine(dir, "llave.xml");
			UtilesAsi a = new UtilesAsi();
			a.EmpaquetarObjetos(objs, typeof(CasillaDato), ds, asi);
			Assert.Equal("uno", new UtilesAsi().DesEmpaquetarPlanilla(asi).Tables["T"].Rows[0]["A"]);
			// The byte-array overload reads the same packed file as the path overload.
			object[] leidos = new UtilesAsi().DesEmpaquetarObjetos(File.ReadAllBytes(asi), typeof(CasillaDato));
			Assert.Equal(2, leidos.Length);
			Assert.Equal("Y", ((CasillaDato)leidos[1]).Nombre);
		}

		static MemoryStream Firmado(string xml)
		{
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(LlavePrivada);
			// The XML is signed with a provider loaded from the private key.
			MemoryStream m = UtilesRSA.SignXmlFile(new MemoryStream(Encoding.UTF8.GetBytes(xml)), rsa);
			// The stream is rewound so the verifier reads the signed document from its start.
			m.Position = 0;
			return m;
		}

		[Fact]
		public void UtilesRSA_firma_y_verifica_xml()
		{
			Assert.True(UtilesRSA.VerifyXmlFile(Firmado("<f><c>1</c></f>")));
		}

		// Fallas: firma alterada o ausente; desempaquetar sin la llave privada correcta
		[Fact]
		public void Firma_alterada_o_ausente_y_llave_equivocada_fallan()
		{
			// Changing the signed content after signing makes verification return false rather
			// than throw.
			string alterado = Encoding.UTF8.GetString(Firmado("<f><c>1</c></f>").ToArray()).Replace("<c>1</c>", "<c>2</c>");
			Assert.False(UtilesRSA.VerifyXmlFile(new MemoryStream(Encoding.UTF8.GetBytes(alterado))));
			// An unsigned document throws a plain Exception with this message; Assert.Throws
			// requires that exact type.
			Exception ex = Assert.Throws<Exception>(() => UtilesRSA.VerifyXmlFile(new MemoryStream(Encoding.UTF8.GetBytes("<f/>"))));
			Assert.Equal("El formulario debe tener una firma", ex.Message);

			string dec = Path.Combine(dir, "w.dec");
			Writer w = Writer.GetInstanceDEC();
			w.Add("s", new CasillaDato("X", "1"), typeof(CasillaDato));
			w.Consolidado(dec);
			// A fresh 1024-bit key replaces the static one, so decrypting the file written with
			// the project key throws a CryptographicException or a subclass of it.
			Reader.StrPrivateKey = new RSACryptoServiceProvider(1024).ToXmlString(true);
			Assert.ThrowsAny<CryptographicException>(() => Reader.GetReaderDEC().Consolidado(dec));
		}

		// Ramas de AbreDEC y de GenerarDEC: formulario 1100 rechazado, archivo ajeno, tipo no leido, tabla faltante
		[Fact]
		public void AbreDEC_y_GenerarDEC_ramas_de_error()
		{
			GeneraDEC g = new GeneraDEC();
			string f1100 = Path.Combine(dir, "f1100.dec");
			FormularioBase form = new FormularioBase();
			form.Codigo = 1100;
			// A form object with code 1100 is packed directly, without a .dec header.
			new UtilesEnc().EmpaquetarObjeto(form, typeof(FormularioBase), f1100);
			DataRow r = g.AbreDEC("F110", f1100).Tables["Respuesta"].Rows[0];
			// AbreDEC answers in its Respuesta table, here with the consultant-form error in
			// desError.
			Assert.Equal("Error: Formulario de Consultor", r["desError"]);

			string ajeno = Path.Combine(dir, "ajeno.dec");
			// A file of 64 zero bytes is not a .dec, so opening it fails.
			File.WriteAllBytes(ajeno, new byte[64]);
			DataSet d = g.AbreDEC("F110", ajeno);
			Assert.Equal(" -- ERROR... No se puede abrir -- ", d.Tables["Respuesta"].Rows[0]["respuesta"]);
			// On failure the F110 tables are still present, only empty.
			Assert.Equal(0, d.Tables["F110_Cabecera"].Rows.Count);

			// For the FLCV type a failed open leaves no row in Respuesta.
			Assert.Equal(0, g.AbreDEC("FLCV", ajeno).Tables["Respuesta"].Rows.Count);

			DataSet l = new DataSet();
			Tabla(l, "FLCV_Cabecera_Resumen", "NIT", "1", "Mes", "1", "Anio", "2024");
			// Without the FLCV_Detail and FLCV_Cabecera tables generation answers with an error
			// text.
			Assert.StartsWith("ERROR:", g.GenerarDEC(l, "FLCV", dir));
		}
	}
}
