/*
 * Covers the sample declaration form from both sides: through the form interface, as the main
 * window drives it, and through the rule engine it rests on. Each test instance registers a
 * dependent taxpayer under its own document number. It then points the static login paths in
 * VariablesGlobales at that taxpayer, so every helper reads and writes under that user's folder;
 * Dispose removes both. AbrirNuevo installs the package and starts a blank declaration.
 * AbrirDesdeGestor reopens a saved one from a manager row by invoking a method by name. Tabla and
 * Llenar reach the form's grids through their bound DataTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.Facilito.GestorFormularios.CP;
using EVRITEC.Elsavan.Facilito.PrincipalFacilito.CP;
using EVRITEC.ZENTALIA.General.Facilito.Manejador.CN;
using EVRITEC.ZENTALIA.General.Facilito.Manejador.EN;
using Xunit;

namespace Facilito.Tests
{
    /// <summary>
    /// The sample form (stubs/FormularioMuestra) installed from its package and driven the way the
    /// main window drives forms, plus the rule engine it rests on.
    /// </summary>
    public class ManejadorTests : IDisposable
    {
        /// <summary>
        /// Shared by every instance; xUnit builds a new instance per test, so this counts the tests
        /// started in this class.
        /// </summary>
        private static int contador;
        /// <summary>
        /// Interlocked keeps the suffix distinct even if instances are built concurrently: the
        /// first instance gets "91001", the second "91002", so no two tests share a user record or
        /// folder.
        /// </summary>
        private readonly string documento = "9100" + System.Threading.Interlocked.Increment(ref contador);

        public ManejadorTests()
        {
            // The taxpayer is persisted before the globals below are set; its DocumentoIdentidad
            // is the same value used as the login name and the folder name.
            new OperacionesUsuario().PersistirContribuyente(new Dependiente { DescripcionContribuyente = "DEPENDIENTE", DocumentoIdentidad = documento, ClaveFacilito = "clave", Nombres = "PRUEBA" });
            VariablesGlobales.UsuarioLogueado = documento;
            // The user's folder is the users root joined with the document number by a backslash;
            // the Formularios folder under it is where saved declarations and generated .dec files
            // land.
            VariablesGlobales.XpathUsuarioLogueado = VariablesGlobales.XpathUsuarios + "\\" + documento;
            VariablesGlobales.XpathFormulariosUsuarioLogueado = VariablesGlobales.XpathUsuarioLogueado + "\\Formularios";
        }

        public void Dispose()
        {
            // The user record is removed first, then the folder recursively, which takes every
            // declaration and .dec file the test wrote with it.
            new OperacionesUsuario().EliminarUsuarioAplicativo(documento);
            // Backslashes are turned into forward slashes so the path resolves where '/' is the
            // only folder separator.
            Directory.Delete(VariablesGlobales.XpathUsuarios.Replace('\\', '/') + "/" + documento, true);
        }

        // Installs the package the server stand-in offers, as the offline install does, and opens
        // a new declaration as Principal.AbrirFormulario does from the menu option.
        private static IFormularios AbrirNuevo()
        {
            string paquete;
            // CreateDirectory does nothing if the templates folder already exists; the copy below
            // needs it as its target.
            Directory.CreateDirectory(VariablesGlobales.XpathPlantillas);
            // The package name is built from the internal version, so the copy only finds a
            // package matching the running build; CopiarArchivo hands back the copied file's path
            // in paquete.
            UtilitariosCP.CopiarArchivo(Path.Combine(Path.Combine(VariablesGlobales.XpathRootApp, "servidor"), "Formularios") + "/Form_RCIVA110_" + VariablesGlobales.VersionInterna + ".zip", VariablesGlobales.XpathPlantillas, out paquete);
            string resultado;
            Plantilla plantilla = new OperacionesFormulario().InstalarFormulario(paquete, out resultado);
            // A null template means the install failed; resultado carries the installer's message
            // so it shows in the failure.
            Assert.True(plantilla != null, resultado);
            // The copied zip is only needed for the install and is deleted right after it.
            File.Delete(paquete);
            // The same steps as the main window: create from the menu option, set the identifier,
            // Inicializar, then Nuevo, which must return true for a blank declaration.
            IFormularios formulario = (IFormularios)FacilitoCp.CrearInstanciaFormulario(plantilla.OpcionMenu);
            formulario.Identificador = plantilla.OpcionMenu.Nombre;
            formulario.Inicializar();
            Assert.True(formulario.Nuevo());
            return formulario;
        }

        // What Principal.MostrarFormulario does with a row of the declarations manager.
        private static IFormularios AbrirDesdeGestor(DataRow fila, string metodo)
        {
            // The manager row's Libreria and Instancia columns name the assembly and the type to
            // create.
            IFormularios formulario = (IFormularios)FacilitoCp.CrearInstanciaFormulario(fila["Libreria"].ToString(), fila["Instancia"].ToString());
            formulario.Inicializar();
            // Only the file name of the stored path is kept and rejoined to the current user's
            // Formularios folder, so the folder recorded in the row does not matter.
            formulario.XpathFormularioGuardado = VariablesGlobales.XpathFormulariosUsuarioLogueado + @"\" + Path.GetFileName(fila["XpathGuardado"].ToString());
            // EjecutarMetodo calls the form method named by metodo ("Editar", "Generar" or
            // "Eliminar"); comparing with a boxed true also fails when the result is not a bool.
            Assert.Equal(true, FacilitoCp.EjecutarMetodo(formulario, metodo));
            return formulario;
        }

        internal static DataTable Tabla(IFormularios formulario, string grilla)
        {
            // Controls.Find searches nested controls too; index 0 throws if no control has that
            // name, and the cast requires the grid to be bound to a DataTable.
            return (DataTable)((DataGridView)((Form)formulario).Controls.Find(grilla, true)[0]).DataSource;
        }

        internal static void Llenar(IFormularios formulario, long nit, long factura, decimal importe)
        {
            // Values go in the grid's column order: the first column is left null, then NIT,
            // invoice number, a fixed order number, a fixed date, the amount and a fixed control
            // code.
            Tabla(formulario, "gridDetalle").Rows.Add(null, nit, factura, 12345678L, new DateTime(2024, 3, 5), importe, "7A-3F-11");
        }

        private static DataTable Gestor()
        {
            GestorFormulariosCP gestor = new GestorFormulariosCP();
            gestor.ActualizaTablaFormularios(EstadoFormulario.Todos, "Ascending");
            return gestor.dtFormularios;
        }

        [Fact]
        public void FormularioNuevoListaLasCeldasQueRompenUnaReglaYPasaLaValida()
        {
            IFormularios formulario = AbrirNuevo();
            // Three cells break one rule each: 758723 fails the NIT check digit, the 11-digit
            // invoice exceeds ten characters, and the amount is zero.
            Llenar(formulario, 758723, 12345678901, 0);

            Assert.False(formulario.Validar());
            // Column 3 of the error table holds the column title and column 1 the message, giving
            // text like "IMPORTE: El importe debe ser mayor a CERO.".
            List<string> errores = Tabla(formulario, "gridErrores").Rows.Cast<DataRow>().Select(e => e[3] + ": " + e[1]).ToList();
            Assert.Equal(new[] { "NIT Proveedor: El número de NIT 758723 no es válido.", "Nro. Factura: Cantidad de caracteres no soportada: Max 10.", "IMPORTE: El importe debe ser mayor a CERO." }, errores);

            // The bad row is cleared so the second Validar sees only the valid row: 758722, a
            // 10-digit invoice and 150.5.
            Tabla(formulario, "gridDetalle").Rows.Clear();
            Llenar(formulario, 758722, 1234567890, 150.5m);
            Assert.True(formulario.Validar());
            // A passing Validar also leaves the error table empty, so no earlier errors remain
            // listed.
            Assert.Empty(Tabla(formulario, "gridErrores").Rows);
        }

        [Fact]
        public void DeclaracionGuardadaApareceComoPendienteYSeAbreConEditarYConAbrir()
        {
            IFormularios formulario = AbrirNuevo();
            Llenar(formulario, 758722, 1001, 150.5m);
            // Guardar writes the declaration and sets XpathFormularioGuardado, which is read
            // further down.
            Assert.True(formulario.Guardar());

            // Single holds because the user was created fresh for this test, so exactly one
            // declaration exists.
            DataRow fila = Gestor().Rows.Cast<DataRow>().Single();
            Assert.Equal("Pendiente", fila["Estado"]);
            // The NIT comes back typed as a long, hence 758722L rather than an int.
            Assert.Equal(758722L, Tabla(AbrirDesdeGestor(fila, "Editar"), "gridDetalle").Rows[0]["NIT"]);

            // A second way in: the saved file's header names the library and type to create, and
            // its Nit is the logged-in document.
            CabeceraFormulario cabecera = new FacilitoCp().AbrirArchivo(formulario.XpathFormularioGuardado);
            Assert.Equal(documento, cabecera.Nit);
            IFormularios abierto = (IFormularios)FacilitoCp.CrearInstanciaFormulario(cabecera.Libreria, cabecera.Instancia);
            // Here the saved path is set before Inicializar, the reverse of AbrirDesdeGestor, and
            // Editar still loads the stored rows.
            abierto.XpathFormularioGuardado = formulario.XpathFormularioGuardado;
            abierto.Inicializar();
            Assert.True(abierto.Editar());
            Assert.Equal(150.5m, Tabla(abierto, "gridDetalle").Rows[0]["IMPORTE"]);
        }

        [Fact]
        public void DeclaracionGeneraSuArchivoDecYSeEliminaDesdeElGestor()
        {
            IFormularios formulario = AbrirNuevo();
            Llenar(formulario, 758722, 1001, 150.5m);
            Assert.True(formulario.Guardar());

            // Generar writes a .dec file named with the document number into the user's
            // Formularios folder and marks the declaration as generated.
            AbrirDesdeGestor(Gestor().Rows[0], "Generar");
            string dec = Assert.Single(Directory.GetFiles(VariablesGlobales.XpathFormulariosUsuarioLogueado.Replace('\\', '/'), documento + "*.dec"));
            // Reader's key is static, so it is set here explicitly rather than relying on
            // MelriZoTests having run first.
            MelriZo.SIT.UtilesEncriptacion.Reader.StrPrivateKey = MelriZoTests.LlavePrivada;
            // The employee name inside the .dec comes from the registered taxpayer's Nombres.
            Assert.Equal("PRUEBA", new MelriZo.GenerarDEC.GeneraDEC().AbreDEC("F110", dec).Tables["F110_Cabecera"].Rows[0]["NOMBREEMPLEADO"]);
            Assert.Equal("Generado", Gestor().Rows[0]["Estado"]);

            // Eliminar deletes the declaration, so the manager lists nothing afterwards.
            AbrirDesdeGestor(Gestor().Rows[0], "Eliminar");
            Assert.Empty(Gestor().Rows);
        }

        [Fact]
        public void CodigoDeVerificacionYDigitoDelNitCalculadosAMano()
        {
            ValidaNIT validaNIT = new ValidaNIT();
            // ValidaDigitoVerificador returns 1 for a valid NIT and 0 otherwise; each pair differs
            // only in its last digit, and only the first of each pair passes.
            Assert.Equal(new[] { 1, 0, 1, 0 }, new[] { "2363", "2364", "758722", "758723" }.Select(validaNIT.ValidaDigitoVerificador));

            string archivo = Path.GetTempFileName();
            // The file is an input of the verification code, so its last write time is pinned to
            // make the result the same on every run.
            File.SetLastWriteTime(archivo, new DateTime(2024, 3, 5, 14, 7, 9));
            // 1234567 -> 4, 3 -> 5, 2024 -> 9, 123 -> 6, 0 -> 0 (remainder 0), 6 -> 1 (remainder 1); "51479" = 0xC917
            Assert.Equal("459601C917", new Operaciones().ObtenerCodigoVerificacion(1234567, 3, 2024, 123, 0, 6, archivo, "1"));
            // The temporary file is deleted once the code has been computed.
            File.Delete(archivo);
        }

        [Fact]
        public void ReglasGeneralesSiguenElTipoDatoDeLaPlantilla()
        {
            // Three columns, one per data type; MaximaLongitud and PermitirNull set the length and
            // required rules checked below.
            XDocument plantilla = XDocument.Parse("<Grilla><Nombre>G</Nombre><Columnas>" +
                "<Columna Id='1' Nombre='N' Titulo='Numero' NombreCampo='N'><ReglasGenerales><Regla TipoDato='Int64' MaximaLongitud='3' PermitirNull='false' /></ReglasGenerales></Columna>" +
                "<Columna Id='2' Nombre='T' Titulo='Texto' NombreCampo='T'><ReglasGenerales><Regla TipoDato='String' MaximaLongitud='4' PermitirNull='true' /></ReglasGenerales></Columna>" +
                "<Columna Id='3' Nombre='F' Titulo='Fecha' NombreCampo='F'><ReglasGenerales><Regla TipoDato='DateTime' MaximaLongitud='0' PermitirNull='false' /></ReglasGenerales></Columna>" +
                "</Columnas></Grilla>");
            Transformador transformador = new Transformador();
            Tabla tabla = transformador.Parser(plantilla);
            // Transformar turns the parsed template into a DataTable whose column types follow
            // each TipoDato: Int64 to long, String to string, DateTime to DateTime.
            Assert.Equal(new[] { typeof(long), typeof(string), typeof(DateTime) }, transformador.Transformar(tabla).Columns.Cast<DataColumn>().Select(c => c.DataType));

            // The compiler finds the criteria class from the namespace and the type name of
            // CriteriosValidacion.
            CompiladorReglas compilador = new CompiladorReglas { Libreria = typeof(CriteriosValidacion).Namespace, Instancia = typeof(CriteriosValidacion).Name };
            Func<string, string, string> validar = (titulo, valor) =>
            {
                bool respuesta = true;
                // One cell is checked at a time: the dictionary holds the row number and the
                // column title mapped to the typed value; respuesta turns false on a broken rule
                // and the error table gets a row.
                DataTable errores = compilador.EjecutarReglasValidacionCelda(tabla, new Dictionary<string, string> { { "Fila", "1" }, { titulo, valor } }, ref respuesta, new OperacionesGenerador().IniciarTablaErrores("E"));
                // Column 1 of the first error row is the message.
                return respuesta ? "ok" : errores.Rows[0][1].ToString();
            };
            // "12a" fails the integer check; "1234" is four characters against a maximum of three.
            Assert.Equal("Debe ingresar valores numéricos enteros.", validar("Numero", "12a"));
            Assert.Equal("Cantidad de caracteres no soportada: Max 3.", validar("Numero", "1234"));
            Assert.Equal("Cantidad de caracteres no soportada: Max 4.", validar("Texto", "ABCDE"));
            // An empty text passes because that column allows null; the date column does not, and
            // a lone space counts as no value.
            Assert.Equal("ok", validar("Texto", ""));
            Assert.Equal("La columna es requerida.", validar("Fecha", " "));
        }
    }
}
