/*
 * Chooses the startup path: when no taxpayer is registered yet, it runs the setup wizard modally
 * and opens login only if that wizard left at least one taxpayer; otherwise it goes straight to
 * login.
 */
using System;
using System.Windows.Forms;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            var usuariosCp = new UsuariosCp();
            if (!usuariosCp.ExisteContribuyentes())
            {
                // Visual styles are enabled before the first form is created, in either branch.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                var wizard = new Wizard();
                wizard.Inicializar();
                wizard.MostrarDialogo();
                // Checked again after the wizard closes, so leaving setup without saving a
                // taxpayer ends the program with no login window.
                if (usuariosCp.ExisteContribuyentes())
                {
                    IniciarSesion();
                }
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                IniciarSesion();
            }
        }

        /// <summary>
        /// The login window needs Inicializar and MostrarDialogo, which load the taxpayer list.
        /// </summary>
        private static void IniciarSesion()
        {
            var autenticacion = new Autenticacion();
            autenticacion.Inicializar();
            autenticacion.MostrarDialogo();
        }
    }
}
