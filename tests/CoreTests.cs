/*
 * Tests the shared utilities by calling them directly: file, string and byte compression,
 * JavaScript and time-rule evaluation, JSON, calling a method in a DLL, building trees from XML,
 * cloning, and XML and thread-info serialization. xUnit builds a new instance for each test, so
 * each test gets its own temporary folder from the constructor, and Dispose deletes it. Paths
 * given to the code under test go through Win first. Each error-path test first notes how long the
 * logging file is, makes the call fail, and then reads only the text added after that offset. This
 * way older entries in the log cannot satisfy its assertions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;
using EVRITEC.Elsavan.Core.Comun;
using EVRITEC.Elsavan.Gestores.Utilitarios.CN;
using EVRITEC.Elsavan.Gestores.Utilitarios.EN;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Facilito.Tests
{
    /// <summary>
    /// Test data for the JSON and clone tests. The JSON test expects the properties written in the
    /// order they are declared: Nombre, then Valores.
    /// </summary>
    [Serializable]
    public class DatoPrueba
    {
        public string Nombre { get; set; }
        public List<int> Valores { get; set; }
    }

    // Core.Comun and Gestores.Utilitarios (.CN/.EN). The error-path tests need the server
    // stand-in (bin/servidor/Servidor.exe) running: they read its logging.log.
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance gets a folder name
        /// that no other test shares.
        /// </summary>
        readonly string carpeta = Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid().ToString("N"));

        public CoreTests() { Directory.CreateDirectory(carpeta); }

        /// <summary>
        /// Deletes recursively, so the zips, extracted files and generated DLL that the tests wrote
        /// go with the folder.
        /// </summary>
        public void Dispose() { Directory.Delete(carpeta, true); }

        // Paths as the program writes them (backslashes; MONO_IOMAP=all maps them).
        static string Win(string ruta) { return ruta.Replace('/', '\\'); }

        static string ArchivoLogging { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor", "logging.log"); } }

        /// <summary>
        /// Opens with FileShare.ReadWrite so the read can succeed while the server process still
        /// has the log open for writing. Seeking to inicio skips everything written before the test
        /// began.
        /// </summary>
        static string LeerLoggingDesde(long inicio)
        {
            using (FileStream fs = new FileStream(ArchivoLogging, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fs.Seek(inicio, SeekOrigin.Begin);
                return new StreamReader(fs).ReadToEnd();
            }
        }

        /// <summary>
        /// Returns 0 when the log does not exist yet, so a log created during the test is read from
        /// its start.
        /// </summary>
        static long TamanioLogging { get { return File.Exists(ArchivoLogging) ? new FileInfo(ArchivoLogging).Length : 0; } }

        [Fact]
        public void ComprimeArchivosEnZipYLosDescomprime()
        {
            string origen = Path.Combine(carpeta, "a.txt");
            File.WriteAllText(origen, "contenido de a");
            string envio = Path.Combine(carpeta, "Envio");
            Directory.CreateDirectory(envio);

            // ComprimirArchivos names the zip after the destination folder ("Envio" gives
            // Envio.zip). It must also remove its working folder ArchivoTemporalCompresion once
            // done.
            Compresion compresion = new Compresion();
            Assert.True(compresion.ComprimirArchivos(new List<string> { Win(origen) }, Win(envio)));
            Assert.True(File.Exists(Path.Combine(envio, "Envio.zip")));
            Assert.False(Directory.Exists(Path.Combine(envio, "ArchivoTemporalCompresion")));

            string destino = Path.Combine(carpeta, "salida");
            // The "salida" folder does not exist yet, so the assertion below also shows that
            // DescomprimirArchivo creates the destination.
            Assert.True(compresion.DescomprimirArchivo(Win(Path.Combine(envio, "Envio.zip")), Win(destino)));
            Assert.Equal("contenido de a", File.ReadAllText(Path.Combine(destino, "a.txt")));
        }

        [Fact]
        public void ComprimeUnaCadenaYUnaCadenaInvalidaLlegaAlServicioDeLogging()
        {
            Compresion compresion = new Compresion();
            // The accented and ñ characters check that non-ASCII text survives the round trip. The
            // 500 repeated x's make the text compressible enough for the length check to hold.
            string texto = "Declaración jurada ñ " + new string('x', 500);
            string comprimida = compresion.ComprimirCadena(texto);
            Assert.True(comprimida.Length < texto.Length);
            Assert.Equal(texto, compresion.DescomprimirCadena(comprimida));

            long inicio = TamanioLogging;
            // "!" and spaces are not Base64 characters. The FormatException comes back wrapped in
            // a plain Exception whose message starts with a fixed prefix followed by the original
            // exception.
            Exception error = Assert.Throws<Exception>(() => compresion.DescomprimirCadena("no es base64!"));
            Assert.StartsWith("Error en la descompresion de la cadena: System.FormatException", error.Message);
            string log = LeerLoggingDesde(inicio);
            // Log entries are tab-separated. The first one checked names the logging operation,
            // and the second names the failing method and the exception type.
            Assert.Contains("RegistrarExcepcion\tLogError\tExcepciones", log);
            Assert.Contains("EVRITEC.Elsavan.Gestores.Utilitarios.CN.Compresion.DescomprimirCadena\tSystem.FormatException", log);
        }

        [Fact]
        public void EvaluaExpresionJavaScriptYReglaDeFecha()
        {
            EvaluadorExpresiones evaluador = new EvaluadorExpresiones();
            // Results come back as strings: 40 + 2 gives "42", and a boolean gives "true".
            Assert.Equal("42", evaluador.EvaluarExpresion("var a = 40; a + 2"));
            Assert.Equal("true", evaluador.EvaluarExpresion("'F110'.indexOf('110') > 0"));
            // 31 Jan plus 15.5 days: 15 days reaches 15 Feb, and the half day adds 12 hours,
            // giving 15 Feb 12:00.
            Assert.Equal(new DateTime(2024, 2, 15, 12, 0, 0), evaluador.EvaluarTiempoFecha(new DateTime(2024, 1, 31), "15.5 DD"));
            // The gap is 1 day and 2 hours. Units are written as "value unit|", and the zero
            // minutes are left out of the expected text.
            Assert.Equal("1 DD|2 HH|", evaluador.EvaluarDiferencia(new DateTime(2024, 1, 1), new DateTime(2024, 1, 2, 2, 0, 0)));
        }

        [Fact]
        public void SerializaYDeserializaJson()
        {
            EvaluadorJson json = new EvaluadorJson();
            string cadena = json.ObtenerCadenaJson(new DatoPrueba { Nombre = "NIT", Valores = new List<int> { 1, 2 } });
            // The expected JSON is compact: no whitespace, and the list is written as a JSON
            // array.
            Assert.Equal("{\"Nombre\":\"NIT\",\"Valores\":[1,2]}", cadena);
            DatoPrueba dato = json.EvaluarCadena<DatoPrueba>(cadena);
            Assert.Equal("NIT", dato.Nombre);
            Assert.Equal(new List<int> { 1, 2 }, dato.Valores);
        }

        /// <summary>
        /// Writes a real DLL into carpeta. It holds the public class Prueba.Sumador, which has a
        /// default constructor and an instance method Sumar(int, int) that returns the sum.
        /// </summary>
        static string CrearLibreria(string carpeta)
        {
            AssemblyBuilder ensamblado = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("SumadorPrueba"), AssemblyBuilderAccess.Save, carpeta);
            TypeBuilder tipo = ensamblado.DefineDynamicModule("SumadorPrueba", "SumadorPrueba.dll").DefineType("Prueba.Sumador", TypeAttributes.Public);
            tipo.DefineDefaultConstructor(MethodAttributes.Public);
            ILGenerator il = tipo.DefineMethod("Sumar", MethodAttributes.Public, typeof(int), new[] { typeof(int), typeof(int) }).GetILGenerator();
            // Sumar is an instance method, so argument 0 is "this" and the two operands are
            // arguments 1 and 2.
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Ldarg_2);
            il.Emit(OpCodes.Add);
            il.Emit(OpCodes.Ret);
            // Finishes the type so that Save can write it into the module file.
            tipo.CreateType();
            ensamblado.Save("SumadorPrueba.dll");
            return Path.Combine(carpeta, "SumadorPrueba.dll");
        }

        [Fact]
        public void InvocaUnMetodoDeUnaLibreriaDesdeRutaYDesdeBytes()
        {
            string ruta = CrearLibreria(carpeta);
            // Three ways in: by file path with 2 + 3 = 5, from the raw bytes with 4 + 5 = 9, and
            // through an InvocacionDll that names namespace Prueba and class Sumador, with 3 + 4 =
            // 7.
            Assert.Equal(5, OperacionesInvocacionDll.Invocar(ruta, "Sumar", new object[] { 2, 3 }));
            Assert.Equal(9, OperacionesInvocacionDll.Invocar(File.ReadAllBytes(ruta), "Sumar", new object[] { 4, 5 }));
            Assert.Equal(7, new OperacionesInvocacionDll().Invocar(new InvocacionDll("Prueba", "Sumador", ruta, "Sumar", new object[] { 3, 4 })));
        }

        [Fact]
        public void ConstruyeArbolDesdeXmlConSusXpath()
        {
            // The root's text is the element name and its tooltip holds its XPath. Its Tag ends up
            // as the XPath of its last child element, Nit.
            TreeNode raiz = TreeViewXML.TreeXML("<Declaracion><Casilla>10</Casilla><Nit/></Declaracion>");
            Assert.Equal("Declaracion", raiz.Text);
            Assert.Equal("/Declaracion", raiz.ToolTipText);
            Assert.Equal("/Declaracion/Nit", raiz.Tag);
            Assert.Equal(new[] { "Casilla", "Nit" }, new[] { raiz.Nodes[0].Name, raiz.Nodes[1].Name });
            Assert.Equal("10", raiz.Nodes[0].Nodes[0].Text);
            // A text node gets its own tree node, and its path ends in text(). The empty Nit
            // element has no child node, so its own path is the last one.
            Assert.Equal("/Declaracion/Casilla/text()", raiz.Nodes[0].Nodes[0].ToolTipText);
            Assert.Equal("/Declaracion/Nit", raiz.Nodes[1].ToolTipText);
        }

        [Fact]
        public void ClonaUnObjeto()
        {
            DatoPrueba dato = new DatoPrueba { Nombre = "a", Valores = new List<int> { 1 } };
            // Both the static and the instance Clonar must deep-copy, so the Valores list in the
            // copy is a different List object.
            foreach (DatoPrueba copia in new[] { Utilitarios.Clonar(dato), new UtilitariosNoEstatica().Clonar(dato) })
            {
                Assert.NotSame(dato, copia);
                Assert.NotSame(dato.Valores, copia.Valores);
                Assert.Equal("a", copia.Nombre);
                Assert.Equal(new List<int> { 1 }, copia.Valores);
            }
        }

        [Fact]
        public void SerializaUnDocumentoXml()
        {
            XmlDocument documento = new XmlDocument();
            documento.LoadXml("<Formulario Codigo=\"110\"><Casilla>ñ</Casilla></Formulario>");
            BinaryFormatter formateador = new BinaryFormatter();
            MemoryStream memoria = new MemoryStream();
            // XmlDocument itself is not serializable, so the document is converted to
            // SerializableXmlDocument before BinaryFormatter writes it, and converted back after
            // reading.
            formateador.Serialize(memoria, (SerializableXmlDocument)documento);
            // Rewinds the stream so Deserialize reads from the first byte rather than from the
            // end.
            memoria.Position = 0;
            XmlDocument copia = (SerializableXmlDocument)formateador.Deserialize(memoria);
            Assert.Equal(documento.OuterXml, copia.OuterXml);
        }
        [Fact]
        public void ErroresDeZipSeRechazanYLleganAlServicioDeLogging()
        {
            Compresion compresion = new Compresion();
            string zip = Path.Combine(carpeta, "m.zip");
            // The zip holds two entries with no data. The second one climbs out of the destination
            // with "..".
            using (ZipOutputStream salida = new ZipOutputStream(File.Create(zip)))
            {
                salida.PutNextEntry(new ZipEntry("a.txt"));
                salida.PutNextEntry(new ZipEntry("../fuera.txt"));
            }
            string destino = Path.Combine(carpeta, "d");
            long inicio = TamanioLogging;

            // The "../" entry would resolve outside destino, so the call throws. The next line
            // checks that nothing landed in destino's parent.
            Assert.Contains("queda fuera del directorio destino", Assert.Throws<Exception>(() => compresion.DescomprimirArchivo(Win(zip), Win(destino))).Message);
            Assert.False(File.Exists(Path.Combine(carpeta, "fuera.txt")));
            // The second call on the same zip and destination meets what the first call left in
            // destino, and is refused with a different message.
            Assert.Contains("Ya existe un archivo comprimido llamado", Assert.Throws<Exception>(() => compresion.DescomprimirArchivo(Win(zip), Win(destino))).Message);
            Assert.Contains("No existe el archivo", Assert.Throws<Exception>(() => compresion.DescomprimirArchivo(Win(zip + "x"), "")).Message);
            // Splitting on the method name gives one more piece than there are matches, so the 3
            // failures above must have produced exactly 3 log entries for it.
            Assert.Equal(3, LeerLoggingDesde(inicio).Split(new[] { "Compresion.DescomprimirArchivo" }, StringSplitOptions.None).Length - 1);

            // An empty file list is rejected before the empty destination path is looked at.
            Assert.Equal("No hay archivos para comprimir.", Assert.Throws<Exception>(() => compresion.ComprimirArchivos(new List<string>(), "")).Message);
            File.WriteAllText(Path.Combine(carpeta, "x.txt"), "x");
            Directory.CreateDirectory(Path.Combine(destino, "d"));
            // The zip would be called d.zip after the destination folder, and both the d subfolder
            // and d.zip now exist, so compression is refused.
            File.WriteAllText(Path.Combine(destino, "d.zip"), "");
            Assert.StartsWith("Ya existe un archivo comprimido .zip llamado : d.", Assert.Throws<Exception>(() => compresion.ComprimirArchivos(new List<string> { Win(Path.Combine(carpeta, "x.txt")) }, Win(destino))).Message);
            // Two files of one name from different folders: the zip cannot hold both.
            Directory.CreateDirectory(Path.Combine(carpeta, "otra"));
            File.WriteAllText(Path.Combine(carpeta, "otra", "x.txt"), "y");
            Assert.Equal("Error de archivo: No se pueden copiar archivos a la carpeta temporal.", Assert.Throws<Exception>(() => compresion.ComprimirArchivos(new List<string> { Win(Path.Combine(carpeta, "x.txt")), Win(Path.Combine(carpeta, "otra", "x.txt")) }, Win(Path.Combine(carpeta, "Envio")))).Message);

            byte[] datos = System.Text.Encoding.UTF8.GetBytes(new string('z', 300));
            // 300 identical bytes must survive byte-array compression and decompression unchanged.
            Assert.Equal(datos, compresion.DescomprimirArrayBytes(compresion.ComprimirArrayBytes(datos)));
        }

        [Fact]
        public void FallaDeInvocacionSeRegistraYSePropaga()
        {
            string ruta = CrearLibreria(carpeta);
            long inicio = TamanioLogging;
            // The library has no Restar method. The NullReferenceException that follows is logged
            // under the Negocio layer and reaches the caller with the same exception type.
            Assert.Throws<NullReferenceException>(() => OperacionesInvocacionDll.Invocar(ruta, "Restar", new object[] { 1, 2 }));
            Assert.Contains("Negocio\tEVRITEC.Elsavan.Gestores.Utilitarios.CN.OperacionesInvocacionDll.Invocar\tSystem.NullReferenceException", LeerLoggingDesde(inicio));
        }

        [Fact]
        public void ReglasDeExpresionesYDeTiempo()
        {
            // Variable names are taken from inside the braces, in the order they appear.
            Assert.Equal(new List<string> { "X", "Y" }, Expresiones.ObtenerVariables("a{X}+{Y}"));
            Assert.Equal("b", Expresiones.ObtenerMiembroDerecho("a|b"));
            Assert.Equal("a", Expresiones.ObtenerMiembroIzquierdo("a|b"));
            // With more than two "|" parts, the right member is the whole input, unsplit.
            Assert.Equal("a|b|c", Expresiones.ObtenerMiembroDerecho("a|b|c"));
            // The unknown unit "xx" still yields exactly one entry, keyed as years.
            Assert.Equal(IndicadorTiempo.Anios, Assert.Single(Expresiones.EvaluarCadenaTiempo("3 xx")).Key);
            // For a negative span each unit is written negative: -1 day and -2 hours.
            Assert.Equal("-1 DD|-2 HH|", Expresiones.EvaluarTiempo(new TimeSpan(-1, -2, 0, 0)));
            Expresiones expresiones = new Expresiones();
            // The result is in days, with a month counted as 30: 2 MO gives 60, and 12 HH gives 12
            // / 24 = 0.5.
            Assert.Equal(60m, expresiones.ConversionTipoDatos("2 MO", null));
            Assert.Equal(0.5m, expresiones.ConversionTipoDatos("12 HH", null));
            // Unlike the 30-day conversion above, a month here is a calendar month. 31 Jan plus 1
            // month is clamped to the last day of February, which is the 29th in 2024; 30 days
            // would have given 1 Mar.
            Assert.Equal(new DateTime(2024, 2, 29), new EvaluadorExpresiones().EvaluarTiempoFecha(new DateTime(2024, 1, 31), "1 MO"));
            // A syntax error in the script is not passed through. Only a fixed message is thrown.
            Assert.Equal("Error en la evaluacion de la condicion", Assert.Throws<Exception>(() => new EvaluadorExpresiones().EvaluarExpresion("1 +")).Message);
        }

        [Fact]
        public void InformacionThreadSeSerializaYUnXmlInvalidoDaUnaVacia()
        {
            string xml = GalileoClaseBase.SerializarInformacionThread(new InformacionThread { Usuario = "contribuyente" });
            Assert.StartsWith("<?xml", xml);
            Assert.EndsWith("</InformacionThread>", xml);
            Assert.Equal("contribuyente", GalileoClaseBase.DeserializarInformacionThread(xml).Usuario);
            // Malformed XML does not throw. It yields an empty InformacionThread whose Usuario is
            // null.
            Assert.Null(GalileoClaseBase.DeserializarInformacionThread("<no").Usuario);
        }

        [Fact]
        public void ArbolDeEsquemaOmiteValoresYPoneLasRutasDeCasillas()
        {
            TreeNode raiz = TreeViewXML.TreeXMLEsquema("<Esquema><Formularios><Formulario><Id>F110</Id><Casillas><Casilla><Id>C10</Id><Valor>5</Valor><ValorCodigo/></Casilla></Casillas></Formulario></Formularios></Esquema>");
            // Esquema, then Formularios, then Formulario, then Casillas (child 1, after Id), then
            // the first Casilla.
            TreeNode casilla = raiz.Nodes[0].Nodes[0].Nodes[1].Nodes[0];
            // The Valor element gets no node of its own: under the Casilla only Id and ValorCodigo
            // are left.
            Assert.Equal(new[] { "Id", "ValorCodigo" }, new[] { casilla.Nodes[0].Name, casilla.Nodes[1].Name });
            // The node under Id carries the XPath of the Casilla's Valor. Both paths are built
            // from the form and casilla Id values, not from positions in the document.
            Assert.Equal("//Formulario[Id='F110']//Casilla[Id='C10']/Valor", casilla.Nodes[0].Nodes[0].ToolTipText);
            Assert.Equal("//Formulario[Id='F110']//Casilla[Id='C10']/ValorCodigo", casilla.Nodes[1].ToolTipText);
        }
    }
}
