// Stand-in for the tax administration's servers (not to be had here): one program that serves the
// "Agente" web service (ServicioAgente.cs) and the WCF logging service (ServicioLogging.cs) on this machine.
using System;
using System.Configuration;
using System.Threading;

namespace Servidor
{
    class Program
    {
        static void Main(string[] args)
        {
            string agente = ConfigurationManager.AppSettings["DireccionAgente"] ?? "http://127.0.0.1:8085/";
            string logging = ConfigurationManager.AppSettings["DireccionLogging"] ?? "http://127.0.0.1:8086/Logging";
            ServicioLogging.Iniciar(logging);
            ServicioAgente.Iniciar(agente);
            Console.WriteLine("Servidor listo: " + agente + " " + logging);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
