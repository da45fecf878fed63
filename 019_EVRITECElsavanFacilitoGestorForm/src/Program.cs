namespace EVRITEC.Elsavan.Facilito.GestorFormularios.IU
{
    using System;
    using System.Windows.Forms;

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
            Application.Run(new GestorFormularios());
        }
    }
}
