/*
 * Tests the user-account windows by filling their controls and clicking their buttons. Each test
 * then checks the messages shown, which UsuariosApoyo collects in Mensajes, and the stored
 * accounts as read back through UsuariosCp. Tests set up the account under Nit (with Registrar,
 * Eliminar and sometimes Loguear) and delete it at the end, so each test starts without leftovers
 * from the others. Tests that start the whole program through Iniciar drive whichever windows open
 * from the AlAbrir callback. Tests marked as online log in to the server with Agente and Clave.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using EVRITEC.Elsavan.Facilito.Usuarios.IU;
using Xunit;
using static Facilito.Tests.UsuariosApoyo;

namespace Facilito.Tests
{
    /// <summary>
    /// The users' windows (Usuarios.IU), driven through their own controls and handlers. Message
    /// boxes are answered by UsuariosApoyo; file dialogs are not opened (their text boxes are set).
    /// </summary>
    public class UsuariosTests
    {
        /// <summary>
        /// Removes any company left by a failed earlier run, so the wizard registers a new one
        /// rather than meeting an existing NIT.
        /// </summary>
        [Fact]
        public void Asistente_RegistraLaEmpresaConSuNit()
        {
            Eliminar(Nit);
            var cp = new UsuariosCp();
            using (var apoyo = new UsuariosApoyo())
            using (var wizard = new Wizard())
            {
                wizard.Inicializar();
                wizard.Mostrar();
                var pasos = Campo<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl");
                // The first step leaves the opening page. The second, after the data is filled,
                // must reach the completion page, and the third finishes.
                pasos.SiguienteOFinalizar();
                LlenarEmpresa(wizard, Nit, "COMERCIAL DOS S.R.L.");
                pasos.SiguienteOFinalizar();
                Assert.IsType<DevExpress.XtraWizard.CompletionWizardPage>(pasos.SelectedPage);
                pasos.SiguienteOFinalizar();
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
                Assert.Empty(apoyo.Mensajes);
            }
            // The wizard must store the company as INDEPENDIENTE with the name typed in, and must
            // add it to the login list with the password that LlenarEmpresa enters.
            var empresa = (Contribuyente)cp.ObtenerUsuario(Nit);
            Assert.Equal("INDEPENDIENTE", empresa.DescripcionContribuyente);
            Assert.Equal("COMERCIAL DOS S.R.L.", empresa.Razon);
            Assert.True(cp.VerificarUsuarioAplicativo(Nit, "Clave2024*"));
            Eliminar(Nit);
        }

        [Fact]
        public void Asistente_RechazaNitConDigitoErradoYCampoVacio()
        {
            Eliminar(Nit);
            using (var apoyo = new UsuariosApoyo())
            using (var wizard = new Wizard())
            {
                wizard.Inicializar();
                wizard.Mostrar();
                var pasos = Campo<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl");
                pasos.SiguienteOFinalizar();
                var registro = pasos.SelectedPage;
                // The name is valid here, so only the NIT's message is expected from this step.
                LlenarEmpresa(wizard, "1020304027", "COMERCIAL DOS S.R.L.");
                pasos.SiguienteOFinalizar();
                // A name made only of a space counts as empty.
                LlenarEmpresa(wizard, Nit, " ");
                pasos.SiguienteOFinalizar();
                // Both failed steps leave the wizard on the registration page, and the two
                // messages arrive in the order the errors were made.
                Assert.Same(registro, pasos.SelectedPage);
                Assert.Equal(new[] { "El Número de NIT introducido no es valido.", "El campo Razón Social es requerido." }, apoyo.Mensajes);
            }
            // Neither failed attempt may leave a stored company behind.
            Assert.False(new UsuariosCp().ListarContribuyentes().ContainsKey(Nit));
        }

        [Fact]
        public void Programa_NuevoUsuarioRegistraUnaPersonaYEliminarUsuarioLaBorra_LaListaLosSigue()
        {
            Registrar("Clave2024*");
            // Clears the person account from any earlier run, so the wizard can create it again.
            Eliminar(Documento);
            var listados = new System.Collections.Generic.List<bool>();
            Form eliminar = null, restaurar = null;
            using (var apoyo = new UsuariosApoyo())
            {
                // Called for each window the program opens, and dispatched by the window's type.
                // Clicks run their handlers at once, so a dialog a click opens goes through this
                // callback before the clicking code continues.
                apoyo.AlAbrir = f =>
                {
                    if (f is EliminarUsuario)
                    {
                        eliminar = f;
                        Campo<ComboBox>(f, "cmbNit").SelectedItem = Nit;
                        Campo<TextBox>(f, "txtPassword").Text = "Clave2024*";
                        Clic(Campo<Control>(f, "btnEliminar"));
                        return;
                    }
                    if (f is RestaurarContrasena)
                    {
                        restaurar = f;
                        Clic(Campo<Control>(f, "btnCancelar"));
                        return;
                    }
                    var wizard = f as Wizard;
                    // Any window that is not one of the three dialogs handled here is taken to be
                    // the login window.
                    if (wizard == null)
                    {
                        // The login list follows the user added with NUEVO USUARIO and the one deleted with ELIMINAR USUARIO.
                        var lista = Campo<ComboBox>(f, "cmbNit").Items;
                        Clic(Campo<Control>(f, "btnNuevoUsuario"));
                        // Read right after the wizard has returned, so the new person must already
                        // be in the login list.
                        listados.Add(lista.Contains(Documento));
                        Clic(Campo<Control>(f, "btnSalir"));
                        // Expected false: the company under Nit was removed by the delete dialog
                        // handled above.
                        listados.Add(lista.Contains(Nit));
                        // Opens password recovery only so that its dialog, cancelled in the branch
                        // above, can be checked for disposal. The login window is then cancelled.
                        Clic(Campo<Control>(f, "btnRecuperaContrasena"));
                        Clic(Campo<Control>(f, "btnCancelar"));
                        return;
                    }
                    var pasos = Campo<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl");
                    pasos.SiguienteOFinalizar();
                    // The person is registered with a CI document. The password and its
                    // confirmation match, so the wizard does not stop on that check.
                    Elegir(Campo<ComboBox>(wizard, "cmbTipoDocumento"), "CI");
                    Campo<TextBox>(wizard, "txtDocumento").Text = Documento;
                    Elegir(Campo<ComboBox>(wizard, "cmbExpedicion"), "LA PAZ");
                    Campo<TextBox>(wizard, "txtPrimerApellido").Text = "MAMANI";
                    Campo<TextBox>(wizard, "txtNombres").Text = "JUAN";
                    Campo<TextBox>(wizard, "txtDireccion").Text = "CALLE 2";
                    Campo<TextBox>(wizard, "txtClaveDependiente").Text = "Clave2024*";
                    Campo<TextBox>(wizard, "txtClaveDependienteConfirmacion").Text = "Clave2024*";
                    Campo<TextBox>(wizard, "txtTelefono").Text = "2212345";
                    Campo<TextBox>(wizard, "txtCorreo").Text = "juan@correo.bo";
                    // Two steps: to the completion page, then finish.
                    pasos.SiguienteOFinalizar();
                    pasos.SiguienteOFinalizar();
                };
                Iniciar();
                // Left to the finalizer, Mono's Form.Dispose fails there: the program disposes both dialogs.
                Assert.True(eliminar.IsDisposed);
                Assert.True(restaurar.IsDisposed);
                // The delete dialog must report success as the last message shown.
                Assert.Equal("El usuario fue eliminado correctamente.", apoyo.Mensajes.Last());
            }
            // One entry from each check in the login branch, in order: the new person is present,
            // the deleted company is gone.
            Assert.Equal(new[] { true, false }, listados);
            // The person is stored as a Dependiente, keeping the expedition place chosen in the
            // wizard.
            var persona = (Dependiente)new UsuariosCp().ObtenerUsuario(Documento);
            Assert.Equal("DEPENDIENTE", persona.DescripcionContribuyente);
            Assert.Equal("LA PAZ", persona.LugarExpedicion);
            Eliminar(Documento);
            Eliminar(Nit);
        }

        [Fact]
        public void DatosUsuario_MuestraYGuardaLosDatosDeLaCuenta()
        {
            UsuariosCp cp = Registrar("Clave2024*");
            Loguear(Nit);
            using (var apoyo = new UsuariosApoyo())
            using (var datos = new DatosUsuario())
            {
                datos.Inicializar();
                datos.Mostrar();
                // The form loads the account of the logged-in Nit. The phone shown is the one
                // Registrar stored.
                Assert.Equal(Nit, Campo<TextBox>(datos, "txtNit").Text);
                Assert.Equal("COMERCIAL DOS S.R.L.", Campo<Control>(datos, "TxtRazon").Text);
                Assert.Equal("71234567", Campo<TextBox>(datos, "txtTelefono").Text);
                Campo<TextBox>(datos, "txtTelefono").Text = "2212345";
                Clic(Campo<Control>(datos, "btnGuardar"));
                Assert.Equal("Los datos se guardaron correctamente.", apoyo.Mensajes.Last());
            }
            // The phone is stored encrypted, so it is compared after DesencriptarCadena.
            Assert.Equal("2212345", cp.DesencriptarCadena(cp.ObtenerUsuario(Nit).Telefono));
            Eliminar(Nit);
        }

        [Fact]
        public void PizarraTributaria_MuestraLosComunicadosDelServidor()
        {
            Registrar("Clave2024*");
            Loguear(Nit);
            using (var apoyo = new UsuariosApoyo())
            using (var pizarra = new PizarraTributaria())
            {
                pizarra.Inicializar();
                pizarra.Mostrar();
                Campo<TextBox>(pizarra, "txtUsuario").Text = Agente;
                Campo<TextBox>(pizarra, "txtPassword").Text = Clave;
                // One step with the server credentials fetches the notices. No message means the
                // call succeeded.
                Campo<DevExpress.XtraWizard.WizardControl>(pizarra, "wizardControlPizarra").SiguienteOFinalizar();
                Assert.Empty(apoyo.Mensajes);
                Assert.NotEmpty((System.Collections.IList)Campo<DevExpress.XtraGrid.GridControl>(pizarra, "gridControlComunicados").DataSource);
                // The first row's tramite column must display "1".
                Assert.Equal("1", Campo<DevExpress.XtraGrid.Views.Grid.GridView>(pizarra, "gridViewComunicados")
                    .GetRowCellDisplayText(0, Campo<DevExpress.XtraGrid.Columns.GridColumn>(pizarra, "gridColumnTramite")));
            }
            Eliminar(Nit);
        }

        [Fact]
        public void ActualizacionParametros_EnLineaCargaLosDatosDelServidor()
        {
            UsuariosCp cp = Registrar("Clave2024*");
            Loguear(Nit);
            using (var apoyo = new UsuariosApoyo())
            using (var actualizar = new WizardActualizacionParametros())
            {
                actualizar.Inicializar();
                actualizar.Mostrar();
                var pasos = Campo<DevExpress.XtraWizard.WizardControl>(actualizar, "wizardControlActParametros");
                // The first step leaves the opening page. The second, after the credentials,
                // downloads the parameters.
                pasos.SiguienteOFinalizar();
                Campo<TextBox>(actualizar, "txtUsuario").Text = Agente;
                Campo<TextBox>(actualizar, "txtPassword").Text = Clave;
                pasos.SiguienteOFinalizar();
                Assert.Empty(apoyo.Mensajes);
                Assert.True(Campo<Label>(actualizar, "lblMensajeActualizacionExitosa").Visible);
            }
            // The download must be saved into the stored company's Caracteristicas.
            Assert.NotEmpty(((Contribuyente)cp.ObtenerUsuario(Nit)).Caracteristicas);
            Eliminar(Nit);
        }

        [Fact]
        public void Programa_AbreLaAutenticacionEIngresaConLaContrasenaCorrecta()
        {
            Registrar("Clave2024*");
            Autenticacion login = null;
            using (var apoyo = new UsuariosApoyo())
            {
                apoyo.AlAbrir = f =>
                {
                    login = (Autenticacion)f;
                    Campo<ComboBox>(login, "cmbNit").SelectedItem = Nit;
                    Campo<TextBox>(login, "txtPassword").Text = "Clave2024*";
                    Clic(Campo<Control>(login, "btnIngresar"));
                };
                Iniciar();
                // A correct password sets usuarioLogueado and closes the window with OK, without
                // any message.
                Assert.Equal(Nit, login.usuarioLogueado);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Empty(apoyo.Mensajes);
            }
            Eliminar(Nit);
        }

        [Fact]
        public void Programa_RechazaContrasenaErradaYTerminaAlTercerFallo()
        {
            Registrar("Clave2024*");
            // The counter is static and shared by every Autenticacion in the process. It is reset
            // before and after, so earlier and later tests start counting from zero.
            Autenticacion.ContadorIntentos = 0;
            var abiertos = new System.Collections.Generic.List<bool>();
            Autenticacion login = null;
            using (var apoyo = new UsuariosApoyo())
            {
                apoyo.AlAbrir = f =>
                {
                    login = (Autenticacion)f;
                    Campo<ComboBox>(login, "cmbNit").SelectedItem = Nit;
                    for (int i = 0; i < 3; i++)
                    {
                        // Recorded before each try: the window must still be visible before each
                        // of the three.
                        abiertos.Add(login.Visible);
                        Campo<TextBox>(login, "txtPassword").Text = "Otra2024*";
                        Clic(Campo<Control>(login, "btnIngresar"));
                    }
                };
                Iniciar();
                Assert.Equal(new[] { true, true, true }, abiertos);
                Assert.Equal(new[] { "Datos incorrectos", "Datos incorrectos", "Datos incorrectos" }, apoyo.Mensajes);
                // No try logs in, and each of the three shows "Datos incorrectos".
                Assert.Null(login.usuarioLogueado);
                // Application.Exit closed the window; its quit message is taken off the queue so
                // that later windows of this test run still open.
                Assert.True(login.IsDisposed);
                Application.DoEvents();
            }
            // Reset again so the three failures here do not count against later logins.
            Autenticacion.ContadorIntentos = 0;
            Eliminar(Nit);
        }

        [Fact]
        public void EliminarUsuario_BorraLaCuentaConSuContrasena()
        {
            Registrar("Clave2024*");
            using (var apoyo = new UsuariosApoyo())
            using (var eliminar = new EliminarUsuario())
            {
                eliminar.Show();
                Campo<ComboBox>(eliminar, "cmbNit").SelectedItem = Nit;
                Campo<TextBox>(eliminar, "txtPassword").Text = "Mala2024*";
                Clic(Campo<Control>(eliminar, "btnEliminar"));
                // A wrong password must leave the account in place.
                Assert.True(new UsuariosCp().ListarContribuyentes().ContainsKey(Nit));

                Campo<TextBox>(eliminar, "txtPassword").Text = "Clave2024*";
                Clic(Campo<Control>(eliminar, "btnEliminar"));
                Assert.Equal("El usuario fue eliminado correctamente.", apoyo.Mensajes.Last());
                // A correct password must remove the account from both the stored contributors and
                // the login list.
                Assert.False(new UsuariosCp().ListarContribuyentes().ContainsKey(Nit));
                Assert.Null(new EVRITEC.Elsavan.ControlFacilito.CP.OperacionesUsuario().ObtenerUsuariosAplicativo()
                    .FirstOrDefault(u => u.IdentificadorContribuyente == Nit));
            }
        }

        [Fact]
        public void RestaurarContrasena_PideLasCredencialesDelServidor()
        {
            // Registers with a different password, so the restored one can be told apart.
            UsuariosCp cp = Registrar("Olvidada1*");
            using (var apoyo = new UsuariosApoyo())
            using (var restaurar = new RestaurarContrasena())
            {
                restaurar.Show();
                Campo<ComboBox>(restaurar, "cmbNit").SelectedItem = Nit;
                Campo<TextBox>(restaurar, "txtUsuario").Text = Agente;
                // With a wrong server key the new password must not be stored.
                Campo<TextBox>(restaurar, "txtClave").Text = "ClaveMala";
                Campo<TextBox>(restaurar, "txtNuevoPassword").Text = "Nueva2024";
                Campo<TextBox>(restaurar, "txtRepiteNuevoPassword").Text = "Nueva2024";
                Clic(Campo<Control>(restaurar, "btnRestaurar"));
                Assert.False(cp.VerificarHash("Nueva2024", cp.ObtenerUsuario(Nit).ClaveFacilito));

                Campo<TextBox>(restaurar, "txtClave").Text = Clave;
                Clic(Campo<Control>(restaurar, "btnRestaurar"));
                Assert.Equal("La contraseña fue restaurada correctamente.", apoyo.Mensajes.Last());
                // The password is kept in two places, the user record and the login list, and both
                // must accept the restored one.
                Assert.True(cp.VerificarHash("Nueva2024", cp.ObtenerUsuario(Nit).ClaveFacilito));
                Assert.True(cp.VerificarUsuarioAplicativo(Nit, "Nueva2024"));
            }
            Eliminar(Nit);
        }

        [Fact]
        public void ModificarPassword_CambiaLaContrasenaDelUsuario()
        {
            UsuariosCp cp = Registrar("Clave2024*");
            Loguear(Nit);
            // The login list file is saved here so it can be put back after the forced failure.
            string lista = Path.Combine(VariablesGlobales.XpathRootApp, VariablesGlobales.UsuariosAplicativo);
            byte[] guardada = File.ReadAllBytes(lista);
            using (var apoyo = new UsuariosApoyo())
            using (var modificar = new ModificarPassword())
            {
                modificar.Inicializar();
                modificar.Mostrar();
                Campo<TextBox>(modificar, "txtAntiguoPassword").Text = "Clave2024*";
                Campo<TextBox>(modificar, "txtNuevoPassword").Text = "Nueva2024";
                Campo<TextBox>(modificar, "txtRepiteNuevoPassword").Text = "Nueva2024";
                Campo<TextBox>(modificar, "txtTelefono").Text = "2345678";
                Campo<TextBox>(modificar, "txtCorreo").Text = "tres@comercial.bo";
                // The login list cannot be written: the change is not reported as done, and the
                // old password still opens the form's next try.
                File.Delete(lista);
                Directory.CreateDirectory(lista);
                Clic(Campo<Control>(modificar, "btnAceptar"));
                Directory.Delete(lista);
                // Restored before the assertions, so that the retry and later tests find the file
                // as it was.
                File.WriteAllBytes(lista, guardada);
                // Only the error is shown; no success message comes before it.
                Assert.Equal(new[] { "Ocurrió un error al tratar de cambiar la contraseña." }, apoyo.Mensajes);
                // Same field contents as before: the old password still works, so the first failed
                // try changed nothing.
                Clic(Campo<Control>(modificar, "btnAceptar"));
                Assert.Equal("Contraseña cambiada exitosamente", apoyo.Mensajes.Last());
                Usuario guardado = cp.ObtenerUsuario(Nit);
                Assert.True(cp.VerificarHash("Nueva2024", guardado.ClaveFacilito));
                Assert.True(cp.VerificarUsuarioAplicativo(Nit, "Nueva2024"));
                Assert.Equal("2345678", cp.DesencriptarCadena(guardado.Telefono));
                Assert.Equal("tres@comercial.bo", cp.DesencriptarCadena(guardado.CorreoElectronico));
            }
            Eliminar(Nit);
        }

        [Fact]
        public void BackupYRestaurarUsuario_RecuperanLaCarpetaDelUsuario()
        {
            Registrar("Clave2024*");
            Loguear(Nit);
            // The default backup folder is XpathBackups with the NIT appended directly, with no
            // separator added.
            string respaldos = VariablesGlobales.XpathBackups + Nit;
            using (var apoyo = new UsuariosApoyo())
            {
                using (var backup = new BackupUsuario())
                {
                    backup.Inicializar();
                    backup.Show();
                    Assert.Equal(respaldos, Campo<TextBox>(backup, "txtRutaAlterna").Text);
                    Clic(Campo<Control>(backup, "btnIniciar"));
                    Assert.StartsWith("Backup obtenido satisfactoriamente.", Campo<Control>(backup, "txtResultado").Text);
                }
                // Single needs exactly one backup zip. A zip left by an earlier run would break
                // it, which is why the folder is deleted at the end.
                string zip = Directory.GetFiles(respaldos, "Backup_*.zip").Single();
                string datos = Path.Combine(VariablesGlobales.XpathUsuarioLogueado, Nit + ".xml");
                // Deleting the user's data file lets the restore be judged by whether it brings
                // the file back.
                File.Delete(datos);

                using (var restaurar = new RestaurarUsuario())
                {
                    restaurar.Inicializar();
                    restaurar.Show();
                    // The file is the one the open dialog would return (the dialog is not opened).
                    Campo<Control>(restaurar, "txtRutaAlterna").Text = zip;
                    Clic(Campo<Control>(restaurar, "btnRestaurar"));
                    Assert.Equal("La restauración fue exitosa, puede continuar trabajando.", apoyo.Mensajes.Last());
                }
                Assert.True(File.Exists(datos));
            }
            Directory.Delete(respaldos, true);
            Eliminar(Nit);
        }
    }
}
