/*
 * Drives the desktop program end to end: its start through Program.Main, the login and setup
 * windows, and the main window's ribbon items and tiles. Windows are handled through
 * VigiaVentanas, whose timer reads each new window and closes it unless told to keep it. Private
 * fields and event handlers are reached by reflection through Campo and Llamar. Each test
 * registers its own taxpayer under a 71xxxxx number and removes it in a finally block. Tests that
 * need a working menu first call ComoProgramaIniciado, which runs Main once so an entry assembly
 * exists. ConDependiente and ConFormulario110 wrap the tests that install the sample form,
 * restoring the menu files and the module folder afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.Facilito.GestorFormularios.CP;
using EVRITEC.Elsavan.Facilito.GestorFormularios.IU;
using EVRITEC.Elsavan.Facilito.PrincipalFacilito.CP;
using EVRITEC.Elsavan.PrincipalFacilito;
using Xunit;
using static Facilito.Tests.ApoyoPrincipal;

namespace Facilito.Tests
{
    /// <summary>The program's start (PrincipalFacilito's Program.Main) and the main window's menus. Taxpayer ids 71xxxxx.</summary>
    public class PrincipalTests
    {
        /// <summary>Runs the program's own start (PrincipalFacilito's Program.Main) in this test domain.</summary>
        private static void Main(params string[] argumentos)
        {
            // ExecuteAssembly runs that assembly's entry point on this thread and returns only
            // when Main does; once it has run, GetEntryAssembly is no longer null in this domain.
            AppDomain.CurrentDomain.ExecuteAssembly(typeof(Principal).Assembly.Location, argumentos);
        }

        /// <summary>The login and version windows read the entry assembly, which a started program has.</summary>
        private static void ComoProgramaIniciado()
        {
            // As at the start of the program, whose Main names ActualizacionFormulario: the menus enable only loaded libraries.
            Assembly.Load("EVRITEC.Elsavan.Facilito.GestorFormularios.IU");
            // Only the first caller runs Main; later calls find the entry assembly already set and
            // skip it.
            if (Assembly.GetEntryAssembly() == null)
            {
                // With no action the watcher closes each window it sees, so this run of Main ends
                // on its own.
                using (new VigiaVentanas())
                {
                    Main();
                }
            }
        }

        private static List<string> Mosaicos(Principal principal)
        {
            // Tile names in their panel order.
            return ((FlowLayoutPanel)Campo(principal, "flpMenuGrafico")).Controls.Cast<MenuGrafico>().Select(m => m.Opcion).ToList();
        }

        private static void Pulsar(Principal principal, string identificador)
        {
            // Items are matched by AccessibleName, which holds the menu identifier such as
            // "OP-3-1-4"; Last throws if no item carries it.
            RibbonControl ribbon = (RibbonControl)Campo(principal, "ribbonControl");
            // A reload of the menus (their file watcher) adds new items; the ribbon keeps the earlier ones.
            ribbon.Items.Cast<BarItem>().Last(i => i.AccessibleName == identificador).PerformClick();
        }

        private static void PulsarMosaico(Principal principal, string nombre)
        {
            // Single throws when no tile or more than one has that name.
            MenuGrafico mosaico = ((FlowLayoutPanel)Campo(principal, "flpMenuGrafico")).Controls.Cast<MenuGrafico>().Single(m => m.Opcion == nombre);
            // The tile's private click handler is invoked by reflection with the tile as sender.
            Llamar(mosaico, "BtnMenuGraficoClick", mosaico, EventArgs.Empty);
        }

        /// <summary>The shown button with that text on the window, as a user finds it.</summary>
        private static Button Boton(Control control, string texto)
        {
            // Depth-first over visible children only, so hidden buttons are never returned.
            foreach (Control hijo in control.Controls.Cast<Control>().Where(c => c.Visible))
            {
                // A matching control that is not a Button gives null, and its children are not
                // searched.
                Button boton = hijo.Text == texto ? hijo as Button : Boton(hijo, texto);
                if (boton != null)
                {
                    return boton;
                }
            }

            // null when no visible button carries the text.
            return null;
        }

        [Fact]
        public void Inicio_SinContribuyente_AsistenteIngresoYVentanaPrincipal_LuegoSoloIngreso()
        {
            const string nit = "7100001", clave = "clave71";
            // The real users folder is moved aside so the program finds no taxpayer and opens the
            // setup wizard.
            string usuarios = Path.Combine(Personal, "Facilito"), aparte = usuarios + "-aparte71";
            bool habia = Directory.Exists(usuarios);
            if (habia)
            {
                Directory.Move(usuarios, aparte);
            }

            try
            {
                List<string> mosaicos = null, paginas = null;
                // Each window is answered as a user would; returning true keeps it open for its
                // own buttons, false lets the watcher close it.
                Func<Form, bool> conducir = f =>
                {
                    if (f.GetType().Name == "Wizard")
                    {
                        // What the wizard's registration page adds before its Finish button saves it.
                        ((EVRITEC.Elsavan.Facilito.Usuarios.CP.UsuariosCp)Campo(f, "usuariosCp")).AdicionarContribuyente(Nuevo(new EVRITEC.Elsavan.Facilito.Usuarios.CP.UsuariosCp(), nit, clave));
                        // Finish is invoked with a CancelEventArgs, the argument type of that
                        // handler, after the taxpayer has been added to the wizard's own store.
                        Llamar(f, "WizardControlFinishClick", f, new System.ComponentModel.CancelEventArgs());
                        return true;
                    }

                    if (f.GetType().Name == "Autenticacion")
                    {
                        Ingresar(f, nit, clave);
                        return true;
                    }

                    Principal principal = f as Principal;
                    if (principal != null)
                    {
                        // Tiles and ribbon pages are read when the main window appears; returning
                        // false then closes it, which ends Main.
                        mosaicos = Mosaicos(principal);
                        paginas = ((RibbonControl)Campo(principal, "ribbonControl")).Pages.Cast<RibbonPage>().Select(p => p.Text).ToList();
                    }

                    return false;
                };

                using (VigiaVentanas vigia = new VigiaVentanas(conducir))
                {
                    Main();
                    // The first start shows the wizard, then login, then the main window.
                    Assert.Equal(new[] { "Wizard", "Autenticacion", "Principal" }, vigia.Vistas);
                }

                Assert.Equal(new[] { "Mis Herramientas", "Mis Declaraciones", "Instalar Formularios", "Pizarra Tributaria", "Vencimientos", "Consultas en Línea", "Cambiar Usuario" }, mosaicos);
                Assert.Equal(new[] { "Formularios", "Usuario", "Ayuda" }, paginas);

                using (VigiaVentanas vigia = new VigiaVentanas(conducir))
                {
                    Main();
                    // With the taxpayer now saved, the second start skips the wizard.
                    Assert.Equal(new[] { "Autenticacion", "Principal" }, vigia.Vistas);
                }
            }
            finally
            {
                // The taxpayer is removed first; then, if the real folder was moved aside, the
                // folder this run created is deleted and the real one moved back.
                Borrar(nit);
                if (habia)
                {
                    Directory.Delete(usuarios, true);
                    Directory.Move(aparte, usuarios);
                }
            }
        }

        [Fact]
        public void Inicio_DosArgumentos_AbreLaActualizacionDelModulo()
        {
            string titulo = null;
            using (VigiaVentanas vigia = new VigiaVentanas(f =>
            {
                if (f.GetType().Name == "ActualizacionFormulario")
                {
                    // The title label is read while the update window is open; returning false
                    // then closes it.
                    titulo = ((Control)Campo(f, "LblTitulo")).Text;
                }

                return false;
            }))
            {
                // Two arguments, a module name and a quoted package name, start the module update
                // instead of the login.
                Main("Form_PRUEBA71", "'Form_PRUEBA71.zip'");
                Assert.Equal("ActualizacionFormulario", vigia.Vistas.First());
            }

            // The title carries the module name from the first argument.
            Assert.Equal("Actualización Modulo: Form_PRUEBA71", titulo);
        }

        [Fact]
        public void MenuSuperior_CadaHerramientaAbreLaVentanaQueNombra()
        {
            const string nit = "7100002";
            // Must come before the main window is built, so the menus find the manager's library
            // loaded.
            ComoProgramaIniciado();
            Crear(nit, "clave72");
            try
            {
                // The main window is built straight from the taxpayer number, with no login.
                using (Principal principal = new Principal(nit))
                {
                    FacilitoCp cp = (FacilitoCp)Campo(principal, "facilitoCp");
                    // The upper menu is three levels deep, pages then groups then options; only
                    // options linking to an application are kept.
                    List<OpcionMenu> herramientas = cp.MenuSuperior.subOpciones.Cast<OpcionCompuesta>().SelectMany(p => p.subOpciones.Cast<OpcionCompuesta>())
                        .SelectMany(g => g.subOpciones).Where(o => o.TipoEnlace == TipoEnlace.Aplicativo).ToList();
                    // 15 such tools are expected.
                    Assert.Equal(15, herramientas.Count);
                    foreach (OpcionMenu herramienta in herramientas)
                    {
                        // A fresh watcher per click closes the opened window, so the next click
                        // starts clean.
                        using (VigiaVentanas vigia = new VigiaVentanas())
                        {
                            Pulsar(principal, herramienta.Identificador);
                            // Intancia names the window type each tool is expected to open.
                            Assert.Contains(herramienta.Intancia, vigia.Vistas);
                        }
                    }
                }
            }
            finally
            {
                Borrar(nit);
            }
        }

        [Fact]
        public void Version_MuestraLasVersionesDelPrograma()
        {
            const string nit = "7100003", clave = "clave73";
            Crear(nit, clave);
            string mostrada = null;
            try
            {
                using (new VigiaVentanas(f =>
                {
                    if (f.GetType().Name == "Autenticacion")
                    {
                        Ingresar(f, nit, clave);
                        return true;
                    }

                    if (f is Principal)
                    {
                        // The click is queued with BeginInvoke so the modal window it opens runs
                        // after this timer tick returns rather than inside it; closing the main
                        // window afterwards lets Main return.
                        f.BeginInvoke(new Action(() => { Pulsar((Principal)f, "OP-3-1-4"); f.Close(); }));
                        return true;
                    }

                    if (f.GetType().Name == "Version")
                    {
                        Control panel = (Control)Campo(f, "panelVersion1");
                        // Both version labels are read from the panel inside the version window.
                        mostrada = ((Label)Campo(panel, "lblAssemblyVersion")).Text + " " + ((Label)Campo(panel, "lblAssemblyFileVersion")).Text;
                        // The main window opens it without a close box: its own button closes it.
                        f.BeginInvoke(new Action(((Button)Campo(f, "btnOk")).PerformClick));
                        return true;
                    }

                    return false;
                }))
                {
                    Main();
                }
            }
            finally
            {
                Borrar(nit);
            }

            // The two versions are joined with a space.
            Assert.Equal("Assembly Version: 1.1.0.5 Assembly File Version: 1.1.0.5", mostrada);
        }

        [Fact]
        public void Mosaicos_EntranAlCompuestoYVuelvenConVolverOInicio_SalirCierra()
        {
            const string nit = "7100004";
            Crear(nit, "clave74");
            try
            {
                Principal principal = new Principal(nit);
                // The start tiles are kept to compare after each way back.
                List<string> inicio = Mosaicos(principal);
                PulsarMosaico(principal, "Mis Herramientas");
                // Entering the composite tile lists its sub-tiles, ending with Volver.
                Assert.Equal(new[] { "Mis Datos", "Cambiar Contraseña", "Copia de Seguridad", "Restaurar Usuario", "Actualizar Parámetros", "Versión", "Volver" }, Mosaicos(principal));
                PulsarMosaico(principal, "Volver");
                Assert.Equal(inicio, Mosaicos(principal));

                PulsarMosaico(principal, "Mis Herramientas");
                RibbonControl ribbon = (RibbonControl)Campo(principal, "ribbonControl");
                // The toolbar's Inicio item returns to the start tiles as Volver does.
                ribbon.Toolbar.ItemLinks.Cast<BarItemLink>().Single(l => l.Item.Caption == "Inicio").Item.PerformClick();
                Assert.Equal(inicio, Mosaicos(principal));

                // The window is shown first so Salir acts on a visible window; afterwards it is
                // either disposed or hidden.
                principal.Show();
                ribbon.Toolbar.ItemLinks.Cast<BarItemLink>().Single(l => l.Item.Caption == "Salir").Item.PerformClick();
                Assert.True(principal.IsDisposed || !principal.Visible);
            }
            finally
            {
                Borrar(nit);
            }
        }

        [Fact]
        public void CambiarUsuario_RehusadoConUnFormularioAbierto_SinElPideIngreso()
        {
            const string nit = "7100005";
            ComoProgramaIniciado();
            Crear(nit, "clave75");
            List<string> avisos = new List<string>();
            // Respuesta is static, so each message is recorded and answered OK instead of shown,
            // and it is reset in finally.
            XtraMessageBox.Respuesta = (texto, titulo, botones, icono) => { avisos.Add(texto); return DialogResult.OK; };
            try
            {
                using (Principal principal = new Principal(nit))
                {
                    XtraTabControl pestanas = (XtraTabControl)Campo(principal, "xtraTabControl");
                    // A tab with AccessibleName "TabFORM" is added as an open form.
                    XtraTabPage formulario = new XtraTabPage { Text = "IVA-200-01/2024", AccessibleName = "TabFORM" };
                    pestanas.TabPages.Add(formulario);
                    using (VigiaVentanas vigia = new VigiaVentanas())
                    {
                        PulsarMosaico(principal, "Cambiar Usuario");
                        // While a form tab is open, Cambiar Usuario shows only the notice and no
                        // window.
                        Assert.Empty(vigia.Vistas);
                        Assert.StartsWith("No puede cambiar de usuario", Assert.Single(avisos));
                    }

                    pestanas.TabPages.Remove(formulario);
                    using (VigiaVentanas vigia = new VigiaVentanas())
                    {
                        PulsarMosaico(principal, "Cambiar Usuario");
                        // With the tab removed, the login window opens.
                        Assert.Equal(new[] { "Autenticacion" }, vigia.Vistas);
                    }
                }
            }
            finally
            {
                XtraMessageBox.Respuesta = null;
                Borrar(nit);
            }
        }

        [Fact]
        public void CorreoYEnlaceWeb_EntreganSuDireccionAlSistema()
        {
            const string nit = "7100006";
            Crear(nit, "clave76");
            // An xdg-open first on PATH notes each argument it is given on a line of its own; the three
            // run at once, so their lines are compared sorted.
            string sistema = Path.Combine(Path.GetTempPath(), "sistema71-" + Guid.NewGuid().ToString("N"));
            string marca = Path.Combine(sistema, "entregadas.txt"), xdgOpen = Path.Combine(sistema, "xdg-open");
            Directory.CreateDirectory(sistema);
            // The script appends each argument it receives as its own line to the marker file.
            File.WriteAllText(xdgOpen, "#!/bin/sh\nprintf '%s\\n' \"$@\" >> '" + marca + "'\n");
            // chmod makes the script executable; waiting ensures it is runnable before any click.
            Process.Start("chmod", "+x '" + xdgOpen + "'").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The folder is put before the rest of PATH, with ':' as separator, so this script is
            // found first.
            Environment.SetEnvironmentVariable("PATH", sistema + ":" + path);
            try
            {
                using (Principal principal = new Principal(nit))
                {
                    // Two ribbon items and one tile each hand an address to the system.
                    Pulsar(principal, "OP-3-1-1");
                    Pulsar(principal, "OP-3-1-2");
                    PulsarMosaico(principal, "Consultas en Línea");
                }

                // Up to ten seconds for all three lines, since the script runs apart from this
                // process.
                Esperar(() => File.Exists(marca) && File.ReadAllLines(marca).Length >= 3);
                // Ordinal sorting makes the comparison independent of which script call finished
                // first.
                Assert.Equal(new[]
                {
                    "http://127.0.0.1:8085/Enlaces?opcion=Consultas&nit=" + nit,
                    "mailto:informaciontributaria@tributos.example?Subject=Solicitud Informacion&Body=Señores.- OFICINA TRIBUTARIA EJEMPLO",
                    "mailto:soporte.facilito@tributos.example?Subject=Solicitud Informacion FACILITO&Body=Señores.- OFICINA TRIBUTARIA EJEMPLO",
                }, File.ReadAllLines(marca).OrderBy(l => l, StringComparer.Ordinal));
            }
            finally
            {
                // PATH is restored before the folder holding the script is deleted.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(sistema, true);
                Borrar(nit);
            }
        }

        [Fact]
        public void Apariencia_ElBotonDeEstiloCambiaLaPiel()
        {
            const string nit = "7100007";
            Crear(nit, "clave77");
            try
            {
                using (Principal principal = new Principal(nit))
                {
                    // The ribbon's application button opens its view; its Apariencia tab shows the style buttons.
                    principal.Show();
                    // Boton finds each button by its shown text, as a user would.
                    Boton(principal, "Archivo").PerformClick();
                    Boton(principal, "Apariencia").PerformClick();
                    Boton(principal, "Metropolis").PerformClick();
                    // The chosen skin applies to both the bar controller and the picture control.
                    Assert.Equal("Metropolis", ((BarAndDockingController)Campo(principal, "barAndDockingController")).LookAndFeel.SkinName);
                    Assert.Equal("Metropolis", ((PictureEdit)Campo(principal, "dxPeCallCenter")).LookAndFeel.SkinName);
                }
            }
            finally
            {
                Borrar(nit);
            }
        }

        [Fact]
        public void CopiaAutomatica_AlIniciarSoloSiNingunaEsReciente()
        {
            const string nit = "7100008";
            Crear(nit, "clave78");
            string copias = Path.Combine(Personal, "BackupsFacilito", nit);
            try
            {
                // Building the main window makes a backup when none is recent; disposing it right
                // away is enough.
                new Principal(nit).Dispose();
                string copia = Assert.Single(Directory.GetFiles(copias, "Backup_*.zip"));

                // Renamed so a new copy would not take its name; it stays recent, so none is made.
                File.Move(copia, Path.Combine(copias, "Backup_2000_01_01_00_00.zip"));
                // File.Move keeps the file's write time, so the renamed copy still counts as
                // recent and no second one is made.
                new Principal(nit).Dispose();
                // Exactly one backup remains, under the fixed name.
                Assert.Equal("Backup_2000_01_01_00_00.zip", Path.GetFileName(Assert.Single(Directory.GetFiles(copias, "Backup_*.zip"))));
            }
            finally
            {
                Borrar(nit);
            }
        }

        /// <summary>Runs a test for a dependent registered under nit; the menus and the sample form's module are put back after it.</summary>
        private static void ConDependiente(string nit, Action prueba)
        {
            ComoProgramaIniciado();
            // Both paths use '/' so the file calls resolve on this system.
            string menus = VariablesGlobales.XpathMenus.Replace('\\', '/'), modulo = (VariablesGlobales.XpathPlantillas + "Form_RCIVA110_" + VariablesGlobales.VersionInterna).Replace('\\', '/');
            // Every menu XML file is saved byte for byte, since installing and uninstalling forms
            // rewrites them.
            Dictionary<string, byte[]> menusOriginales = Directory.GetFiles(menus, "*.xml").ToDictionary(m => m, File.ReadAllBytes);
            // Whether the module folder existed decides if it is deleted afterwards.
            bool habia = Directory.Exists(modulo);
            Borrar(nit);
            // The dependent is stored with a fixed password "clave79".
            new OperacionesUsuario().PersistirContribuyente(new Dependiente { DescripcionContribuyente = "DEPENDIENTE", DocumentoIdentidad = nit, ClaveFacilito = "clave79", Nombres = "PRUEBA" });
            try
            {
                prueba();
            }
            finally
            {
                foreach (KeyValuePair<string, byte[]> menu in menusOriginales)
                {
                    // The saved menu files are written back whatever the test did to them.
                    File.WriteAllBytes(menu.Key, menu.Value);
                }

                // The module folder is removed only if this run created it.
                if (!habia && Directory.Exists(modulo))
                {
                    Directory.Delete(modulo, true);
                }

                Borrar(nit);
            }
        }

        /// <summary>Installs the sample form's package offline, which adds its tile.</summary>
        private static void InstalarFormulario110()
        {
            string paquete, mensaje;
            // The versioned package is copied into the templates folder, which the install reads
            // from.
            UtilitariosCP.CopiarArchivo(VariablesGlobales.XpathRootApp + "/servidor/Formularios/Form_RCIVA110_" + VariablesGlobales.VersionInterna + ".zip", VariablesGlobales.XpathPlantillas, out paquete);
            // The manager's installer returns false on failure and explains why in mensaje.
            Assert.True(new GestorFormulariosCP().InstalarFormulario(paquete, out mensaje), mensaje);
        }

        [Fact]
        public void MosaicosYMisDeclaraciones_SiguenALosArchivos_AlInstalarEliminarYDesinstalar()
        {
            const string nit = "7100012";
            ConDependiente(nit, () =>
            {
                using (Principal principal = new Principal(nit))
                {
                    principal.Show();
                    InstalarFormulario110();
                    // Tiles reload through a file watcher, so Esperar lets events run until the
                    // new tile appears.
                    Assert.True(Esperar(() => Mosaicos(principal).Contains("Formulario 110")));

                    // A declaration saved from the new tile; Eliminar in Mis Declaraciones takes its row away.
                    PulsarMosaico(principal, "Formulario 110");
                    // The form is the first control of the selected tab page.
                    ManejadorTests.Llenar((IFormularios)((XtraTabControl)Campo(principal, "xtraTabControl")).SelectedTabPage.Controls[0], 758722, 1001, 150.5m);
                    // OPF-1-1-2 saves the form in the selected tab.
                    Pulsar(principal, "OPF-1-1-2");
                    using (GestorFormularios gestor = new GestorFormularios())
                    {
                        gestor.Inicializar(new OpcionFinal { Descripcion = "Todos" });
                        gestor.Owner = principal;
                        gestor.Mostrar();
                        DevExpress.XtraGrid.Views.Grid.GridView vista = (DevExpress.XtraGrid.Views.Grid.GridView)Campo(gestor, "gridView");
                        Assert.Equal(1, vista.RowCount);
                        // PulsarCelda is invoked with row 0, the Eliminar column and a left click,
                        // as a click on that cell.
                        Llamar(vista, "PulsarCelda", 0, vista.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Name == "gridColumnEliminar"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                        // The record is gone at once; the grid only catches up later, hence
                        // Esperar below.
                        Assert.Empty(new GestorFormulariosCP().ObtenerFormulariosUsuario(EstadoFormulario.Todos));
                        Assert.True(Esperar(() => vista.RowCount == 0));
                    }

                    string mensaje;
                    // Uninstalling by the package's identifier 110 removes the tile through the
                    // same watcher.
                    Assert.True(new GestorFormulariosCP().DesinstalarFormularios(new List<int> { 110 }, out mensaje), mensaje);
                    Assert.True(Esperar(() => !Mosaicos(principal).Contains("Formulario 110")));
                }
            });
        }

        /// <summary>Installs the sample form's package offline and opens "Formulario 110" from its tile in the main window.</summary>
        private static void ConFormulario110(string nit, Action<Principal, IFormularios> prueba)
        {
            ConDependiente(nit, () =>
            {
                // Installing before the main window is built puts the tile there from the start,
                // so no wait is needed.
                InstalarFormulario110();
                using (Principal principal = new Principal(nit))
                {
                    XtraTabControl pestanas = (XtraTabControl)Campo(principal, "xtraTabControl");
                    principal.Show();
                    PulsarMosaico(principal, "Formulario 110");
                    // Opening the tile selects a tab titled with the form's name.
                    Assert.Equal("Formulario 110", pestanas.SelectedTabPage.Text);
                    IFormularios formulario = (IFormularios)pestanas.SelectedTabPage.Controls[0];
                    // The hosted form must be visible, as the tests type into its grids.
                    Assert.True(((Form)formulario).Visible);
                    prueba(principal, formulario);
                }
            });
        }

        [Fact]
        public void FormularioInstalado_SeAbreDesdeSuMosaicoSeGuardaYVuelveConEditar_ElDesinstaladorLoVeAbierto()
        {
            ConFormulario110("7100009", (principal, formulario) =>
            {
                XtraTabControl pestanas = (XtraTabControl)Campo(principal, "xtraTabControl");
                ManejadorTests.Llenar(formulario, 758722, 1001, 150.5m);
                // A form tab shows the forms' own ribbon page; its Guardar saves the form in the tab.
                Assert.Equal("Declaración", ((RibbonControl)Campo(principal, "ribbonControl")).SelectedPage.Text);
                // The form is saved through the ribbon before the uninstall wizard is opened.
                Pulsar(principal, "OPF-1-1-2");

                List<int> abiertos = null;
                // The wizard's list of open modules is captured; returning true only for Principal
                // keeps the main window and lets the wizard close.
                using (new VigiaVentanas(f => { abiertos = f is WizardDesinstalacionFormularios ? (List<int>)Campo(f, "modulosAbiertos") : abiertos; return f is Principal; }))
                {
                    Pulsar(principal, "OP-1-2-2");
                }

                // 110 is the package's Plantilla.Identificador (stubs/FormularioMuestra/Empaquetador).
                Assert.Equal(new[] { 110 }, abiertos);

                CabeceraFormulario cabecera = new GestorFormulariosCP().ObtenerFormulariosUsuario(EstadoFormulario.Todos).Single();
                ((IPrincipal)principal).MostrarFormulario(cabecera, "Editar");
                // The tabs are the home tab with no title, the new form and the reopened
                // declaration named "RCIVA-110-" plus its period.
                Assert.Equal(new[] { "", "Formulario 110", "RCIVA-110-" + cabecera.Periodo }, pestanas.TabPages.Select(p => p.Text));
                // The reopened tab is selected, and its amount comes back as decimal 150.5.
                Assert.Equal(150.5m, ManejadorTests.Tabla((IFormularios)pestanas.SelectedTabPage.Controls[0], "gridDetalle").Rows[0]["IMPORTE"]);

                // The close button of the tab that is not selected closes that tab.
                pestanas.CerrarPagina(pestanas.TabPages[1]);
                // Only the reopened declaration's tab remains beside the home tab.
                Assert.Equal(new[] { "", "RCIVA-110-" + cabecera.Periodo }, pestanas.TabPages.Select(p => p.Text));
            });
        }

        [Fact]
        public void FormularioInstalado_LaFilaEscritaEnLaGrillaTrasNuevoSeGuarda()
        {
            ConFormulario110("7100011", (principal, formulario) =>
            {
                // OPF-1-1-1 is pressed on the form before typing into it.
                Pulsar(principal, "OPF-1-1-1");
                DataGridView grilla = (DataGridView)((Form)formulario).Controls.Find("gridDetalle", true)[0];
                // Down on the empty grid gives a row; what is typed into a selected cell lands in it.
                Llamar(grilla, "OnKeyDown", new KeyEventArgs(Keys.Down));
                foreach (KeyValuePair<string, string> celda in new Dictionary<string, string> { { "NIT", "758722" }, { "IMPORTE", "150.5" } })
                {
                    grilla.CurrentCell = grilla.Rows[0].Cells[celda.Key];
                    // BeginEdit with true selects the cell's contents, so the typed text replaces
                    // them.
                    grilla.BeginEdit(true);
                    grilla.EditingControl.Text = celda.Value;
                    // EndEdit commits each value into the typed columns: "758722" becomes 758722L
                    // and "150.5" becomes 150.5m.
                    grilla.EndEdit();
                }

                Pulsar(principal, "OPF-1-1-2");
                CabeceraFormulario cabecera = new GestorFormulariosCP().ObtenerFormulariosUsuario(EstadoFormulario.Todos).Single();
                ((IPrincipal)principal).MostrarFormulario(cabecera, "Editar");
                System.Data.DataRow fila = Assert.Single(ManejadorTests.Tabla((IFormularios)((XtraTabControl)Campo(principal, "xtraTabControl")).SelectedTabPage.Controls[0], "gridDetalle").Rows.Cast<System.Data.DataRow>());
                // The single saved row keeps both typed values.
                Assert.Equal(new object[] { 758722L, 150.5m }, new[] { fila["NIT"], fila["IMPORTE"] });
            });
        }

        [Fact]
        public void FormularioInstalado_ValidarListaLaReglaDeFila()
        {
            ConFormulario110("7100010", (principal, formulario) =>
            {
                ManejadorTests.Llenar(formulario, 758722, 1001, 150.5m);
                // The second row breaks the amount rule only.
                ManejadorTests.Llenar(formulario, 758722, 1002, 0);
                // OPF-1-1-4 validates the form in the selected tab.
                Pulsar(principal, "OPF-1-1-4");
                // The error list as shown.
                DataGridViewRow error = Assert.Single(((DataGridView)((Form)formulario).Controls.Find("gridErrores", true)[0]).Rows.Cast<DataGridViewRow>());
                // The shown error row holds the message, the row number "2" as text and the column
                // title.
                Assert.Equal(new object[] { "El importe debe ser mayor a CERO.", "2", "IMPORTE" }, new[] { error.Cells[1].Value, error.Cells[2].Value, error.Cells[3].Value });
            });
        }
    }
}
