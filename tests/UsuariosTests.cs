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
        [Fact]
        public void Autenticacion_IngresaConLaContrasenaCorrecta()
        {
            Registrar("Clave2024*");
            using (var apoyo = new UsuariosApoyo())
            using (var login = new Autenticacion())
            {
                login.Inicializar();
                login.Mostrar();
                Campo<ComboBox>(login, "cmbNit").SelectedItem = Nit;
                Campo<TextBox>(login, "txtPassword").Text = "Clave2024*";
                Clic(Campo<Control>(login, "btnIngresar"));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal(Nit, login.usuarioLogueado);
                Assert.Empty(apoyo.Mensajes);
            }
            Eliminar(Nit);
        }

        [Fact]
        public void Autenticacion_RechazaContrasenaErradaYTerminaAlTercerFallo()
        {
            Registrar("Clave2024*");
            Autenticacion.ContadorIntentos = 0;
            using (var apoyo = new UsuariosApoyo())
            using (var login = new Autenticacion())
            {
                login.Inicializar();
                login.Mostrar();
                Campo<ComboBox>(login, "cmbNit").SelectedItem = Nit;
                for (int i = 1; i <= 3; i++)
                {
                    Assert.False(login.IsDisposed);
                    Campo<TextBox>(login, "txtPassword").Text = "Otra2024*";
                    Clic(Campo<Control>(login, "btnIngresar"));
                    Assert.Null(login.usuarioLogueado);
                }
                Assert.Equal(new[] { "Datos incorrectos", "Datos incorrectos", "Datos incorrectos" }, apoyo.Mensajes);
                // Application.Exit closed every window; its quit message is taken off the queue
                // so that later windows of the test run still open.
                Assert.True(login.IsDisposed);
                Application.DoEvents();
            }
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
                Assert.True(new UsuariosCp().ListarContribuyentes().ContainsKey(Nit));

                Campo<TextBox>(eliminar, "txtPassword").Text = "Clave2024*";
                Clic(Campo<Control>(eliminar, "btnEliminar"));
                Assert.Equal("El usuario fue eliminado correctamente.", apoyo.Mensajes.Last());
                Assert.False(new UsuariosCp().ListarContribuyentes().ContainsKey(Nit));
                Assert.Null(new EVRITEC.Elsavan.ControlFacilito.CP.OperacionesUsuario().ObtenerUsuariosAplicativo()
                    .FirstOrDefault(u => u.IdentificadorContribuyente == Nit));
            }
        }

        [Fact]
        public void RestaurarContrasena_PideLasCredencialesDelServidor()
        {
            UsuariosCp cp = Registrar("Olvidada1*");
            using (var apoyo = new UsuariosApoyo())
            using (var restaurar = new RestaurarContrasena())
            {
                restaurar.Show();
                Campo<ComboBox>(restaurar, "cmbNit").SelectedItem = Nit;
                Campo<TextBox>(restaurar, "txtUsuario").Text = Agente;
                Campo<TextBox>(restaurar, "txtClave").Text = "ClaveMala";
                Campo<TextBox>(restaurar, "txtNuevoPassword").Text = "Nueva2024";
                Campo<TextBox>(restaurar, "txtRepiteNuevoPassword").Text = "Nueva2024";
                Clic(Campo<Control>(restaurar, "btnRestaurar"));
                Assert.False(cp.VerificarHash("Nueva2024", cp.ObtenerUsuario(Nit).ClaveFacilito));

                Campo<TextBox>(restaurar, "txtClave").Text = Clave;
                Clic(Campo<Control>(restaurar, "btnRestaurar"));
                Assert.Equal("La contraseña fue restaurada correctamente.", apoyo.Mensajes.Last());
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
            using (var apoyo = new UsuariosApoyo())
            using (var modificar = new ModificarPassword())
            {
                modificar.Inicializar();
                modificar.Mostrar();
                Campo<TextBox>(modificar, "txtAntiguoPassword").Text = "Clave2024*";
                Campo<TextBox>(modificar, "txtNuevoPassword").Text = "Nueva2024";
                Campo<TextBox>(modificar, "txtRepiteNuevoPassword").Text = "Nueva2024";
                Campo<TextBox>(modificar, "txtTelefono").Text = "71234567";
                Campo<TextBox>(modificar, "txtCorreo").Text = "dos@comercial.bo";
                Clic(Campo<Control>(modificar, "btnAceptar"));
                Assert.Equal(new[] { "Contraseña cambiada exitosamente" }, apoyo.Mensajes);
                Assert.True(cp.VerificarHash("Nueva2024", cp.ObtenerUsuario(Nit).ClaveFacilito));
                Assert.True(cp.VerificarUsuarioAplicativo(Nit, "Nueva2024"));
            }
            Eliminar(Nit);
        }

        [Fact]
        public void BackupYRestaurarUsuario_RecuperanLaCarpetaDelUsuario()
        {
            Registrar("Clave2024*");
            Loguear(Nit);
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
                string zip = Directory.GetFiles(respaldos, "Backup_*.zip").Single();
                string datos = Path.Combine(VariablesGlobales.XpathUsuarioLogueado, Nit + ".xml");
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
