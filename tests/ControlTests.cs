/*
 * Exercises the account layer end to end: online and local registration, update files, app-user
 * passwords, backups, the message board and parameter lists. The tests share static state, namely
 * the logged-in user and paths in VariablesGlobales and the pending taxpayer lists. Each test
 * therefore sets the logged-in user through Ingresar when a call depends on it. Dispose runs after
 * every test, deleting the app users and folders of all four identifiers and clearing the pending
 * list.
 */
using System;
using System.IO;
using System.Linq;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using Xunit;

namespace Facilito.Tests
{
    /// <summary>
    /// The users' control part (UsuariosCp over the Operaciones classes) as the forms call it, against
    /// the server stand-in at RutaServer. User data goes under the runner's temporary HOME.
    /// </summary>
    public class ControlTests : IDisposable
    {
        // Taxpayer of the server stand-in reserved for these tests; the others are only local.
        private const string Nit = "1020304019", Agente = "agente1", Clave = "Clave1";
        /// <summary>
        /// Local-only identifiers: NitOtro acts as the wrong owner in negative checks, and
        /// Documento as a dependent's identity document.
        /// </summary>
        private const string NitLocal = "1900000019", NitOtro = "1900000029", Documento = "1900039";
        private readonly UsuariosCp usuarios = new UsuariosCp();

        public void Dispose()
        {
            foreach (string id in new[] { Nit, NitLocal, NitOtro, Documento })
            {
                usuarios.EliminarUsuarioAplicativo(id);
                foreach (string carpeta in new[] { VariablesGlobales.XpathUsuarios + "\\" + id, VariablesGlobales.XpathBackups + id })
                {
                    if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
                }
            }
            OperacionesUsuario.ListaIndependientes.Clear();
        }

        /// <summary>
        /// Phone and e-mail are encrypted and the password hashed, as in a saved record. Razon
        /// LOCAL lets later asserts tell a local record from one rewritten by a server update.
        /// </summary>
        private Contribuyente Nuevo(string nit, string clave)
        {
            // As the first-run Wizard fills it in.
            return new Contribuyente
            {
                ClaveFacilito = usuarios.EncriptarClave(clave), Telefono = usuarios.EncriptarCadena("77712345"),
                CorreoElectronico = usuarios.EncriptarCadena("a@b.bo"), Nit = nit, DescripcionContribuyente = "INDEPENDIENTE",
                Razon = "LOCAL", IdContribuyente = 1
            };
        }

        /// <summary>
        /// Sets the globals that RestaurarBackup and the update methods read for the logged-in
        /// user's identifier and folder.
        /// </summary>
        private static void Ingresar(string id)
        {
            VariablesGlobales.UsuarioLogueado = id;
            VariablesGlobales.XpathUsuarioLogueado = VariablesGlobales.XpathUsuarios + @"\" + id;
        }

        [Fact]
        public void RegistrarContribuyenteEnLinea()
        {
            string msj;
            // Fills ListaIndependientes, whose first entry gives the folder the downloaded update
            // is loaded into.
            usuarios.AdicionarContribuyente(Nuevo(Nit, "secreta"));
            // A wrong password stops the chain at authentication, with that step's fixed message.
            Assert.False(usuarios.InvocarServicioArchivoActualizacionNuevoUsuario(Agente, "mala", Nit, "77712345", "a@b.bo", out msj));
            Assert.Equal("Ocurrió un error al autenticar. Por favor verifique sus credenciales.", msj);

            Assert.True(usuarios.InvocarServicioArchivoActualizacionNuevoUsuario(Agente, Clave, Nit, "77712345", "a@b.bo", out msj), msj);
            Contribuyente guardado = (Contribuyente)usuarios.ObtenerUsuario(Nit);
            // The business name comes from the downloaded update and replaces LOCAL.
            Assert.Equal("COMERCIAL UNO S.R.L.", guardado.Razon);
            Assert.Equal("77712345", usuarios.DesencriptarCadena(guardado.Telefono));
            Assert.True(usuarios.VerificarUsuarioAplicativo(Nit, "secreta"));
        }

        [Fact]
        public void CargarArchivoActualizacionElegido()
        {
            usuarios.PersistirContribuyente(Nuevo(Nit, ""));
            Ingresar(Nit);
            AutenticarResponse r = usuarios.InvocarServicioAutenticacion(Agente, Clave, Nit);
            // Downloads the update directly with the user and credential returned by
            // authentication, passing the NIT as a 64-bit number.
            byte[] zip = (byte[])new OperacionesGenerales().InvocarServicio(VariablesGlobales.RutaServicio,
                new object[] { Convert.ToInt64(Nit), r.Usuario, r.Clave }, "Agente", "ObtenerArchivoActualizacionZipeado");
            string elegido = VariablesGlobales.XpathBackups + Nit + "\\descargado.zip";
            Directory.CreateDirectory(VariablesGlobales.XpathBackups + Nit);
            File.WriteAllBytes(elegido, zip);

            // As WizardActualizacionParametros does with the file picked.
            OperacionesUsuario.ListaIndependientes.Clear();
            OperacionesUsuario.ListaIndependientes.Add((Contribuyente)usuarios.ObtenerUsuario(Nit));
            // The zip has no <NitOtro>.bin entry, so it is rejected.
            Assert.False(usuarios.VerificarArchivoActualización(elegido, NitOtro));
            Assert.True(usuarios.VerificarArchivoActualización(elegido, Nit));
            UtilitariosCP utilitarios = new UtilitariosCP();
            string carpeta = utilitarios.CrearDirectorio(VariablesGlobales.XpathUsuarios + "\\" + Nit);
            // Places the chosen file in the user's folder under the fixed name, which is where
            // CargarArchivoActualizacion looks before taking the automatic path.
            Assert.True(utilitarios.CrearArchivoActualizacion(carpeta, elegido, Nit));
            string msj;
            // The taxpayer's file cannot be written: the update is not reported as done.
            string datos = Path.Combine(carpeta, Nit + ".xml");
            byte[] contenido = File.ReadAllBytes(datos);
            File.Delete(datos);
            // A directory with the taxpayer file's name makes writing that file fail.
            Directory.CreateDirectory(datos);
            Assert.False(usuarios.CargarArchivoActualizacion(carpeta + "\\" + Nit + "_ArchivoActualizacion.zip", Nit, out msj));
            Assert.Equal("Los datos del contribuyente no pudieron guardarse, intente nuevamente.", msj);
            // Puts the original file back before the retry.
            Directory.Delete(datos);
            File.WriteAllBytes(datos, contenido);
            OperacionesUsuario.ListaIndependientes.Add((Contribuyente)usuarios.ObtenerUsuario(Nit));
            Assert.True(usuarios.CargarArchivoActualizacion(carpeta + "\\" + Nit + "_ArchivoActualizacion.zip", Nit, out msj), msj);
            Assert.Equal("COMERCIAL UNO S.R.L.", ((Contribuyente)usuarios.ObtenerUsuario(Nit)).Razon);
        }

        [Fact]
        public void ListarLeerYVerificarUsuarios()
        {
            Assert.True(usuarios.PersistirContribuyente(Nuevo(NitLocal, "secreta")));
            Assert.True(usuarios.PersistirContribuyente(new Dependiente
            {
                DocumentoIdentidad = Documento, DescripcionContribuyente = "DEPENDIENTE", Nombres = "ANA",
                TipoDocumento = "CI", ClaveFacilito = usuarios.EncriptarClave("")
            }));
            Assert.Contains(NitLocal, usuarios.ListarContribuyentes().Keys);
            // Each record comes back as its own type, and is not stored as plain text.
            Assert.Equal("LOCAL", ((Contribuyente)usuarios.ObtenerUsuario(NitLocal)).Razon);
            Assert.Equal("ANA", ((Dependiente)usuarios.ObtenerUsuario(Documento)).Nombres);
            Assert.DoesNotContain("ANA", File.ReadAllText(VariablesGlobales.XpathUsuarios + "\\" + Documento + "\\" + Documento + ".xml"));

            Assert.True(usuarios.VerificarUsuarioAplicativo(NitLocal, "secreta"));
            Assert.False(usuarios.VerificarUsuarioAplicativo(NitLocal, "otra"));
            Assert.False(usuarios.VerificarUsuarioAplicativo(Documento, "otra"));
            Assert.True(usuarios.EliminarUsuarioAplicativo(NitLocal));
            // Reads the app users again through a new OperacionesUsuario, so the check sees the
            // stored list.
            Assert.DoesNotContain(new OperacionesUsuario().ObtenerUsuariosAplicativo(), u => u.IdentificadorContribuyente == NitLocal);
        }

        [Fact]
        public void RegistroRepetidoGuardaSoloElUltimoContribuyente()
        {
            // The Wizard adds the taxpayer on every forward step; going back and changing the NIT
            // must not register the first one too.
            usuarios.AdicionarContribuyente(Nuevo(NitOtro, ""));
            usuarios.AdicionarContribuyente(Nuevo(NitLocal, ""));
            Assert.True(usuarios.PersistirContribuyente());
            Assert.Contains(NitLocal, usuarios.ListarContribuyentes().Keys);
            // The second AdicionarContribuyente cleared NitOtro from the pending lists before
            // anything was saved.
            Assert.DoesNotContain(NitOtro, usuarios.ListarContribuyentes().Keys);
        }

        [Fact]
        public void RespaldarYRestaurarUsuario()
        {
            usuarios.PersistirContribuyente(Nuevo(NitLocal, ""));
            Ingresar(NitLocal);
            // CrearBackup writes a Backup_*.zip into the given folder; Single also fails if more
            // than one file matches.
            Assert.True(usuarios.CrearBackup(VariablesGlobales.XpathBackups + NitLocal));
            string backup = Directory.GetFiles(VariablesGlobales.XpathBackups + NitLocal, "Backup_*.zip").Single();
            // Deleting the logged-in user's folder removes the stored record, so ObtenerUsuario
            // returns null until the restore.
            Directory.Delete(VariablesGlobales.XpathUsuarioLogueado, true);
            Assert.Null(usuarios.ObtenerUsuario(NitLocal));

            string error;
            // The backup's identifier matches the logged-in NitLocal, so it is extracted back into
            // XpathUsuarios.
            Assert.True(usuarios.RestaurarBackup(backup, out error));
            Assert.Equal("LOCAL", ((Contribuyente)usuarios.ObtenerUsuario(NitLocal)).Razon);

            Ingresar(NitOtro);
            // The same file is refused once a different user is logged in, before any copy is
            // made.
            Assert.False(usuarios.RestaurarBackup(backup, out error));
            Assert.Equal("El archivo no corresponde al usuario.", error);
        }

        [Fact]
        public void LeerPizarraTributaria()
        {
            Ingresar(Nit);
            AutenticarResponse r = usuarios.InvocarServicioAutenticacion(Agente, Clave, Nit);
            // Uses the user and credential returned by authentication rather than the agent's own.
            Pizarra pizarra = usuarios.RecuperarPizarra(r.Usuario, r.Clave, Nit);
            // The messages come without their HTML tags.
            Assert.Contains(pizarra.Comunicados, m => m.Mensaje.StartsWith("Vencimiento de declaraciones"));
        }

        [Fact]
        public void RecuperarParametricas()
        {
            string archivo = VariablesGlobales.XpathParametricas + VariablesGlobales.NombeArchivoParametricas;
            bool existia = File.Exists(archivo);
            var generales = usuarios.RecuperarParametricasGenerales();
            // Deletes the parametric file only if this call created it, leaving a file that
            // already existed in place.
            if (!existia) File.Delete(archivo);
            // Each of these two kinds must appear exactly once in the general list.
            Assert.Single(generales, p => p.Tipo == TipoParametrica.LugarExpedicion);
            Assert.Single(generales, p => p.Tipo == TipoParametrica.TipoDocumentoIdentificacion);

            Ingresar(Nit);
            // Forms offered to an independent taxpayer must include form 110 for RCIVA as a
            // form-type file.
            var formularios = new OperacionesFormulario().RecuperarFormulariosServicio("INDEPENDIENTE");
            Assert.Contains(formularios, f => f.Formulario == 110 && f.SiglaImpuesto == "RCIVA" && f.TipoArchivo == TipoArchivo.FORMULARIO);
        }
    }
}
