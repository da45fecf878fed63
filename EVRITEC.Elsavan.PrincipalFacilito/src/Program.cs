/*
 * Starts the desktop application: sets the thread culture, stores the assembly and file versions
 * in shared globals, enables visual styles and DevExpress form skins, then picks a startup path.
 * With arguments it runs an update form; otherwise a setup wizard appears when no taxpayers exist,
 * then a login dialog, and only a successful login opens the main window.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Skins;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.Facilito.GestorFormularios.IU;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using EVRITEC.Elsavan.Facilito.Usuarios.IU;


namespace EVRITEC.Elsavan.PrincipalFacilito
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{

			// This is set before any form is created, so dates and numbers follow Bolivian Spanish
			// formatting throughout.
			Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-BO");
			VariablesGlobales.principalAgenteAssemblyVersion = typeof(Program).Assembly.GetName().Version.ToString();
			VariablesGlobales.principalAgenteFileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(Program).Assembly.Location).FileVersion;

			// These calls run before the first form is created, as WinForms requires.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			DevExpress.Skins.SkinManager.EnableFormSkins();
						
			if (args != null && args.Length > 0)
			{

				String compilacion = args[0];
				String ruta = args[1];

				Application.Run(new ActualizacionFormulario(compilacion, ruta));


			}
			else
			{				
				UsuariosCp usuariosCp = new UsuariosCp();
				if (!usuariosCp.ExisteContribuyentes())
				{
					Wizard wizard = new Wizard();
					wizard.Inicializar();
					// If the wizard is cancelled, Main returns and the application exits without
					// asking for a login.
					if (wizard.MostrarDialogo() == DialogResult.OK)
					{
						Autenticacion autenticacion = new Autenticacion();
						autenticacion.Inicializar();
						if (autenticacion.MostrarDialogo() == DialogResult.OK)
						{
							Application.Run(new Principal(autenticacion.usuarioLogueado));
						}
					}
				}
				else
				{
					Autenticacion autenticacion = new Autenticacion();
					autenticacion.Inicializar();
					if (autenticacion.MostrarDialogo() == DialogResult.OK)
					{
						Application.Run(new Principal(autenticacion.usuarioLogueado));
					}
				}

			}

		}
	}
}
