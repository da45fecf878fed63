using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;

namespace Facilito.Tests
{
    /// <summary>
    /// Watches the windows the program shows on this thread (modal ones block the caller): each new
    /// one is noted and handed to 'accion'; when that returns false (or there is none) it is closed.
    /// </summary>
    internal sealed class VigiaVentanas : IDisposable
    {
        public readonly List<string> Vistas = new List<string>();
        private readonly HashSet<Form> tratadas = new HashSet<Form>(), cerrar = new HashSet<Form>();
        private readonly Func<Form, bool> accion;
        private readonly Timer timer = new Timer { Interval = 100 };

        public VigiaVentanas(Func<Form, bool> accion = null)
        {
            this.accion = accion;
            this.timer.Tick += this.Revisar;
            this.timer.Start();
        }

        private void Revisar(object sender, EventArgs e)
        {
            List<Form> abiertas = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired).ToList();
            foreach (Form f in abiertas.Where(f => this.tratadas.Add(f)).ToList())
            {
                this.Vistas.Add(f.GetType().Name);
                if (this.accion == null || !this.accion(f))
                {
                    this.cerrar.Add(f);
                }
            }

            // One a tick, the newest first: a window under a modal one closes once that one has.
            Form ultima = abiertas.LastOrDefault(f => this.cerrar.Contains(f));
            if (ultima != null)
            {
                ultima.Close();
            }
        }

        public void Dispose()
        {
            this.timer.Stop();
            this.timer.Dispose();
        }
    }

    internal static class ApoyoPrincipal
    {
        public const BindingFlags Todo = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static string Personal { get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); } }

        public static object Campo(object o, string nombre)
        {
            return o.GetType().GetField(nombre, Todo).GetValue(o);
        }

        public static object Llamar(object o, string metodo, params object[] argumentos)
        {
            return o.GetType().GetMethod(metodo, Todo).Invoke(o, argumentos);
        }

        /// <summary>The company taxpayer the setup wizard builds from its fields (Usuarios.IU's Wizard).</summary>
        public static Contribuyente Nuevo(UsuariosCp cp, string nit, string clave)
        {
            return new Contribuyente
            {
                ClaveFacilito = cp.EncriptarClave(clave),
                Telefono = cp.EncriptarCadena(string.Empty),
                CorreoElectronico = cp.EncriptarCadena(string.Empty),
                Nit = nit,
                DescripcionContribuyente = "INDEPENDIENTE",
                Direccion = "CALLE 1",
                Razon = "PRUEBA " + nit,
                IdContribuyente = 1,
                VersionArchivo = cp.EncriptarClave(nit) + "01",
            };
        }

        public static void Crear(string nit, string clave)
        {
            Borrar(nit);
            UsuariosCp cp = new UsuariosCp();
            Assert(cp.PersistirContribuyente(Nuevo(cp, nit, clave)));
        }

        public static void Borrar(string nit)
        {
            foreach (string dir in new[] { Path.Combine(Personal, "Facilito", nit), Path.Combine(Personal, "BackupsFacilito", nit) })
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }

            new UsuariosCp().EliminarUsuarioAplicativo(nit);
        }

        /// <summary>Lets the windows handle their events (a file watcher's too) until the condition holds, ten seconds at most.</summary>
        public static bool Esperar(Func<bool> condicion)
        {
            for (int i = 0; i < 200 && !condicion(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }

            return condicion();
        }

        /// <summary>Logs in through the login window's own button, as a user would.</summary>
        public static void Ingresar(Form autenticacion, string nit, string clave)
        {
            ((ComboBox)Campo(autenticacion, "cmbNit")).SelectedItem = nit;
            ((Control)Campo(autenticacion, "txtPassword")).Text = clave;
            Llamar(autenticacion, "BtnIngresarClick", autenticacion, EventArgs.Empty);
        }

        private static void Assert(bool condicion)
        {
            if (!condicion)
            {
                throw new InvalidOperationException("No se pudo preparar el contribuyente de prueba.");
            }
        }
    }
}
