/*
 * Runs the main window. It builds a graphical grid of options and the ribbon menus from menu trees
 * held by a FacilitoCp instance, then opens the chosen option as a modal or modeless tool window,
 * a web address, or a form hosted inside a tab page. Inicializar is the entry point: the
 * constructor runs it, and it runs again on each change of user, setting the shared
 * VariablesGlobales, watching the menu folder and rebuilding every menu. Tab page 0 is the fixed
 * home grid; every other tab holds one IFormularios form as its first control, and the tab's Text
 * is the key used to find that form again, to save and restore its state on tab switches, and to
 * save it on exit.
 */
namespace EVRITEC.Elsavan.PrincipalFacilito
{
	#region Librerias

	using DevExpress.LookAndFeel;
	using DevExpress.Utils;
	using DevExpress.Utils.Menu;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraEditors;
	using DevExpress.XtraTab;
	using EVRITEC.Elsavan.ControlFacilito.CP;
	using EVRITEC.Elsavan.ControlFacilito.EN;
	using EVRITEC.Elsavan.Facilito.GestorFormularios.IU;
	using EVRITEC.Elsavan.Facilito.PrincipalFacilito.CP;
	using EVRITEC.Elsavan.Facilito.Usuarios.CP;
	using EVRITEC.Elsavan.Facilito.Usuarios.IU;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;

	#endregion

	/// <summary>
	/// Clase Principal
	/// </summary>
	public partial class Principal : Form, IPrincipal
	{
		#region Variable
		/// <summary>
		/// Menu trees and helper calls go through this instance. Inicializar replaces it with a new
		/// one on every call, so menus loaded for a previous user are dropped.
		/// </summary>
		private FacilitoCp facilitoCp;
		#endregion

		#region Constructor
		/// <summary>
		/// Inicializa una nueva instancia de la clase <see cref="Principal"/>.
		/// </summary>
		/// <param name="usuarioLogueado">The usuario logueado.</param>
		public Principal(String usuarioLogueado)
		{
			// The controls must exist before Inicializar runs, because it fills the ribbon, the
			// status bar and the tab pages built here.
			this.InitializeComponent();

			// Set before Inicializar so the status bar's time and date captions already use this
			// culture. It applies to the current thread only.
			Thread.CurrentThread.CurrentCulture = ObtenerCultura();

			this.Inicializar(usuarioLogueado);
		}
		#endregion

		#region Metodos Privados

		#region Eventos
		/// <summary>
		/// Eventoes the click menu gráfico.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void EventoClickMenuGrafico(object sender, EventArgs e)
		{
			// Every grid tile is a MenuGrafico wired to this handler in MostrarMenuGrafico, so the
			// cast holds for those senders. Its Identificador is the key into the graphical menu
			// tree.
			MenuGrafico controlClick = (MenuGrafico)sender;
			OpcionMenu opcionMenu = this.facilitoCp.BuscarMenu(this.facilitoCp.MenuGrafico, controlClick.Identificador);

			// A compound option, or a final option that links to a custom menu, redraws the grid
			// instead of opening anything. The checks below are separate ifs, but an option's type
			// and TipoEnlace let at most one branch match.
			if (opcionMenu is OpcionCompuesta || (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.MenuPersonalizado))
			{
				this.RepintarMenuGrafico(opcionMenu);
			}

			if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Aplicativo)
			{
				this.AbrirAplicativo(opcionMenu);
			}

			// Only the function named "CambiarUsuario" is handled from the grid; any other Funcion
			// option does nothing here.
			if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Funcion && opcionMenu.Intancia == "CambiarUsuario")
			{
				// Tab 0 is the fixed home grid, so more than one page means at least one form is
				// still open.
				if (this.xtraTabControl.TabPages.Count > 1)
				{
					XtraMessageBox.Show(this, "No puede cambiar de usuario mientras tenga formularios abiertos. Cierrelos e intente nuevamente.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);  
				}
				else
				{
					this.CambiarUsuario();
				}
			}

			// Both form link kinds share one opener; AbrirFormulario tells them apart afterwards
			// for the ribbon.
			if (opcionMenu is OpcionFinal && (opcionMenu.TipoEnlace == TipoEnlace.FormularioFrm || opcionMenu.TipoEnlace == TipoEnlace.FormularioAplicativo))
			{
				this.AbrirFormulario(opcionMenu);
			}

            if (opcionMenu is OpcionFinal && opcionMenu.TipoEnlace == TipoEnlace.Web)
            {
                this.AbrirExplorador(opcionMenu);
            }
		}

		/// <summary>
		/// Abrirs the aplicativo.
		/// </summary>
		/// <param name="opcionMenu">The opcion menu.</param>
		private void AbrirAplicativo(OpcionMenu opcionMenu)
		{
			IAplicativos interfaz = null;
			
			try
			{
				Boolean existente;
				// The out flag reports whether CrearInstanciaFormulario handed back an instance
				// that already existed. Only a new instance gets Inicializar, so a reused one is
				// not initialized a second time.
				Form aplicativo = FacilitoCp.CrearInstanciaFormulario(opcionMenu, out existente);
				
				aplicativo.StartPosition = FormStartPosition.CenterParent;
				aplicativo.FormBorderStyle = FormBorderStyle.FixedToolWindow;
				aplicativo.ControlBox = false;
				aplicativo.Owner = this;

				interfaz = ((IAplicativos)aplicativo);
				
				if (!existente)
				{
					// The type name is compared as a string, so only the class named exactly
					// GestorFormularios receives the menu option itself.
					if (interfaz.GetType().Name == "GestorFormularios")
					{
						interfaz.Inicializar(opcionMenu);
					}
					else
					{
						interfaz.Inicializar();
					}
				}

				// The uninstall wizard is told which installed forms are open in a tab.
				if (aplicativo is WizardDesinstalacionFormularios)
				{
					((WizardDesinstalacionFormularios)aplicativo).CargarModulosAbiertos(VariablesGlobales.FormulariosInstalados
						.Where(p => this.xtraTabControl.TabPages.Any(t => t.Text == p.OpcionMenu.Nombre)).Select(p => p.Identificador).ToList());
				}

				// Modal tools block this handler inside MostrarDialogo. Modeless ones are
				// reparented and shown with the tab control hidden, and it stays hidden until
				// AbrirFormulario, MostrarFormulario or MostrarPantallaInicio makes it visible
				// again.
				if (opcionMenu.Modal)
				{
					interfaz.MostrarDialogo();
					// A tool that restarts the program calls Application.Exit inside its modal loop; under Mono that
					// ends only the tool's loop and this window's Application.Run never returns, so the process ends here.
					if (this.IsDisposed) Environment.Exit(0);
				}
				else
				{
					aplicativo.Parent = (Control)this.MdiParent;
					aplicativo.StartPosition = FormStartPosition.CenterScreen;
					this.xtraTabControl.Visible = false;
					interfaz.Mostrar();
				}

				// This runs after the form is shown; for a modal tool it runs only once the dialog
				// has closed.
				aplicativo.ShowInTaskbar = false;
			}
			catch (Exception)
			{ 
				// A bare rethrow keeps the original exception and its stack for the caller.
				throw;
			}
		}
		
		/// <summary>
		/// Repintars the menu grafico.
		/// </summary>
		/// <param name="opcionMenu">The opcion menu.</param>
		private void RepintarMenuGrafico(OpcionMenu opcionMenu)
		{
			// For a custom-menu link, the grid shows the parent found by IdentificadorPadre. For a
			// compound option, the same node is looked up again by its own identifier and cast to
			// OpcionCompuesta, and its subOpciones become the new tiles.
			if (opcionMenu.TipoEnlace == TipoEnlace.MenuPersonalizado)
			{
				this.MostrarMenuGrafico(this.facilitoCp.BuscarMenuPadre(this.facilitoCp.MenuGrafico, opcionMenu.IdentificadorPadre));
			}
			else
			{
				this.MostrarMenuGrafico((OpcionCompuesta)this.facilitoCp.BuscarMenu(this.facilitoCp.MenuGrafico, opcionMenu.Identificador)); 
			}
		}

		/// <summary>
		/// Eventoes the click menu superior.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
		protected void EventoClickMenuSuperior(object sender, ItemClickEventArgs e)
		{
			// AccessibleName carries the option identifier set by CrearMenuItem; that is how a
			// ribbon button finds its node in the upper menu tree.
			OpcionMenu itemMenu = this.facilitoCp.BuscarMenu(this.facilitoCp.MenuSuperior, e.Item.AccessibleName);

			if (itemMenu is OpcionFinal && itemMenu.TipoEnlace == TipoEnlace.Aplicativo)
			{
				this.AbrirAplicativo(itemMenu);
			}

			if (itemMenu is OpcionFinal && (itemMenu.TipoEnlace == TipoEnlace.FormularioFrm || itemMenu.TipoEnlace == TipoEnlace.FormularioAplicativo))
			{
				this.AbrirFormulario(itemMenu);
			}

            if (itemMenu is OpcionFinal && itemMenu.TipoEnlace == TipoEnlace.Web)
            {
                this.AbrirExplorador(itemMenu);
            }

			// Funcion options are told apart by Intancia: "Mail" opens a mail draft and "Abrir"
			// opens a saved form file. Any other Funcion name is ignored by this handler.
			if (itemMenu is OpcionFinal && itemMenu.TipoEnlace == TipoEnlace.Funcion && itemMenu.Intancia == "Mail")
			{
				this.EnviarMail(itemMenu);
			}

			if (itemMenu is OpcionFinal && itemMenu.TipoEnlace == TipoEnlace.Funcion && itemMenu.Intancia == "Abrir")
			{
				this.Abrir();
			}
		}

		/// <summary>
		/// Eventoes the click menu personalizado superior.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
		protected void EventoClickMenuPersonalizadoSuperior(object sender, ItemClickEventArgs e)
		{
			OpcionMenu itemMenu = this.facilitoCp.BuscarMenu(this.facilitoCp.MenuSuperiorPersonalizado, e.Item.AccessibleName);

			// Custom ribbon commands act on the form in the selected tab. Its first control is
			// cast to IFormularios, and EjecutarMetodo invokes the method whose name is in
			// Intancia. The cast relies on the selected tab holding a form as its first control,
			// as every TabFORM page built here does.
			if (itemMenu is OpcionFinal && itemMenu.TipoEnlace == TipoEnlace.Funcion)
			{
				XtraTabPage pagina = this.xtraTabControl.SelectedTabPage;
				IFormularios formulario = (IFormularios)pagina.Controls[0];

				FacilitoCp.EjecutarMetodo(formulario, itemMenu.Intancia);
			}
		}

		/// <summary>
		/// Abrirs the formulario.
		/// </summary>
		/// <param name="opcionMenu">The opcion menu.</param>
		private void AbrirFormulario(OpcionMenu opcionMenu)
		{
			// Made visible again in case a modeless tool hid it.
			this.xtraTabControl.Visible = true;
			
			// Tabs are keyed by their Text. An option whose Nombre already names a tab reselects
			// that tab instead of opening a second copy.
			List<XtraTabPage> paginas = this.xtraTabControl.TabPages.Where(t => t.Text == opcionMenu.Nombre).ToList();
			if (!(paginas.Count() > 0))
			{
				XtraTabPage pagina = new XtraTabPage { Name = "xtraTabPage" + opcionMenu.Nombre, AccessibleName = "TabFORM", Text = opcionMenu.Nombre };
				String nombreEnsamblado = opcionMenu.Libreria + "." + opcionMenu.Intancia;
				Form aplicativo = FacilitoCp.CrearInstanciaFormulario(opcionMenu);

				aplicativo.StartPosition = FormStartPosition.CenterParent;
				aplicativo.FormBorderStyle = FormBorderStyle.FixedToolWindow;
				aplicativo.ControlBox = false;
				// TopLevel must be false before a Form can be added as a child control of the tab
				// page.
				aplicativo.TopLevel = false;
				// The tab page holds the form, not an MDI parent: Mono refuses to add a form that has one.
				aplicativo.Visible = true;
				aplicativo.Dock = DockStyle.Fill;
				// Keeps the hosted form pinned to the page's top-left corner; see
				// FormularioLocationChanged.
				aplicativo.LocationChanged += this.FormularioLocationChanged;

				IFormularios interfaz = ((IFormularios)aplicativo);
				// Identificador gets the tab text, so the form and its tab share one key.
				interfaz.Identificador = opcionMenu.Nombre;
				interfaz.Inicializar();

				// Nuevo decides whether the page is added. When it returns false, the instance is
				// left unattached and no new tab appears.
				if (interfaz.Nuevo())
				{
					pagina.Controls.Add(aplicativo);
					pagina.AutoScroll = true;
					pagina.ShowCloseButton = DefaultBoolean.True;
					this.xtraTabControl.TabPages.Add(pagina);
					this.xtraTabControl.SelectedTabPage = pagina;
					this.xtraTabControl.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
				}
			}
			else
			{
				this.xtraTabControl.SelectedTabPage = paginas[0];
			}

			// Both form link types show the custom ribbon category for the selected tab.
			if (opcionMenu.TipoEnlace == TipoEnlace.FormularioFrm)
			{
				this.VisualizarMenuPersonalizadoFormularios(true);
			}

			if (opcionMenu.TipoEnlace == TipoEnlace.FormularioAplicativo)
			{
				this.VisualizarMenuPersonalizadoFormularios(true);
				this.OcultarOpcionesMenuPersonalizadoFormularios();
			}
		}

		/// <summary>
		/// Abrirs the formulario.
		/// </summary>
		/// <param name="cabecera">The cabecera.</param>
		/// <param name="ruta">The ruta.</param>
		private void AbrirFormulario(CabeceraFormulario cabecera, string ruta)
		{
			try
			{
				this.xtraTabControl.Visible = true;
				// Example: Impuesto "A", Formulario "B" and Periodo "C" give the tab name "A-B-C".
				// Opening a file with the same header again selects that tab.
				string nombre = cabecera.Impuesto + "-" + cabecera.Formulario + "-" + cabecera.Periodo;
				List<XtraTabPage> paginas = this.xtraTabControl.TabPages.Where(t => t.Text == nombre).ToList();
				if (!(paginas.Count() > 0))
				{
					XtraTabPage pagina = new XtraTabPage { Name = "xtraTabPage" + nombre, AccessibleName = "TabFORM", Text = nombre };
					String nombreEnsamblado = cabecera.Libreria + "." + cabecera.Instancia;
					Form aplicativo = FacilitoCp.CrearInstanciaFormulario(cabecera.Libreria, cabecera.Instancia);

					aplicativo.StartPosition = FormStartPosition.CenterParent;
					aplicativo.FormBorderStyle = FormBorderStyle.FixedToolWindow;
					aplicativo.ControlBox = false;
					aplicativo.TopLevel = false;
					aplicativo.Visible = true;
					aplicativo.Dock = DockStyle.Fill;
					aplicativo.LocationChanged += this.FormularioLocationChanged;

					IFormularios interfaz = ((IFormularios)aplicativo);
					interfaz.Identificador = nombre;
					// Unlike the menu overload, the saved file path is set before Inicializar, and
					// Editar replaces Nuevo, so no result decides whether the page is added.
					interfaz.XpathFormularioGuardado = ruta;
					interfaz.Inicializar();
					
					interfaz.Editar();

					pagina.Controls.Add(aplicativo);
					pagina.AutoScroll = true;
					pagina.ShowCloseButton = DefaultBoolean.True;
					this.xtraTabControl.TabPages.Add(pagina);
					this.xtraTabControl.SelectedTabPage = pagina;
					this.xtraTabControl.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
				}
				else
				{
					this.xtraTabControl.SelectedTabPage = paginas[0];
				}

                this.VisualizarMenuPersonalizadoFormularios(true);

				if (cabecera.TipoEnlace == TipoEnlace.FormularioAplicativo)
				{
					this.OcultarOpcionesMenuPersonalizadoFormularios();
				}
			}
			catch (Exception ex)
			{
				// Every failure in this method, whatever its cause, surfaces with this message and
				// keeps the original exception as InnerException.
				throw new Exception("No se puede cargar el ensamblado que requiere el formulario.", ex);
			}
		}

        /// <summary>
        /// Abres the explorador.
        /// </summary>
        /// <param name="opcionMenu">The opcion menu.</param>
        private void AbrirExplorador(OpcionMenu opcionMenu)
        {
            // The launcher's base address is read from the app settings key RutaLanzadorEnlaces. A
            // missing key gives null, which the concatenation below treats as an empty string.
            String sAppPath = System.Configuration.ConfigurationManager.AppSettings.Get("RutaLanzadorEnlaces");
            // Both values are percent-escaped, and a null user becomes an empty nit. Example:
            // Intancia "a b" and user "12" give base + "?opcion=a%20b&nit=12".
            String sApp = sAppPath + "?opcion=" + Uri.EscapeDataString(opcionMenu.Intancia.ToString()) + "&nit=" + Uri.EscapeDataString(VariablesGlobales.UsuarioLogueado ?? string.Empty);
            this.EntregarDireccion(sApp);
        }

		/// <summary>
		/// Hands an address (http: or mailto:) to the desktop. Under Mono on Unix Process.Start cannot
		/// hand it over, so it goes to xdg-open as one argument.
		/// </summary>
		/// <param name="direccion">The address.</param>
		private void EntregarDireccion(string direccion)
		{
			// Environment.OSVersion reports PlatformID.Unix on Unix-like systems; every other
			// platform takes the plain Process.Start path.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				// The quotes keep the address as one xdg-open argument even when it holds spaces,
				// as the mailto subjects below do.
				Process.Start("xdg-open", "\"" + direccion + "\"");
			}
			else
			{
				Process.Start(direccion);
			}
		}

		/// <summary>
		/// Enviars the mail.
		/// </summary>
		/// <param name="opcionMenu">The opcion menu.</param>
		private void EnviarMail(OpcionMenu opcionMenu)
		{
			// Only the option named "Facilito" uses the first mail draft; every other "Mail"
			// option gets the second.
			if (opcionMenu.Nombre == "Facilito")
			{
				this.EntregarDireccion("mailto:soporte.facilito@tributos.example?Subject=Solicitud Informacion FACILITO&Body=Señores.- OFICINA TRIBUTARIA EJEMPLO");
			}
			else
			{
				this.EntregarDireccion("mailto:informaciontributaria@tributos.example?Subject=Solicitud Informacion&Body=Señores.- OFICINA TRIBUTARIA EJEMPLO");
			}
		}
		
		/// <summary>
		/// Abrirs this instance.
		/// </summary>
		private void Abrir()
		{
			// SafeFileName is the bare name used for the pattern check; FileName is the full path
			// used for reading and for the tab.
			if (this.openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Three checks run in order, and each failure shows its own alert: the file name
				// pattern, the NIT in the file header against the logged-in user, and whether that
				// tax form is installed.
				if (VerificarArhivo(this.openFileDialog.SafeFileName))
				{
					CabeceraFormulario cabecera = facilitoCp.AbrirArchivo(this.openFileDialog.FileName);
					if (cabecera.Nit == VariablesGlobales.UsuarioLogueado)
					{
						if (this.VerificarPlantillaInstalada(cabecera))
						{
							this.AbrirFormulario(cabecera, this.openFileDialog.FileName);
						}
						else
						{
							XtraMessageBox.Show(this, "Debe tener instalador el formulario " + cabecera.Impuesto + "-" + cabecera.Formulario + " instalado para abrir este archivo", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					else
					{
                        XtraMessageBox.Show(this, "El archivo seleccionado no corresponde al usuario logueado.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else
				{
                    XtraMessageBox.Show(this, "El archivo seleccionado no es un archivo válido.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
		
		/// <summary>
		/// Verificars the archivo.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <returns></returns>
		private static bool VerificarArhivo(string file)
		{
			// Both comparisons are ordinal and case-sensitive: "FORM_x.zip" passes, while
			// "form_x.zip" or "FORM_x.ZIP" does not.
			string fileName = Path.GetFileName(file);
			if (Path.GetExtension(file) == ".zip" && fileName.Substring(0, 5) == "FORM_")
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Verificars the plantilla instalada.
		/// </summary>
		/// <param name="cabecera">The cabecera.</param>
		/// <returns></returns>
		public Boolean VerificarPlantillaInstalada(CabeceraFormulario cabecera)
		{
			// A template matches on both the tax code and the form number. The period is not
			// compared, so one installed form serves files of any period.
			return VariablesGlobales.FormulariosInstalados.Exists(p => p.SiglaImpuesto == cabecera.Impuesto && p.Formulario == cabecera.Formulario);
		}

		/// <summary>
		/// Ocultars the opciones menu personalizado formularios.
		/// </summary>
		private void OcultarOpcionesMenuPersonalizadoFormularios()
		{
		}

        /// <summary>
        /// Visualizars the menu personalizado formularios.
        /// </summary>
        /// <param name="visualizar">if set to <c>true</c> [visualizar].</param>
        private void VisualizarMenuPersonalizadoFormularios(Boolean visualizar)
        {
			// Category 0 is the one MostrarMenuPersonalizadoSuperior adds after
			// MostrarDinamicosMenus clears the list. When that menu did not load there is none,
			// and nothing changes.
			if (this.ribbonControl.PageCategories.Count == 0)
			{
				return;
			}

			RibbonPageCategory categoria = this.ribbonControl.PageCategories[0];
			categoria.Visible = visualizar;
			// With visualizar false, the category is only hidden. With true, its first page is
			// selected and its buttons follow the selected form, but only when that tab is a form
			// tab.
			if (visualizar && this.xtraTabControl.SelectedTabPage.AccessibleName == "TabFORM")
			{
				this.ribbonControl.SelectedPage = categoria.Pages[0];
				this.HabilitaOpcionesMenuPersonalizado();
			}
        }

		/// <summary>
		/// Habilitas the opciones menu personalizado.
		/// </summary>
		private void HabilitaOpcionesMenuPersonalizado()
		{
			// Reads the form's Propiedad flags and copies them onto the buttons in the first group
			// of the custom page, matching each button by a word in its caption.
			XtraTabPage pagina = this.xtraTabControl.SelectedTabPage;
			IFormularios formulario = (IFormularios)pagina.Controls[0];

			RibbonPage pagPersonalizada = this.ribbonControl.PageCategories[0].Pages[0];
			foreach (BarButtonItemLink opcion in pagPersonalizada.Groups[0].ItemLinks)
			{
				BarButtonItem item = opcion.Item;
				if (item.Caption.Contains("Cerrar"))
				{
					item.Enabled = formulario.PropiedadCerrar;
				}

				if (item.Caption.Contains("Guardar"))
				{
					item.Enabled = formulario.PropiedadGuardar;
				}

				// Order matters: a caption containing "GuardarComo" also contains "Guardar", so it
				// first takes PropiedadGuardar and is then overwritten here with
				// PropiedadGuardarComo.
				if (item.Caption.Contains("GuardarComo"))
				{
					item.Enabled = formulario.PropiedadGuardarComo;
				}

				if (item.Caption.Contains("Imprimir"))
				{
					item.Enabled = formulario.PropiedadImprimir;
				}

				if (item.Caption.Contains("Validar"))
				{
					item.Enabled = formulario.PropiedadValidar;
				}

				if (item.Caption.Contains("Nuevo"))
				{
					item.Enabled = formulario.PropiedadNuevo;
				}
			}
		}
		
		/// <summary>
		/// Eventoes the click quick access menu inicio.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void EventoClickQuickAccessMenuInicio(Object sender, EventArgs e)
		{
			this.MostrarPantallaInicio();
		}

		/// <summary>
		/// Eventoes the click quick access menu salir.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void EventoClickQuickAccessMenuSalir(Object sender, EventArgs e)
		{
			// Close raises FormClosing, which asks for confirmation first when forms are open.
			this.Close();
		}

		/// <summary>
		/// Handles the SelectedPageChanged event of the xtraTabControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="TabPageChangedEventArgs"/> instance containing the event data.</param>
		private void XtraTabControlSelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			// Every page built in this class gets AccessibleName "TabFORM" and the home page does
			// not, so selecting the home page hides the custom category.
			if (this.xtraTabControl.SelectedTabPage.AccessibleName == "TabFORM")
			{
				this.VisualizarMenuPersonalizadoFormularios(true);
			}
			else
			{
				this.VisualizarMenuPersonalizadoFormularios(false);
			}

			// The home page's Text is never set, only its tooltip, so the empty-text test skips
			// it. A form page gets RecuperarVariable, the counterpart of the GuardarVariable call
			// made on the page being left.
			if (e.Page.Text != string.Empty)
			{
				IFormularios formulario = (IFormularios)e.Page.Controls[0];
				FacilitoCp.EjecutarMetodo(formulario, "RecuperarVariable");
			}
		}

		/// <summary>
		/// Handles the SelectedPageChanging event of the XtraTabControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="TabPageChangingEventArgs"/> instance containing the event data.</param>
		private void XtraTabControlSelectedPageChanging(object sender, TabPageChangingEventArgs e)
		{
			// Runs before the switch: the page being left gets GuardarVariable, so its values are
			// stored before SelectedPageChanged restores the next page's.
			if (e.PrevPage.Text != string.Empty)
			{
				IFormularios formulario = (IFormularios)e.PrevPage.Controls[0];
				FacilitoCp.EjecutarMetodo(formulario, "GuardarVariable");
			}
		}
		
		/// <summary>
		/// Eventoes the click BTN skin.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void EventoClickBtnSkin(object sender, EventArgs e)
		{
			// The button's caption is used as the skin name, so the texts set in
			// MostrarMenuApplicationButton must be valid skin names.
			SimpleButton botonSkin = (SimpleButton)sender;

			// The ribbon's controller keeps the Office2003 style, while the four header controls
			// switch to Skin style with the same skin name.
			this.barAndDockingController.LookAndFeel.SkinName = botonSkin.Text;
			this.barAndDockingController.LookAndFeel.Style = LookAndFeelStyle.Office2003;
			this.barAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
			this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;

			this.dxPeCallCenter.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dxPeCallCenter.LookAndFeel.Style = LookAndFeelStyle.Skin;
			this.dxPeCallCenter.LookAndFeel.SkinName = botonSkin.Text;
			
			this.dxPeTransparencia.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dxPeTransparencia.LookAndFeel.Style = LookAndFeelStyle.Skin;
			this.dxPeTransparencia.LookAndFeel.SkinName = botonSkin.Text;

			this.dxLblCallCenter.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dxLblCallCenter.LookAndFeel.Style = LookAndFeelStyle.Skin;
			this.dxLblCallCenter.LookAndFeel.SkinName = botonSkin.Text;

			this.dxLblTransparencia.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dxLblTransparencia.LookAndFeel.Style = LookAndFeelStyle.Skin;
			this.dxLblTransparencia.LookAndFeel.SkinName = botonSkin.Text;
		}

		/// <summary>
		/// Eventoes the cambiar usuario.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
		private void EventoCambiarUsuario(object sender, ItemClickEventArgs e)
		{
			if (this.xtraTabControl.TabPages.Count > 1)
			{
				XtraMessageBox.Show(this, "No puede cambiar de usuario mientras tenga formularios abiertos. Cierrelos e intente nuevamente.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				CambiarUsuario();
			}
		}
		
		/// <summary>
        /// Handles the FormClosing event of the Principal control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
		private void PrincipalFormClosing(object sender, FormClosingEventArgs e)
		{
			// The user is asked only when form tabs are open; with just the home tab, the close
			// goes ahead.
			if (this.xtraTabControl.TabPages.Count > 1)
			{
                if (XtraMessageBox.Show(this, "¿Está seguro que desea salir del Facilito?. Si continúa todos los formularios abiertos se guardarán.", "Alerta", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					// The close event is cancelled in both answers. After every tab saves, the
					// window is disposed directly; a failed save leaves it open with the remaining
					// tabs.
					if (this.CerrarPrincipal())
					{
						this.Dispose();
						GC.Collect();
					}
					
					e.Cancel = true;
				}
				else
				{
					e.Cancel = true;
				}
			}
			else
			{
				GC.Collect();
			}
		}
		#endregion
		
		#region Metodos
		/// <summary>
		/// Cambiars the usuario.
		/// </summary>
		private void CambiarUsuario()
		{
			// The main window stays hidden while the login dialog is up, and its result decides
			// when it reappears.
			this.Visible = false;
			Autenticacion autenticacion = new Autenticacion();
			autenticacion.Inicializar();
			DialogResult respuestaLogueo = autenticacion.MostrarDialogo();

			// The three result checks are separate ifs. After OK, Inicializar rebuilds everything
			// for the new user.
			if (respuestaLogueo == DialogResult.OK)
			{
				this.Visible = true;
				this.Inicializar(autenticacion.usuarioLogueado);
			}

			// Cancel while a user is still logged in keeps that user only if ExisteContribuyente
			// accepts the current user's forms path; otherwise the whole window closes.
			if (respuestaLogueo == DialogResult.Cancel && VariablesGlobales.UsuarioLogueado != string.Empty)
			{
				OperacionesUsuario vlOperaciones = new OperacionesUsuario();

				if (!vlOperaciones.ExisteContribuyente(VariablesGlobales.XpathFormulariosUsuarioLogueado))
				{
					this.Close();
				}
				else
				{
					this.Visible = true;
				}
			}

			// Cancel with no user logged in still reinitializes, using whatever usuarioLogueado
			// the dialog holds.
			if (respuestaLogueo == DialogResult.Cancel && VariablesGlobales.UsuarioLogueado == string.Empty)
			{
				this.Visible = true;
				this.Inicializar(autenticacion.usuarioLogueado);
			}
		}
		
		/// <summary>
		/// Handles the CloseButtonClick event of the xtraTabControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void XtraTabControlCloseButtonClick(object sender, EventArgs e)
		{
			try
			{
				// The event args are cast to the tab library's ClosePageButtonEventArgs to reach
				// the page whose close button was pressed.
				XtraTabPage paginaCerrar = ((DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs)e).Page as XtraTabPage;
				// The home tab, with empty Text, never closes here. The page is selected first
				// because CerrarFormulario removes whichever tab is selected.
				if (paginaCerrar != null && paginaCerrar.Text != string.Empty && this.xtraTabControl.TabPages.Count > 1)
				{
					this.xtraTabControl.SelectedTabPage = paginaCerrar;
					IFormularios formulario = (IFormularios)paginaCerrar.Controls[0];
					FacilitoCp.EjecutarMetodo(formulario, "Cerrar");
				}
			}
			catch (Exception ex)
			{
				// Only the message text of the original exception is carried into the new one.
				throw new Exception("Error Evento Cerrar Formulario:" + ex.Message);
			}
		}
		
		/// <summary>
		/// Cerrars the principal.
		/// </summary>
		/// <returns></returns>
		private Boolean CerrarPrincipal()
		{
			// Always works on index 1, the first form tab. Each successful save removes that tab,
			// so the next form shifts into index 1 until only the home tab is left.
			while (this.xtraTabControl.TabPages.Count > 1)
			{
				try
				{
					this.xtraTabControl.SelectedTabPageIndex = 1;
					XtraTabPage pagina = this.xtraTabControl.SelectedTabPage;
					IFormularios formulario = (IFormularios)pagina.Controls[0];
					
					// The result of Guardar is cast to Boolean. A false result, or a null or
					// non-Boolean result that makes the cast throw, ends the loop with false and
					// leaves that tab and the ones after it open.
					Object resultado = FacilitoCp.EjecutarMetodo(formulario, "Guardar");
					// Each save is followed by a fixed 1600 ms pause on the UI thread, so closing
					// three forms waits at least 4.8 seconds.
					Thread.Sleep(1600);

					if (!(Boolean)resultado)
					{
						return false;
					}

					this.xtraTabControl.TabPages.Remove(this.xtraTabControl.SelectedTabPage);
				}
				catch
				{
					return false;
				}
			}

			GC.Collect();
			return true;
		}
		
		/// <summary>
		/// Mostrars the pantalla inicio.
		/// </summary>
		private void MostrarPantallaInicio()
		{
			this.xtraTabControl.Visible = true;
			this.ribbonControl.SelectedPage = this.ribbonControl.Pages[0];
			// Selecting tab 0 raises the page-change events, which save the form being left and
			// hide the custom category.
			this.xtraTabControl.SelectedTabPageIndex = 0;
            this.Refresh();
			// "OP-1" is used as the root identifier; the node found for it supplies the tiles of
			// the home grid.
			this.MostrarMenuGrafico(this.facilitoCp.BuscarMenuPadre(this.facilitoCp.MenuGrafico, "OP-1"));
		}
		#endregion

		#endregion

		#region Metodos Propios

		/// <summary>
		/// Obtiene la cultura.
		/// </summary>
		/// <returns></returns>
		private static CultureInfo ObtenerCultura()
		{
			// Starts from es-BO with user overrides allowed, then forces the separators and
			// patterns below so these settings do not depend on the machine.
			CultureInfo ci = new CultureInfo("es-BO", true);

			ci.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
			ci.DateTimeFormat.DateSeparator = "/";
			ci.DateTimeFormat.TimeSeparator = ":";
			ci.DateTimeFormat.LongTimePattern = "HH:mm:ss";

			ci.NumberFormat.CurrencyDecimalSeparator = ".";
			ci.NumberFormat.CurrencyGroupSeparator = ",";
			ci.NumberFormat.NumberDecimalSeparator = ".";
			ci.NumberFormat.NumberGroupSeparator = ",";
			// Example: 1234.5 formatted with "N" gives "1,234.50". The short date pattern puts the
			// day first.
			ci.NumberFormat.NumberDecimalDigits = 2;
			return ci;
		}

		#endregion

		#region Metodos IPrincipal
		/// <summary>
		/// Inicializars the specified formulario.
		/// </summary>
		/// <param name="usuarioLogueado">The usuario logueado.</param>
		public void Inicializar(string usuarioLogueado)
		{
			// A new FacilitoCp drops menus loaded for a previous user. The global user must be set
			// right after, because later steps read it.
			this.facilitoCp = new FacilitoCp();

			VariablesGlobales.UsuarioLogueado = usuarioLogueado;

			OperacionesUsuario vlOperaciones = new OperacionesUsuario();

			// A result that is not a Contribuyente, such as a Dependiente, leaves both the type
			// and the regime at 0.
			var contribuyenteOGestor = vlOperaciones.ObtenerContribuyente(usuarioLogueado);

			if (contribuyenteOGestor is Contribuyente)
			{
				Contribuyente contribuyenteObtenido = contribuyenteOGestor as Contribuyente;
				VariablesGlobales.TipoContribuyente = contribuyenteObtenido.CodigoTipoContribuyente;
				VariablesGlobales.RegimenContribuyente = contribuyenteObtenido.CodigoRegimenContribuyente;
			}
			else
			{
				VariablesGlobales.TipoContribuyente = 0;
				VariablesGlobales.RegimenContribuyente = 0;
			}

			VariablesGlobales.XpathUsuarioLogueado = VariablesGlobales.XpathUsuarios + @"\" + VariablesGlobales.UsuarioLogueado;
			VariablesGlobales.XpathFormulariosUsuarioLogueado = VariablesGlobales.XpathUsuarioLogueado + @"\Formularios";
			
			this.Text = "FACILITO [Versión 1.1.0.5] x 64";

			DirectoryInfo menusDirectory = new DirectoryInfo(VariablesGlobales.XpathMenus);
			// The watcher is configured only when the menus folder exists; otherwise menu files
			// are not watched.
			if (menusDirectory.Exists)
			{
				this.fileSystemWatcherMenus.Path = VariablesGlobales.XpathMenus;
				// Each of the four events reloads every menu. The SynchronizingObject set on the
				// watcher is this window, so the handler runs on the window's thread.
				this.fileSystemWatcherMenus.Changed += this.OnFileSystemWatcherMenusChanged;
				this.fileSystemWatcherMenus.Created += this.OnFileSystemWatcherMenusChanged;
				this.fileSystemWatcherMenus.Deleted += this.OnFileSystemWatcherMenusChanged;
				this.fileSystemWatcherMenus.Renamed += this.OnFileSystemWatcherMenusChanged;
				this.fileSystemWatcherMenus.IncludeSubdirectories = false;
				this.fileSystemWatcherMenus.Filter = "*.xml";
				// No LastAccess: Mono raises it for each read, and the reload reads the menus again.
				this.fileSystemWatcherMenus.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime | NotifyFilters.Security;
				this.fileSystemWatcherMenus.EnableRaisingEvents = true;
			}

			// The status bar is rebuilt before the menus, and the libraries are loaded before
			// MostrarDinamicosMenus builds the menus.
			this.FormatoInterfazPrincipal();
			this.MostrarBarraInferior();
			this.MostrarMenuApplicationButton();
			this.MostrarMenuRibbonQuickAccessToolbar();
            this.facilitoCp.CargarLibrerias();
			this.MostrarDinamicosMenus();

			this.facilitoCp.VerificarBackups();

			// The home tab's icon comes from the same home-icon.png file as the quick access
			// button.
			Image homeImg = Image.FromFile(VariablesGlobales.XpathImagenes + "home-icon.png");
			// Scales the image to a 15 by 15 pixel thumbnail and passes no abort callback.
			Image img = homeImg.GetThumbnailImage(15, 15, null, IntPtr.Zero);
			this.xtraTabControl.TabPages[0].Image = img;
			this.xtraTabControl.TabPages[0].Tooltip = "Inicio";
			
			this.xtraTabControl.ClosePageButtonShowMode = ClosePageButtonShowMode.InAllTabPageHeaders;
			this.xtraTabControl.TabPages[0].ShowCloseButton = DefaultBoolean.False;
			// Removing the handler before adding it leaves exactly one CloseButtonClick handler,
			// even though Inicializar runs again on every change of user.
			this.xtraTabControl.CloseButtonClick -= this.XtraTabControlCloseButtonClick;
			this.xtraTabControl.CloseButtonClick += this.XtraTabControlCloseButtonClick;
		}

		/// <summary>
		/// Mostrars the dinamicos menus.
		/// </summary>
		public void MostrarDinamicosMenus()
		{
			// Both collections are cleared because this runs again on every menu file change.
			// Pages and categories come back only for menus whose Recuperar call returns true.
			this.ribbonControl.Pages.Clear();
			this.ribbonControl.PageCategories.Clear();

			if (this.facilitoCp.RecuperarMenuGrafico())
			{
				this.MostrarMenuGrafico(this.facilitoCp.MenuGrafico);
			}

			if (this.facilitoCp.RecuperarMenuSuperior())
			{
				this.MostrarMenuDefaultSuperior(this.facilitoCp.MenuSuperior);
			}

			// The forms' own commands (Guardar, Validar, ...) act on the form in the selected tab.
			if (this.facilitoCp.RecuperarMenuSuperiorPersonalizado())
			{
				this.MostrarMenuPersonalizadoSuperior(this.facilitoCp.MenuSuperiorPersonalizado);
			}
		}

		/// <summary>
		/// Formatoes the interfaz principal.
		/// </summary>
		private void FormatoInterfazPrincipal()
		{
			// Tiles wrap into rows, and the panel scrolls vertically only.
			this.flpMenuGrafico.WrapContents = true;
			this.flpMenuGrafico.AutoScroll = true;
			this.flpMenuGrafico.VerticalScroll.Enabled = true;
			this.flpMenuGrafico.VerticalScroll.Visible = true;
			this.flpMenuGrafico.HorizontalScroll.Enabled = false;
			this.flpMenuGrafico.HorizontalScroll.Visible = false;
		}
		
		/// <summary>
		/// Mostrars the menu grafico.
		/// </summary>
		/// <param name="opcionesMenu">The opciones menu.</param>
		private void MostrarMenuGrafico(OpcionCompuesta opcionesMenu)
		{
			string nitDependienteDescripcion = string.Empty;
			OperacionesUsuario factoryOperaciones = new OperacionesUsuario();

			// The user record is read to get its DescripcionContribuyente. When it is not a
			// Contribuyente, it is read again and treated as a Dependiente.
			var contribuyenteOGestor = factoryOperaciones.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado);
			Contribuyente contribuyenteObtenido = contribuyenteOGestor as Contribuyente;

			if (contribuyenteObtenido == null)
			{
				var dependiente = factoryOperaciones.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Dependiente;
				nitDependienteDescripcion = dependiente.DescripcionContribuyente;
			}
			else
			{
				nitDependienteDescripcion = contribuyenteObtenido.DescripcionContribuyente;
			}

			// Old tiles are removed before the node's sub-options are added in order.
			this.flpMenuGrafico.Controls.Clear();

			foreach (OpcionMenu opcion in opcionesMenu.subOpciones)
			{
				MenuGrafico menu = new MenuGrafico
				{
					Identificador = opcion.Identificador,
					Opcion = opcion.Nombre,
					Descripcion = opcion.Descripcion,
					Imagen = VariablesGlobales.XpathImagenes + opcion.Imagen,
					Fondo = opcion.Fondo
				};

				// Example: for a user described as "X", a FormularioAplicativo tile for "Y" is
				// disabled and loses its image, a tile for "MIXTO" is enabled, and a tile for "X"
				// stays as created. A false Habilitado then disables any tile.
				if (opcion.TipoEnlace.ToString() == "FormularioAplicativo")
				{
					if (nitDependienteDescripcion != opcion.DescripcionContribuyente)
					{
						if (opcion.DescripcionContribuyente == "MIXTO")
						{
							menu.Enabled = true;
						}
						else
						{
							menu.Enabled = false;
							menu.Imagen = string.Empty;
						}
					}
				}

				if (!opcion.Habilitado)
				{
					menu.Enabled = false;
					menu.Imagen = string.Empty;
				}

				this.flpMenuGrafico.Controls.Add(menu);

				// The handler is attached after the tile is added; each new tile gets its own
				// subscription.
				menu.ControlClick += this.EventoClickMenuGrafico;
			}
		}
		
		/// <summary>
		/// Mostrars the menu default superior.
		/// </summary>
		/// <param name="opcionesMenu">The opciones menu.</param>
		private void MostrarMenuDefaultSuperior(OpcionCompuesta opcionesMenu)
		{
			string nitDependienteDescripcion = string.Empty;
			OperacionesUsuario factoryOperaciones = new OperacionesUsuario();

			var contribuyenteOGestor = factoryOperaciones.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado);
			Contribuyente contribuyenteObtenido = contribuyenteOGestor as Contribuyente;

			if (contribuyenteObtenido == null)
			{
				var dependiente = factoryOperaciones.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Dependiente;
				nitDependienteDescripcion = dependiente.DescripcionContribuyente;
			}
			else
			{
				nitDependienteDescripcion = contribuyenteObtenido.DescripcionContribuyente;
			}

			// The tree has three levels: pages, then groups, then final items, and the foreach
			// casts assume that shape. A page with no sub-options is dropped entirely, while an
			// empty group is still added.
			foreach (OpcionCompuesta opcionMenuPage in opcionesMenu.subOpciones)
			{
				RibbonPage menuPage = CrearMenuPage(opcionMenuPage);
				if (opcionMenuPage.subOpciones.Count > 0)
				{
					foreach (OpcionCompuesta opcionMenuGroup in opcionMenuPage.subOpciones)
					{
						RibbonPageGroup menuGroup = CrearMenuGroup(opcionMenuGroup);
						if (opcionMenuGroup.subOpciones.Count > 0)
						{
							foreach (OpcionFinal opcionMenuItem in opcionMenuGroup.subOpciones)
							{
								BarButtonItem item = this.CrearMenuItem(opcionMenuItem);
								// Each button is linked into its group and also registered in the
								// ribbon's Items collection.
								item.ItemClick += this.EventoClickMenuSuperior;
								menuGroup.ItemLinks.Add(item);

								// The same enabling rule as MostrarMenuGrafico applies, but a
								// disabled button keeps its image.
								if (opcionMenuItem.TipoEnlace.ToString() == "FormularioAplicativo")
								{
									if (nitDependienteDescripcion != opcionMenuItem.DescripcionContribuyente)
									{
										if (opcionMenuItem.DescripcionContribuyente == "MIXTO")
										{
											item.Enabled = true;
										}
										else
										{
											item.Enabled = false;
										}
									}
								}

								if (!opcionMenuItem.Habilitado)
								{
									item.Enabled = false;
								}

								this.ribbonControl.Items.Add(item);
							}
						}

						menuPage.Groups.Add(menuGroup);
					}

					this.ribbonControl.Pages.Add(menuPage);
				}
			}
		}

		/// <summary>
		/// Mostrars the menu personalizado superior.
		/// </summary>
		/// <param name="opcionesMenu">The opciones menu.</param>
		private void MostrarMenuPersonalizadoSuperior(OpcionCompuesta opcionesMenu)
		{
			// The category starts hidden, and only VisualizarMenuPersonalizadoFormularios shows
			// it. Its buttons run commands on the selected form.
			RibbonPageCategory categoriaPaginaPersonalizada = new RibbonPageCategory { Name = "RibonPageCategory" + opcionesMenu.Nombre, Text = opcionesMenu.Nombre, Visible = false };
			foreach (OpcionCompuesta opcionMenuPage in opcionesMenu.subOpciones)
			{
				RibbonPage menuPage = CrearMenuPage(opcionMenuPage);
				if (opcionMenuPage.subOpciones.Count > 0)
				{
					foreach (OpcionCompuesta opcionMenuGroup in opcionMenuPage.subOpciones)
					{
						RibbonPageGroup menuGroup = CrearMenuGroup(opcionMenuGroup);
						if (opcionMenuGroup.subOpciones.Count > 0)
						{
							foreach (OpcionFinal opcionMenuItem in opcionMenuGroup.subOpciones)
							{
								BarButtonItem item = this.CrearMenuItem(opcionMenuItem);
								// No enabling rule is applied here;
								// HabilitaOpcionesMenuPersonalizado sets Enabled later from the
								// selected form's flags.
								item.ItemClick += this.EventoClickMenuPersonalizadoSuperior;
								menuGroup.ItemLinks.Add(item);
								this.ribbonControl.Items.Add(item);
							}
						}

						menuPage.Groups.Add(menuGroup);
					}

					categoriaPaginaPersonalizada.Pages.Add(menuPage);
				}
			}

			this.ribbonControl.PageCategories.Add(categoriaPaginaPersonalizada);
		}
		
		/// <summary>
		/// Mostrars the menu application button.
		/// </summary>
		private void MostrarMenuApplicationButton()
		{
			BackstageViewControl contenidBotonAplicacion = new BackstageViewControl();

			BackstageViewButtonItem itemNuevo = new BackstageViewButtonItem() { Caption = "Opcion 1 (Prueba)" };

			// The backstage view replaces the application button's drop-down; the only tab it
			// receives is the appearance tab.
			ribbonControl.ApplicationButtonDropDownControl = contenidBotonAplicacion;

			BackstageViewTabItem itemApariencia = new BackstageViewTabItem { Caption = "Apariencia" };

			// Each button's Text is a skin name that EventoClickBtnSkin applies. The positions
			// form two rows of four, 140 pixels apart.
			SimpleButton btnStyle1 = new SimpleButton() { Text = "DevExpress Style", Location = new Point(10, 10), Width = 115 };
			SimpleButton btnStyle2 = new SimpleButton() { Text = "DevExpress Dark Style", Location = new Point(150, 10), Width = 115 };
			SimpleButton btnStyle3 = new SimpleButton() { Text = "Metropolis", Location = new Point(290, 10), Width = 115 };
			SimpleButton btnStyle4 = new SimpleButton() { Text = "VS2010", Location = new Point(430, 10), Width = 115 };
			SimpleButton btnStyle5 = new SimpleButton() { Text = "Seven Classic", Location = new Point(10, 80), Width = 115 };
			SimpleButton btnStyle6 = new SimpleButton() { Text = "Office 2010 Blue", Location = new Point(150, 80), Width = 115 };
			SimpleButton btnStyle7 = new SimpleButton() { Text = "Office 2010 Black", Location = new Point(290, 80), Width = 115 };
			SimpleButton btnStyle8 = new SimpleButton() { Text = "Office 2010 Silver", Location = new Point(430, 80), Width = 115 };

			itemApariencia.ContentControl.Controls.Add(btnStyle1);
			itemApariencia.ContentControl.Controls.Add(btnStyle2);
			itemApariencia.ContentControl.Controls.Add(btnStyle3);
			itemApariencia.ContentControl.Controls.Add(btnStyle4);
			itemApariencia.ContentControl.Controls.Add(btnStyle5);
			itemApariencia.ContentControl.Controls.Add(btnStyle6);
			itemApariencia.ContentControl.Controls.Add(btnStyle7);
			itemApariencia.ContentControl.Controls.Add(btnStyle8);

			btnStyle1.Click += this.EventoClickBtnSkin;
			btnStyle2.Click += this.EventoClickBtnSkin;
			btnStyle3.Click += this.EventoClickBtnSkin;
			btnStyle4.Click += this.EventoClickBtnSkin;
			btnStyle5.Click += this.EventoClickBtnSkin;
			btnStyle6.Click += this.EventoClickBtnSkin;
			btnStyle7.Click += this.EventoClickBtnSkin;
			btnStyle8.Click += this.EventoClickBtnSkin;

			contenidBotonAplicacion.Items.Add(itemApariencia);
		}

		/// <summary>
		/// Mostrars the menu ribbon quick access toolbar.
		/// </summary>
		private void MostrarMenuRibbonQuickAccessToolbar()
		{
			// Cleared first, so a repeated Inicializar does not duplicate the two buttons.
			this.ribbonControl.Toolbar.ItemLinks.Clear();

			// Each glyph is read from the images folder with Image.FromFile when the button is
			// built.
			BarButtonItem quickAccessMenuInicio = new BarButtonItem
			{
				Caption = "Inicio",
				Id = 1,
				Name = "Inicio",
				Glyph = Image.FromFile(VariablesGlobales.XpathImagenes + "home-icon.png"),
			};

			quickAccessMenuInicio.ItemClick += this.EventoClickQuickAccessMenuInicio;

			this.ribbonControl.Toolbar.ItemLinks.Add(quickAccessMenuInicio);
			
			BarButtonItem quickAccessMenuSalir = new BarButtonItem
			{
				Caption = "Salir",
				Id = 2,
				Name = "Salir",
				Glyph = Image.FromFile(VariablesGlobales.XpathImagenes + "cancel-icon.png"),
			};
			
			quickAccessMenuSalir.ItemClick += this.EventoClickQuickAccessMenuSalir;

			this.ribbonControl.Toolbar.ItemLinks.Add(quickAccessMenuSalir);
		}

		/// <summary>
		/// Mostrars the barra inferior.
		/// </summary>
		private void MostrarBarraInferior()
		{
			// Cleared first, because Inicializar rebuilds the bar for each user.
			this.ribbonStatusBar.ItemLinks.Clear();

			String nombreContribuyente = String.Empty;
			OperacionesUsuario vlOperaciones = new OperacionesUsuario();
			String vlNit = VariablesGlobales.UsuarioLogueado;

			// Example: a Contribuyente "123" shows "NIT: 123", and a Dependiente shows its
			// TipoDocumento in place of NIT. With no user, the caption is just ": ".
			if (VariablesGlobales.UsuarioLogueado != String.Empty)
			{
				var vlContribuyenteGestor = vlOperaciones.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado);
				Contribuyente vlContribuyenteObtenido = vlContribuyenteGestor as Contribuyente;
				nombreContribuyente = "NIT";

				if (vlContribuyenteObtenido == null)
				{
					var vlDependiente = vlOperaciones.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Dependiente;
					nombreContribuyente = vlDependiente.TipoDocumento;
				}
			}

			BarStaticItem bsNit = new BarStaticItem() { Caption = nombreContribuyente + ": " + vlNit, Id = 1, Name = "NIT", TextAlignment = System.Drawing.StringAlignment.Far };

			this.ribbonStatusBar.ItemLinks.Add(bsNit);

			BarStaticItem barStaticItemSistemaActualizado = new BarStaticItem()
			{
				Caption = "Actualizado",
				Glyph = Image.FromFile(VariablesGlobales.XpathImagenes + "facilito-icon.png"),
				Id = 3,
				Name = "Actualizado",
				TextAlignment = StringAlignment.Near
			};

			this.ribbonStatusBar.ItemLinks.Add(barStaticItemSistemaActualizado);

			BarStaticItem controlBarStaticItem = new BarStaticItem
			{
				Caption = "Último ingreso " + DateTime.Now.ToShortTimeString() + " - " + DateTime.Now.ToShortDateString(),
				Id = 4,
				Name = "Fecha",
				TextAlignment = StringAlignment.Far,
				Alignment = BarItemLinkAlignment.Far
			};

			this.ribbonStatusBar.ItemLinks.Add(controlBarStaticItem);

			// The change-user button goes into the ribbon's Items as well as the status bar links,
			// and it routes through EventoCambiarUsuario.
			BarButtonItem barConfiguracionCombustible = new BarButtonItem
			{
				Alignment = BarItemLinkAlignment.Far,
				Caption = "Cambiar Usuario",
				Id = 5,
				Name = "barButtonItemCambiarUsuario"				
			};

			barConfiguracionCombustible.Appearance.ForeColor = Color.Red;

			barConfiguracionCombustible.ItemClick += this.EventoCambiarUsuario;

			this.ribbonControl.Items.Add(barConfiguracionCombustible);

			this.ribbonStatusBar.ItemLinks.Add(barConfiguracionCombustible);
		}

		/// <summary>
		/// Crears the menu page.
		/// </summary>
		/// <param name="opcionMenuPage">The opcion menu page.</param>
		/// <returns></returns>
		private static RibbonPage CrearMenuPage(OpcionMenu opcionMenuPage)
		{
			// Both helpers only name and caption the new page or group; adding it to its parent is
			// left to the caller.
			RibbonPage modelMenuPage = new RibbonPage { Name = "menuPage" + opcionMenuPage.Nombre, Text = opcionMenuPage.Nombre };
			return modelMenuPage;
		}

		/// <summary>
		/// Crears the menu group.
		/// </summary>
		/// <param name="opcionMenuGroupPage">The opcion menu group page.</param>
		/// <returns></returns>
		private static RibbonPageGroup CrearMenuGroup(OpcionMenu opcionMenuGroupPage)
		{
			RibbonPageGroup modelMenuGroupPage = new RibbonPageGroup { Name = "groupPage" + opcionMenuGroupPage.Nombre, Text = opcionMenuGroupPage.Nombre, AllowTextClipping = false, ShowCaptionButton = false };
			return modelMenuGroupPage;
		}

		/// <summary>
		/// Crears the menu item.
		/// </summary>
		/// <param name="opcionMenuItem">The opcion menu item.</param>
		/// <returns></returns>
		private BarButtonItem CrearMenuItem(OpcionMenu opcionMenuItem)
		{
			// AccessibleName holds the option identifier that the click handlers pass to
			// BuscarMenu. The same image file is read twice, once for each glyph size.
			BarButtonItem modelMenuItem = new BarButtonItem
			{
				Caption = opcionMenuItem.Nombre,
				AccessibleName = opcionMenuItem.Identificador,
				LargeGlyph = Image.FromFile(VariablesGlobales.XpathImagenes + opcionMenuItem.Imagen),
				Glyph = Image.FromFile(VariablesGlobales.XpathImagenes + opcionMenuItem.Imagen),
				Name = "barButtonItem" + opcionMenuItem.Nombre
			};
			return modelMenuItem;
		}
		
		/// <summary>
		/// Called when [file system watcher menus changed].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="fileSystemEventArgs">The <see cref="System.IO.FileSystemEventArgs"/> instance containing the event data.</param>
		private void OnFileSystemWatcherMenusChanged(object sender, FileSystemEventArgs fileSystemEventArgs)
		{
			// Any .xml create, change, delete or rename in the menus folder rebuilds all three
			// menus.
			this.MostrarDinamicosMenus();
		}

		/// <summary>
		/// Handles the Resize event of the Principal control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void Principal_Resize(object sender, EventArgs e)
		{
			// Centers the panel by an offset from the middle of the page. Example: on the
			// designer's 1002 by 639 page, x = 501 − 295 = 206 and y = 319 − 220 = 99.
			FlowLayoutPanel flpPanelCentral = (FlowLayoutPanel)this.xtraTabControl.TabPages[0].Controls[0];
			int xReal = flpPanelCentral.Parent.Width / 2;
			int yReal = flpPanelCentral.Parent.Height / 2;
			flpPanelCentral.Location = new Point(xReal - 295, yReal - 220);
		}

		/// <summary>
		/// Handles the Paint event of the xtraTabPageMenuGrafico control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
		private void XtraTabPageMenuGrafico_Paint(object sender, PaintEventArgs e)
		{
			// Same placement as Principal_Resize, repeated on every paint of the home page.
			FlowLayoutPanel flpPanelCentral = (FlowLayoutPanel)this.xtraTabControl.TabPages[0].Controls[0];
			int xReal = flpPanelCentral.Parent.Width / 2;
			int yReal = flpPanelCentral.Parent.Height / 2;
			flpPanelCentral.Location = new Point(xReal - 295, yReal - 220);	
		}
		#endregion

		#region Metodos IPrincipal

		/// <summary>
		/// Muestras the formulario.
		/// </summary>
		/// <param name="cabecera">The cabecera.</param>
		/// <param name="metodo">The nombre de la instancia del metodo a ejecutar.</param>
		public void MostrarFormulario(CabeceraFormulario cabecera, string metodo)
		{
			// Uses the same tab key as the file opener, Impuesto-Formulario-Periodo.
			string nombre = cabecera.Impuesto + "-" + cabecera.Formulario + "-" + cabecera.Periodo;
			List<XtraTabPage> paginas = this.xtraTabControl.TabPages.Where(t => t.Text == nombre).ToList();
			if (!(paginas.Count() > 0))
			{
				// Counts open tabs whose text contains "IVA-2950". Counts of 0, 1 or 2 pass; at 3,
				// a fourth tab is refused.
				List<XtraTabPage> paginasLibroCompraVenta = this.xtraTabControl.TabPages.Where(t => t.Text.Contains("IVA-2950")).ToList();
				if (!(paginasLibroCompraVenta.Count < 3))
				{
					MessageBox.Show("Para evitar un bajo rendimiento del aplicativo, NO se puede abrir más de tres (3) pestañas del formulario LCV de manera simultánea.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				// This path creates the form through OperacionesGenerales instead of FacilitoCp.
				Form aplicativo = OperacionesGenerales.CrearInstanciaFormulario(cabecera.Libreria, cabecera.Instancia);

				IFormularios formulario = ((IFormularios)aplicativo);
				formulario.Identificador = nombre;
				formulario.Inicializar();

				string xpathFormularioGuardado = Path.GetFileName(cabecera.XpathFormulario);
				// Only the file name of cabecera.XpathFormulario is kept, placed in the logged-in
				// user's forms folder. Example: a path ending in \x\F.zip becomes
				// XpathFormulariosUsuarioLogueado\F.zip.
				formulario.XpathFormularioGuardado = VariablesGlobales.XpathFormulariosUsuarioLogueado + @"\" + xpathFormularioGuardado;

				// The named method runs before any tab exists. For "Eliminar", no tab is built and
				// the instance is never attached.
				OperacionesGenerales.EjecutarMetodo(formulario, metodo);

				if (metodo != "Eliminar")
				{
					this.xtraTabControl.Visible = true;
					XtraTabPage pagina = new XtraTabPage { Name = "xtraTabPage" + nombre, AccessibleName = "TabFORM", Text = nombre };

					aplicativo.StartPosition = FormStartPosition.CenterParent;
					aplicativo.FormBorderStyle = FormBorderStyle.FixedToolWindow;
					aplicativo.ControlBox = false;
					aplicativo.TopLevel = false;
					aplicativo.Visible = true;
					aplicativo.Dock = DockStyle.Fill;

					aplicativo.MaximizeBox = true;
					aplicativo.LocationChanged += this.FormularioLocationChanged;

					pagina.Controls.Add(aplicativo);
					pagina.AutoScroll = true;

					this.xtraTabControl.TabPages.Add(pagina);
					this.xtraTabControl.SelectedTabPage = pagina;
				}
			}
			else
			{
				this.xtraTabControl.SelectedTabPage = paginas[0];
			}

			this.VisualizarMenuPersonalizadoFormularios(true);

			if (cabecera.TipoEnlace == TipoEnlace.FormularioAplicativo)
			{
				this.OcultarOpcionesMenuPersonalizadoFormularios();
			}
		}

		/// <summary>
		/// Formularios the location changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void FormularioLocationChanged(object sender, EventArgs e)
		{
			Form formulario = sender as Form;
			// Any move resets the form to the page's origin, so a hosted form cannot be dragged
			// inside its tab.
			formulario.Location = new Point(0, 0);
		}

		/// <summary>
		/// Cerrars the formulario.
		/// </summary>
		public void CerrarFormulario()
		{
			// Removes whichever tab is selected, which is why the close-button handler selects its
			// page first.
			this.xtraTabControl.TabPages.Remove(this.xtraTabControl.SelectedTabPage);
		}

		/// <summary>
		/// Actualizars the nombre formulario.
		/// </summary>
		/// <param name="nombre">The nombre.</param>
		public void ActualizarNombreFormulario(string nombre)
		{
			// Tabs are found by their Text, so after a rename the form is reselected only under
			// the new name.
			this.xtraTabControl.SelectedTabPage.Text = nombre;
		}
		#endregion
	}
}
