/*
 * Holds xUnit facts that drive the forms manager's windows and its CP class directly. Each fact
 * builds an Escenario for its own NIT and lets Dialogos answer the message boxes. The facts reach
 * private controls with Dialogos.Campo and raise private handlers with Dialogos.Llamar, then check
 * the disk through Instalado and EnMenu. All facts share the program's templates folder, menu file
 * and the static VariablesGlobales, so they rely on each Escenario putting these back. Cleanup
 * that is not in a finally block is repeated before the setup it undoes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.Facilito.GestorFormularios.CP;
using EVRITEC.Elsavan.Facilito.GestorFormularios.IU;
using Xunit;

namespace Facilito.Tests
{
    /// <summary>Forms manager (GestorFormularios.CP and .IU): install, uninstall, update mode, declarations, obligations, due dates.</summary>
    public class GestorFormulariosTests
    {
        /// <summary>
        /// Counts a module as installed only when its Plantilla XML exists at
        /// templates\{module}\{module}.xml.
        /// </summary>
        private static bool Instalado(string modulo)
        {
            return File.Exists(UtilitariosCP.Ruta(VariablesGlobales.XpathPlantillas + modulo + "\\" + modulo + ".xml"));
        }

        private static bool EnMenu(string nombre)
        {
            // A plain substring test over the whole menu file, so a prefix such as "Prueba
            // Form_TGF42001_" matches any version.
            return File.ReadAllText(UtilitariosCP.Ruta(VariablesGlobales.XpathMenus + VariablesGlobales.NombeArchivoMenuGrafico)).Contains(nombre);
        }

        [Fact]
        public void InstalaEnLineaLosFormulariosQueOfreceElServidor()
        {
            // Other tests install the same package: the server's list must offer it as not installed.
            string modulo = UtilitariosCP.Ruta(VariablesGlobales.XpathPlantillas + "Form_RCIVA110_1");
            // The same removal is made in the finally block below, so a failed run does not leave
            // the package shown as installed.
            if (Directory.Exists(modulo)) Directory.Delete(modulo, true);
            using (Escenario e = new Escenario("1020304042"))
            using (Dialogos d = new Dialogos())
            using (WizardInstalacionFormularios w = new WizardInstalacionFormularios())
            {
                w.Inicializar();
                w.Mostrar();
                DevExpress.XtraWizard.WizardControl asistente = (DevExpress.XtraWizard.WizardControl)Dialogos.Campo(w, "wizardControlInstalacionFormularios");
                // A taxpayer signs in with the server's credentials before the online page; a wrong password is refused.
                asistente.SiguienteOFinalizar();
                // The Escenario taxpayer is INDEPENDIENTE, and for such a user the first step from
                // the welcome page lands on the authentication page.
                Assert.Same(Dialogos.Campo(w, "wizardPageAutenticacion"), asistente.SelectedPage);
                ((Control)Dialogos.Campo(w, "txtUsuario")).Text = "agente4";
                ((Control)Dialogos.Campo(w, "txtPassword")).Text = "Clave5";
                asistente.SiguienteOFinalizar();
                // The refusal comes as a message box, which Dialogos records, and the wizard stays
                // on the same page.
                Assert.Contains("Verifique sus datos", d.Mensajes.Last());
                Assert.Same(Dialogos.Campo(w, "wizardPageAutenticacion"), asistente.SelectedPage);
                ((Control)Dialogos.Campo(w, "txtPassword")).Text = "Clave4";
                asistente.SiguienteOFinalizar();
                Assert.Same(Dialogos.Campo(w, "wizardPageInstalacionOnLine"), asistente.SelectedPage);

                GridView vista = (GridView)Dialogos.Campo(w, "gridViewFormularios");
                // Single fails the fact if the server offers no RCIVA row or more than one.
                int fila = Enumerable.Range(0, vista.RowCount).Single(i => (string)vista.GetRowCellValue(i, vista.Columns["SiglaImpuesto"]) == "RCIVA");
                // Ticks the Instalar cell of that row by calling the view's PulsarCelda with a
                // left click.
                Dialogos.Llamar(vista, "PulsarCelda", fila, vista.Columns["Instalar"], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                try
                {
                    UsuariosApoyo.Clic((Control)Dialogos.Campo(w, "btnInstalarOnLine"));
                    Assert.Contains("Los módulos fueron instalados correctamente.", d.Mensajes);
                    Assert.True(Instalado("Form_RCIVA110_1"));
                    // "Formulario 110" comes from the server's package, not from the "Prueba" menu
                    // names that Escenario gives.
                    Assert.True(EnMenu("Formulario 110"));
                }
                finally
                {
                    // Runs even when an assertion fails, so the next run again finds RCIVA not
                    // installed.
                    if (Directory.Exists(modulo)) Directory.Delete(modulo, true);
                }
            }

            // A dependent goes from welcome to the online page without credentials.
            ApoyoPrincipal.Borrar("4204209");
            // The dependent is removed both before it is created and after the check, because the
            // last removal is not in a finally block.
            new OperacionesUsuario().PersistirContribuyente(new Dependiente { DescripcionContribuyente = "DEPENDIENTE", DocumentoIdentidad = "4204209", ClaveFacilito = "clave42", Nombres = "PRUEBA" });
            // Only UsuarioLogueado changes here; the Escenario is already disposed, so
            // XpathUsuarioLogueado still names its deleted folder.
            VariablesGlobales.UsuarioLogueado = "4204209";
            using (WizardInstalacionFormularios w = new WizardInstalacionFormularios())
            {
                w.Inicializar();
                w.Mostrar();
                DevExpress.XtraWizard.WizardControl asistente = (DevExpress.XtraWizard.WizardControl)Dialogos.Campo(w, "wizardControlInstalacionFormularios");
                asistente.SiguienteOFinalizar();
                // One step from the welcome page reaches the online page, unlike the two steps the
                // independent taxpayer needed.
                Assert.Same(Dialogos.Campo(w, "wizardPageInstalacionOnLine"), asistente.SelectedPage);
            }
            ApoyoPrincipal.Borrar("4204209");
        }

        [Fact]
        public void InstalaSinConexionDesdeUnZipRechazaOtraVersionYUnoInstaladoVaALaActualizacion()
        {
            using (Escenario e = new Escenario("4204201"))
            using (Dialogos d = new Dialogos())
            using (WizardInstalacionFormularios w = new WizardInstalacionFormularios())
            {
                w.Inicializar();
                // Archivo must be set before BtnAbrirClick opens the file dialog, so that the
                // timer can type the zip path and press the open button.
                d.Archivo = e.Paquete(42001, "TGF", VariablesGlobales.VersionInterna);
                Dialogos.Llamar(w, "BtnAbrirClick", null, EventArgs.Empty);
                Assert.Equal("El módulo se cargó correctamente", d.Mensajes.Last());
                Assert.True(Instalado("Form_TGF42001_" + VariablesGlobales.VersionInterna));
                Assert.True(EnMenu("Prueba Form_TGF42001_"));

                // This case assumes VariablesGlobales.VersionInterna is not "9"; otherwise this
                // package would install.
                d.Archivo = e.Paquete(42002, "TGF", "9");
                Dialogos.Llamar(w, "BtnAbrirClick", null, EventArgs.Empty);
                Assert.Contains("no es compatible", d.Mensajes.Last());
                // The rejection leaves no module folder in the templates folder.
                Assert.False(Instalado("Form_TGF42002_9"));

                // A form installed after it leaves it in the installed list.
                string mensaje;
                // The package is built inside the templates folder and installed through
                // GestorFormulariosCP, without the wizard; the failure text comes back in mensaje.
                Assert.True(new GestorFormulariosCP().InstalarFormulario(e.Paquete(42004, "TGF", VariablesGlobales.VersionInterna, UtilitariosCP.Ruta(VariablesGlobales.XpathPlantillas)), out mensaje), mensaje);

                // The installed one goes down the update path: its restart question is answered No.
                d.Archivo = e.Paquete(42001, "TGF", VariablesGlobales.VersionInterna);
                Dialogos.Llamar(w, "BtnAbrirClick", null, EventArgs.Empty);
                // The last message is the restart question itself, and Dialogos answers it No.
                Assert.Contains("se reiniciara el aplicativo", d.Mensajes.Last());
            }
        }

        [Fact]
        public void DesinstalaLosFormulariosElegidosSalvoLosModulosAbiertos()
        {
            using (Escenario e = new Escenario("4204202"))
            using (Dialogos d = new Dialogos())
            using (WizardDesinstalacionFormularios w = new WizardDesinstalacionFormularios())
            {
                string modulo = "Form_TGF42003_" + VariablesGlobales.VersionInterna, mensaje;
                // Paquete removes its unpacked folder from the templates folder, so the module
                // becomes installed only through InstalarFormulario.
                string zip = e.Paquete(42003, "TGF", VariablesGlobales.VersionInterna, UtilitariosCP.Ruta(VariablesGlobales.XpathPlantillas));
                Assert.True(new GestorFormulariosCP().InstalarFormulario(zip, out mensaje), mensaje);
                w.Inicializar();
                // This call fills gestorFormularios.dtPlantillas, which the next assertion reads.
                Dialogos.Llamar(w, "DesplegarFormulariosADesinstalar");
                GestorFormulariosCP g = (GestorFormulariosCP)Dialogos.Campo(w, "gestorFormularios");
                Assert.Contains(g.dtPlantillas.Rows.Cast<DataRow>(), r => (int)r["Identificador"] == 42003);

                // Marking 42003 as open while it is also selected must block the uninstall.
                w.CargarModulosAbiertos(new List<int> { 42003 });
                ((List<int>)Dialogos.Campo(w, "formulariosADesinstalar")).Add(42003);
                Dialogos.Llamar(w, "BtnDesinstalarClick", null, EventArgs.Empty);
                Assert.Contains("Existen módulos abiertos", d.Mensajes.Last());
                Assert.True(Instalado(modulo));

                // Back to the welcome page and forward again: the list is shown unticked and nothing is uninstalled.
                w.CargarModulosAbiertos(new List<int>());
                DevExpress.XtraWizard.WizardControl pasos = (DevExpress.XtraWizard.WizardControl)Dialogos.Campo(w, "wizardControlInstalacionFormularios");
                pasos.SiguienteOFinalizar();
                ((List<int>)Dialogos.Campo(w, "formulariosADesinstalar")).Add(42003);
                pasos.SelectedPage = (DevExpress.XtraWizard.BaseWizardPage)Dialogos.Campo(w, "welcomeWizardPage");
                pasos.SiguienteOFinalizar();
                // The id added before going back to the welcome page was cleared by moving forward
                // again, so the button reports that nothing is selected.
                Dialogos.Llamar(w, "BtnDesinstalarClick", null, EventArgs.Empty);
                Assert.Contains("Seleccione un módulo", d.Mensajes.Last());
                Assert.True(Instalado(modulo));

                ((List<int>)Dialogos.Campo(w, "formulariosADesinstalar")).Add(42003);
                // With nothing open and 42003 selected, both the Plantilla XML and its menu entry
                // are removed.
                Dialogos.Llamar(w, "BtnDesinstalarClick", null, EventArgs.Empty);
                Assert.Contains("finalizado correctamente", d.Mensajes.Last());
                Assert.False(Instalado(modulo));
                Assert.False(EnMenu("Prueba " + modulo));
            }
        }

        [Fact]
        public void ModoActualizacionInstalaLaNuevaVersionDelModulo()
        {
            using (Escenario e = new Escenario("4204203"))
            {
                string modulo = "Form_TGF42004_" + VariablesGlobales.VersionInterna;
                string zip = e.Paquete(42004, "TGF", VariablesGlobales.VersionInterna, UtilitariosCP.Ruta(VariablesGlobales.XpathPlantillas));
                // The zip path is passed wrapped in single quotes, next to the module name.
                using (ActualizacionFormulario f = new ActualizacionFormulario(modulo, "'" + zip + "'"))
                {
                    // The assertions follow Show with no Application.Run, so the install has
                    // finished by the time Show returns.
                    f.Show();
                    Assert.True(Instalado(modulo));
                    Assert.True(EnMenu("Prueba " + modulo));
                }
            }
        }

        [Fact]
        public void GestorListaLasDeclaracionesPorEstadoYPasaLaAccionALaVentanaPrincipal()
        {
            using (Escenario e = new Escenario("4204204"))
            using (PrincipalFalso principal = new PrincipalFalso())
            {
                e.Declaracion("01/2026", "IVA", 200, EstadoFormulario.Pendiente);
                e.Declaracion("02/2026", "IVA", 200, EstadoFormulario.Generado);
                e.Declaracion("03/2026", "IT", 400, EstadoFormulario.Enviado);
                foreach (var caso in new[] { Tuple.Create("Pendiente", "01/2026"), Tuple.Create("Generado", "02/2026"), Tuple.Create("Enviado", "03/2026"), Tuple.Create("Todos", "01/2026") })
                {
                    using (GestorFormularios g = new GestorFormularios())
                    {
                        g.Inicializar(new OpcionFinal { Descripcion = caso.Item1 });
                        // The manager hands the chosen declaration to its owner, so the fake main
                        // window must be the owner before the click.
                        g.Owner = principal;
                        GridView vista = (GridView)Dialogos.Campo(g, "gridView");
                        // Opened modal, as its menu entries say; a click on the first row's Editar closes it.
                        g.Shown += delegate
                        {
                            try { Dialogos.Llamar(g, "GridViewRowCellClick", vista, new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), 0, vista.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Name == "gridColumnEditar"))); }
                            finally { g.Close(); }
                        };
                        g.MostrarDialogo();
                        DataTable t = ((GestorFormulariosCP)Dialogos.Campo(g, "formulariosCp")).dtFormularios;
                        // Each status filter keeps exactly one of the three declarations.
                        Assert.Equal(caso.Item1 == "Todos" ? 3 : 1, t.Rows.Count);
                        Assert.Equal(caso.Item2, t.Rows[0]["Periodo"]);
                        // One PrincipalFalso serves all four cases, so each case overwrites what
                        // the previous one recorded.
                        Assert.Equal("Editar", principal.Metodo);
                        Assert.Equal(caso.Item2, principal.Cabecera.Periodo);
                    }
                }
            }
        }

        [Fact]
        public void IniciadoSoloPideElIngresoYListaTodasLasDeclaracionesDelUsuario()
        {
            using (Escenario e = new Escenario("4204206"))
            {
                EVRITEC.Elsavan.Facilito.Usuarios.CP.UsuariosCp cp = new EVRITEC.Elsavan.Facilito.Usuarios.CP.UsuariosCp();
                // Creates the application account with password clave42, which the login callback
                // types below.
                cp.PersistirContribuyente(ApoyoPrincipal.Nuevo(cp, e.Nit, "clave42"));
                e.Declaracion("01/2026", "IVA", 200, EstadoFormulario.Pendiente);
                e.Declaracion("02/2026", "IVA", 200, EstadoFormulario.Generado);
                // Clearing both globals makes the program's own start ask for the login.
                VariablesGlobales.UsuarioLogueado = VariablesGlobales.XpathUsuarioLogueado = null;
                int filas = 0;
                // The manager's own start (GestorFormularios.IU's Program.Main): the login, then the manager.
                using (VigiaVentanas vigia = new VigiaVentanas(f =>
                {
                    // On the login window the callback enters the taxpayer's credentials and
                    // returns true; on any other window it returns false.
                    if (f is EVRITEC.Elsavan.Facilito.Usuarios.IU.Autenticacion)
                    {
                        ApoyoPrincipal.Ingresar(f, e.Nit, "clave42");
                        return true;
                    }

                    // The row count is taken only from a GestorFormularios window; any other
                    // window keeps the earlier value.
                    filas = f is GestorFormularios ? ((GridView)Dialogos.Campo(f, "gridView")).RowCount : filas;
                    return false;
                }))
                {
                    // ExecuteAssembly runs the manager's Main in this AppDomain, so the program
                    // shares VariablesGlobales and the files with the test; the call returns when
                    // Main returns.
                    AppDomain.CurrentDomain.ExecuteAssembly(typeof(GestorFormularios).Assembly.Location);
                    Assert.Equal(new[] { "Autenticacion", "GestorFormularios" }, vigia.Vistas);
                }

                // Both declarations are listed although their statuses differ.
                Assert.Equal(2, filas);
                // Not in a finally block, so a failed assertion leaves the account behind.
                cp.EliminarUsuarioAplicativo(e.Nit);
            }
        }

        [Fact]
        public void VectorDeObligacionesYVencimientosSalenDelArchivoDeActualizacion()
        {
            using (Escenario e = new Escenario("4204205"))
            {
                // Due dates are set relative to today so that the overdue and pending results do
                // not depend on the run date.
                DateTime hoy = DateTime.Now.Date;
                e.Declaracion("01/2026", "IVA", 200, EstadoFormulario.Generado);
                // A second declaration of the same period, saved under another name.
                string guardada = UtilitariosCP.Ruta(VariablesGlobales.XpathUsuarioLogueado + "\\Formularios\\FORM_IVA200_012026.zip");
                // The copy adds a second saved file for period 01/2026.
                File.Copy(guardada, guardada.Replace(".zip", "_2.zip"));
                e.Declaracion("02/2026", "IVA", 200, EstadoFormulario.Generado);
                // Four obligations: IVA 01/2026 due in five days, IVA 02/2026 five days overdue,
                // IT 02/2026 due in five days with no saved declaration, and IUE with no period or
                // due date.
                e.Actualizacion(
                    new Obligacion { SiglaImpuesto = "IVA", CodFormulario = 200, Periodicidad = 1, PeriodoAPresentar = "01/2026", ProximoVencimiento = hoy.AddDays(5) },
                    new Obligacion { SiglaImpuesto = "IVA", CodFormulario = 200, Periodicidad = 1, PeriodoAPresentar = "02/2026", ProximoVencimiento = hoy.AddDays(-5) },
                    new Obligacion { SiglaImpuesto = "IT", CodFormulario = 400, Periodicidad = 1, PeriodoAPresentar = "02/2026", ProximoVencimiento = hoy.AddDays(5) },
                    new Obligacion { SiglaImpuesto = "IUE", CodFormulario = 500, Periodicidad = 12 });

                VariablesGlobales.TipoContribuyente = 1;
                using (VectorObligaciones v = new VectorObligaciones())
                {
                    v.Inicializar();
                    // The vector lists all four obligations, including the IUE one with no due
                    // date.
                    Assert.Equal(4, ((List<Obligacion>)((DevExpress.XtraGrid.GridControl)Dialogos.Campo(v, "gridControlObligaciones")).DataSource).Count);
                    Assert.StartsWith("Vector de Obligaciones actualizado a fecha: ", ((Label)Dialogos.Campo(v, "lblMensaje")).Text);
                }

                using (Vencimientos v = new Vencimientos())
                {
                    v.Inicializar();
                    v.Mostrar();
                    DataTable t = ((GestorFormulariosCP)Dialogos.Campo(v, "formulariosCp")).dtVencimientos;
                    // Four obligations give three due-date rows; the expected order and states
                    // follow from the dates and saved files set up above, so changing either
                    // changes these arrays.
                    Assert.Equal(new[] { "INCOMPLETO", "VENCIDO", "PENDIENTE" }, t.Rows.Cast<DataRow>().Select(r => (string)r["Estado"]));
                    Assert.Equal(new[] { true, true, false }, t.Rows.Cast<DataRow>().Select(r => (bool)r["PermiteDeclarar"]));
                    // Declarar on a due date with a saved declaration hands it to the main window.
                    using (PrincipalFalso principal = new PrincipalFalso())
                    {
                        v.Owner = principal;
                        GridView vista = (GridView)Dialogos.Campo(v, "gridView");
                        // Clicks Declarar on row 0, whose obligation has a saved declaration, so
                        // the main window gets it by the Editar method with period 01/2026.
                        Dialogos.Llamar(v, "GridViewRowCellClick", vista, new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), 0, vista.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Name == "gridColumnDeclarar")));
                        Assert.Equal("Editar", principal.Metodo);
                        Assert.Equal("01/2026", principal.Cabecera.Periodo);
                    }
                }
            }
        }
    }
}
