namespace ActualizarSoftware
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// Actualizador que inicia el asistente de instalación de formularios cuando un módulo trae una
    /// carpeta "Agente". Lee de parametros.txt (junto a este ejecutable) la línea
    /// "ejecutable|carpeta Agente|carpeta del aplicativo", copia los archivos de la carpeta Agente
    /// sobre la carpeta del aplicativo, la elimina y vuelve a iniciar el ejecutable.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            string archivoParametros = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "parametros.txt");
            string[] parametros = File.ReadAllText(archivoParametros).Trim().Split('|');
            string ejecutable = parametros[0];
            string carpetaArchivos = parametros[1];
            string carpetaAplicativo = parametros[2];

            foreach (string archivo in Directory.GetFiles(carpetaArchivos, "*", SearchOption.AllDirectories))
            {
                string destino = Path.Combine(carpetaAplicativo, archivo.Substring(carpetaArchivos.Length).TrimStart('\\', '/'));
                Directory.CreateDirectory(Path.GetDirectoryName(destino));
                // El aplicativo puede tardar en cerrarse y mantener bloqueados sus archivos.
                for (int intento = 1; ; intento++)
                {
                    try
                    {
                        File.Copy(archivo, destino, true);
                        break;
                    }
                    catch (IOException)
                    {
                        if (intento == 30)
                            throw;
                        Thread.Sleep(1000);
                    }
                }
            }

            Directory.Delete(carpetaArchivos, true);
            File.Delete(archivoParametros);
            Process.Start(ejecutable);
        }
    }
}
