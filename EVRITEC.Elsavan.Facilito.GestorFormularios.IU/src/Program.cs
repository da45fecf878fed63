namespace EVRITEC.Elsavan.Facilito.GestorFormularios.IU
{
    using System;
    using System.Windows.Forms;
    using EVRITEC.Elsavan.ControlFacilito.EN;
    using EVRITEC.Elsavan.Facilito.Usuarios.CP;
    using EVRITEC.Elsavan.Facilito.Usuarios.IU;

    internal static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Both calls must happen before the first window or control is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As the program's start: the setup wizard when no taxpayer is stored, then the login.
            if (!new UsuariosCp().ExisteContribuyentes())
            {
                Wizard wizard = new Wizard();
                wizard.Inicializar();
                if (wizard.MostrarDialogo() != DialogResult.OK)
                    return;
            }
            Autenticacion autenticacion = new Autenticacion();
            autenticacion.Inicializar();
            if (autenticacion.MostrarDialogo() != DialogResult.OK)
                return;
            // The logged-in user's folders, as the main window sets them, then all his declarations.
            VariablesGlobales.UsuarioLogueado = autenticacion.usuarioLogueado;
            VariablesGlobales.XpathUsuarioLogueado = VariablesGlobales.XpathUsuarios + @"\" + VariablesGlobales.UsuarioLogueado;
            VariablesGlobales.XpathFormulariosUsuarioLogueado = VariablesGlobales.XpathUsuarioLogueado + @"\Formularios";
            GestorFormularios gestor = new GestorFormularios();
            gestor.Inicializar(new OpcionFinal { Descripcion = EstadoFormulario.Todos.ToString() });
            gestor.MostrarDialogo();
        }
    }
}
