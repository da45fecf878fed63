using System;
using System.Windows.Forms;

namespace CalneLix.GestorFormularios.IU
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the form without Inicializar, so no forms load and no watcher starts.
            Application.Run(new GestorFormularios());
        }
    }
}
