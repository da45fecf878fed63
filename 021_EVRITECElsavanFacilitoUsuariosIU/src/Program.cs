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
            // The setup wizard runs only when no taxpayers are stored.
            if (!usuariosCp.ExisteContribuyentes())
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Wizard());
                // Checked again because the wizard can close without creating a taxpayer; the
                // application then exits without opening sign-in.
                if (usuariosCp.ExisteContribuyentes())
                {
                    Application.Run(new Autenticacion());
                }
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Autenticacion());
            }
        }
    }
}
