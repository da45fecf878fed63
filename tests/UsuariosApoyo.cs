using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using EVRITEC.Elsavan.Facilito.Usuarios.IU;

namespace Facilito.Tests
{
    /// <summary>
    /// Helpers for the users' window tests: reach a form's controls and handlers as a user would,
    /// answer the message boxes and dialogs the forms open, and set up / remove test taxpayers.
    /// </summary>
    internal sealed class UsuariosApoyo : IDisposable
    {
        // Taxpayer of the server stand-in reserved for these tests (/tmp/credenciales.txt).
        public const string Nit = "1020304026", Agente = "agente2", Clave = "Clave2";
        public const string Documento = "5550026";

        private const BindingFlags Todo = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        private readonly Timer timer = new Timer { Interval = 150 };
        private readonly HashSet<Form> vistos = new HashSet<Form>();

        /// <summary>Texts of the message boxes shown, in order; each is answered with Yes.</summary>
        public readonly List<string> Mensajes = new List<string>();

        /// <summary>Called once for each other form that opens while the helper lives.</summary>
        public Action<Form> AlAbrir;

        public UsuariosApoyo()
        {
            timer.Tick += Revisar;
            timer.Start();
        }

        private void Revisar(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo texto = f.GetType().GetField("msgbox_text", Todo);
                if (texto != null)
                {
                    Mensajes.Add((string)texto.GetValue(f));
                    f.DialogResult = DialogResult.Yes;
                }
                else if (f.Visible && vistos.Add(f) && AlAbrir != null)
                {
                    // Posted, so that message boxes the action opens are answered by later ticks.
                    f.BeginInvoke(AlAbrir, f);
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>Runs the program's own start (Usuarios.IU's Program.Main) in this test domain.</summary>
        public static void Iniciar()
        {
            AppDomain.CurrentDomain.ExecuteAssembly(typeof(EVRITEC.Elsavan.Facilito.Usuarios.IU.Autenticacion).Assembly.Location);
        }

        public static T Campo<T>(object formulario, string nombre)
        {
            return (T)formulario.GetType().GetField(nombre, Todo).GetValue(formulario);
        }

        /// <summary>Clicks a button as the user does (its Click handlers run).</summary>
        public static void Clic(Control boton)
        {
            typeof(Control).GetMethod("OnClick", Todo).Invoke(boton, new object[] { EventArgs.Empty });
        }

        /// <summary>Logs the taxpayer in the way the main window does.</summary>
        public static void Loguear(string id)
        {
            VariablesGlobales.UsuarioLogueado = id;
            VariablesGlobales.XpathUsuarioLogueado = VariablesGlobales.XpathUsuarios + @"\" + id;
        }

        /// <summary>Stores the test company with the given application password.</summary>
        public static UsuariosCp Registrar(string clave)
        {
            Eliminar(Nit);
            var cp = new UsuariosCp();
            cp.AdicionarContribuyente(new Contribuyente
            {
                Nit = Nit, DescripcionContribuyente = "INDEPENDIENTE", Razon = "COMERCIAL DOS S.R.L.", Direccion = "CALLE 1",
                IdContribuyente = 1, ClaveFacilito = cp.EncriptarClave(clave), Telefono = cp.EncriptarCadena("71234567"),
                CorreoElectronico = cp.EncriptarCadena("dos@comercial.bo"), VersionArchivo = cp.EncriptarClave(Nit) + "01",
                Caracteristicas = new List<string>(), ActividadesSecundarias = new List<string>()
            });
            cp.PersistirContribuyente();
            return cp;
        }

        /// <summary>Fills the company page of the setup wizard as a user would.</summary>
        public static void LlenarEmpresa(Wizard wizard, string nit, string razon)
        {
            Campo<TextBox>(wizard, "txtNit").Text = nit;
            Campo<Control>(wizard, "TxtRazon").Text = razon;
            Campo<Control>(wizard, "txtDomicilio").Text = "CALLE 1";
            Campo<TextBox>(wizard, "txtClaveIndependiente").Text = "Clave2024*";
            Campo<TextBox>(wizard, "txtClaveIndependienteConfirmacion").Text = "Clave2024*";
            Campo<TextBox>(wizard, "txtTelefonoInde").Text = "71234567";
            Campo<TextBox>(wizard, "txtCorreoInde").Text = "dos@comercial.bo";
        }

        /// <summary>Selects the combo item whose text is given.</summary>
        public static void Elegir(ComboBox combo, string texto)
        {
            combo.SelectedItem = combo.Items.Cast<object>().First(i => i.ToString() == texto);
        }

        /// <summary>Removes a test taxpayer's folder and application user, if present.</summary>
        public static void Eliminar(string id)
        {
            string carpeta = System.IO.Path.Combine(VariablesGlobales.XpathUsuarios, id);
            if (System.IO.Directory.Exists(carpeta)) System.IO.Directory.Delete(carpeta, true);
            new OperacionesUsuario().EliminarUsuarioAplicativo(id);
        }
    }
}
