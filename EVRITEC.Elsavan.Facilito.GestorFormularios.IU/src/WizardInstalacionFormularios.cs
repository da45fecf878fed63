using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.Facilito.GestorFormularios.CP;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;


namespace EVRITEC.Elsavan.Facilito.GestorFormularios.IU
{
    /// <summary>
    /// Permite la Instalación de Formularios, utilizando un asistente de DevExpress.
    /// </summary>
    public partial class WizardInstalacionFormularios : DevExpress.XtraEditors.XtraForm,IAplicativos
    {
        #region Atributos

        /// <summary>
        /// Filled by Alfanumerico and cleared at the start of each authentication validation.
        /// </summary>
        private List<string> errores = new List<string>();
        private bool conexion;
        private GestorFormulariosCP gestorFormularios;
        /// <summary>
        /// Ids of grid rows ticked for install. Cleared after each online install attempt that does
        /// not fail.
        /// </summary>
        private List<int> formulariosAInstalar;
        /// <summary>
        /// Ids of installed rows ticked for update. The grid handler keeps this list at no more
        /// than one id.
        /// </summary>
        private List<int> formulariosAActualizar;
        private UsuariosCp usuariosCp;
        private Contribuyente datosUsuario;
        /// <summary>
        /// Stays null until the authentication page is validated, and the page-changing handler
        /// uses that null to route Back.
        /// </summary>
        private string usuario;
        private string clave;

        #endregion

        #region Constructores y destructores
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public WizardInstalacionFormularios()
        {
            InitializeComponent();
        }

        #endregion

        #region IAplicativos Members
        /// <summary>
        /// Inicializa el formulario.
        /// </summary>
        public void Inicializar()
        {
            // Inicializar must run before the form is shown, because gestorFormularios and both
            // selection lists are created only here.
            DialogResult = DialogResult.None;
            gestorFormularios = new GestorFormulariosCP();
            formulariosAInstalar = new List<int>();
            formulariosAActualizar = new List<int>();
            Size = new Size(800, 520);
        }

        /// <summary>
        /// Inicializa el formulario
        /// </summary>
        /// <param name="opcion">Opción de menú.</param>
        public void Inicializar(OpcionMenu opcion)
        {
        }

        /// <summary>
        /// Muestra el formulario
        /// </summary>
        public void Mostrar()
        {
            usuariosCp = new UsuariosCp();
            // datosUsuario is null when the logged-in user is not a Contribuyente, and that choice
            // later selects the "DEPENDIENTE" list.
            datosUsuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado) as Contribuyente;
            Show();
        }

        /// <summary>
        /// Muestra el formulario como cuadro de diálogo.
        /// </summary>
        /// <returns>
        /// Valores del DialogResult.
        /// </returns>
        public DialogResult MostrarDialogo()
        {
            usuariosCp = new UsuariosCp();
            datosUsuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado) as Contribuyente;
            return ShowDialog();
        }

        /// <summary>
        /// Cierra el formulario
        /// </summary>
        public void Cerrar()
        {
            Close();
        }

        #endregion

        #region Métodos

        private static bool VerificarArhivo(string file)
        {
            string nombreArchivo = System.IO.Path.GetFileName(file);

            // Both checks are case-sensitive ordinal comparisons. "Form_x.ZIP" and "form_x.zip"
            // are rejected.
            if (System.IO.Path.GetExtension(file) == ".zip")
                if (nombreArchivo.StartsWith("Form_", StringComparison.Ordinal))
                    return true;
                else
                    return false;
            else
                return false;
        }

        private void VerificarInstalarFormularios(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
        }
        #endregion

        #region Eventos
        #region Eventos Wizard

        /// <summary>
        /// Evento que sirve para cancelar el asistente desde cualquier parte del mismo asistente.
        /// </summary>
        /// <param name="sender">Objeto que envía el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void WizardControlInstalacionFormulariosCancelClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Cerrar();
        }

        /// <summary>
        /// Evento que controla las acciones a realizar por el evento clic del botón finalizar
        /// en el último panel del asistente.
        /// </summary>
        /// <param name="sender">Objeto que envía el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void WizardControlInstalacionFormulariosFinishClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Cerrar();
        }

        /// <summary>
        /// Este evento se activa antes del cambio de Panel del Asistente.
        /// </summary>
        /// <param name="sender">Objeto que envía el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void WizardControlInstalacionFormulariosSelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            //Desde la página de bienvenida se selecciona la instalación con o evritec conexión
            if (e.PrevPage == welcomeWizardPage && e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                // The connection is checked again on every forward move from the welcome page. The
                // result is kept in conexion so that going back from the completion page returns
                // to the matching install page.
                conexion = gestorFormularios.VerificarConexion();

                if (conexion)
                {
                    // Every page change resets the window to 800x520.
                    Size = new Size(800, 520);
                    // A taxpayer signs in on the authentication page first; a dependent goes
                    // straight to the online page.
                    e.Page = datosUsuario != null ? wizardPageAutenticacion : wizardPageInstalacionOnLine;
                    // Next stays disabled until BtnInstalarOnLineClick enables it.
                    wizardPageInstalacionOnLine.AllowNext = false;
                }
                else
                {
                    e.Page = wizardPageInstalacionOffLine;
                    Size = new Size(800, 520);
                    // Next stays disabled until BtnAbrirClick has installed a module.
                    wizardPageInstalacionOffLine.AllowNext = false;
                }
            }

            //Después de la autenticación se pasa a la instalación con conexión.
            if (e.PrevPage == wizardPageAutenticacion && e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                e.Page = wizardPageInstalacionOnLine;
                Size = new Size(800, 520);
                wizardPageInstalacionOnLine.AllowNext = false;
            }

            //Al volver desde la página final se regresa a la página de instalación que corresponde a la conexión.
            if (e.PrevPage == completionWizardPage && e.Direction == DevExpress.XtraWizard.Direction.Backward)
            {
                if (conexion)
                {
                    e.Page = wizardPageInstalacionOnLine;
                    Size = new Size(800, 520);
                    wizardPageInstalacionOnLine.AllowNext = false;
                }
                else
                {
                    e.Page = wizardPageInstalacionOffLine;
                    Size = new Size(800, 520);
                    wizardPageInstalacionOffLine.AllowNext = false;
                }
            }

            //Si se tratan de instalar formularios por conexión se activa la siguiente pagina
            if (e.PrevPage == wizardPageInstalacionOnLine && e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                e.Page = completionWizardPage;
                Size = new Size(800, 520);
                // Back is disabled on the completion page once an install page has been left.
                completionWizardPage.AllowBack = false;
            }

            //Si se tratan de instalar formularios evritec conexión se activa la siguiente pagina
            if (e.PrevPage == wizardPageInstalacionOffLine && e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                e.Page = completionWizardPage;
                Size = new Size(800, 520);
                completionWizardPage.AllowBack = false;
            }

            //Al volver desde la instalación evritec conexión se reinicia el proceso del asistente
            if (e.PrevPage == wizardPageInstalacionOffLine && e.Direction == DevExpress.XtraWizard.Direction.Backward)
            {
                e.Page = welcomeWizardPage;
                Size = new Size(800, 520);
            }

            // usuario stays null until the authentication page has been validated once. After that
            // it is at least an empty string, so going back from the online page returns to
            // authentication instead of welcome.
            if (e.PrevPage == wizardPageInstalacionOnLine && e.Direction == DevExpress.XtraWizard.Direction.Backward)
            {
                if (usuario != null)
                {
                    e.Page = wizardPageAutenticacion;
                    Size = new Size(800, 520);
                }
                else
                {
                    e.Page = welcomeWizardPage;
                    Size = new Size(800, 520);
                }
            }


        }

        /// <summary>
        /// Este evento despliega los formularios a descargar según el tipo de usuario.
        /// </summary>
        /// <param name="sender">Objeto que envía el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void WizardControlInstalacionFormulariosSelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            // Which list is loaded depends on whether the logged-in user was read as a
            // Contribuyente in Mostrar or MostrarDialogo. If it was not, the list for
            // "DEPENDIENTE" is loaded. This happens when arriving at the online page from welcome
            // or from authentication.
            if ((e.PrevPage == welcomeWizardPage || e.PrevPage == wizardPageAutenticacion) && e.Direction == DevExpress.XtraWizard.Direction.Forward && e.Page == wizardPageInstalacionOnLine && datosUsuario != null)
            {
                DesplegarFormulariosADescargar("INDEPENDIENTE");
            }
            if (e.PrevPage == welcomeWizardPage && e.Direction == DevExpress.XtraWizard.Direction.Forward && e.Page == wizardPageInstalacionOnLine && datosUsuario == null)
            {
                DesplegarFormulariosADescargar("DEPENDIENTE");
            }
        }

        private void WizardPageAutenticacionPageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            // Credentials are cleared on every validation, including Back, so stale values never
            // reach the downloads. A failed sign-in leaves them empty.
            usuario = string.Empty;
            clave = string.Empty;
            errores.Clear();

            if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                Alfanumerico(txtUsuario.Text, "Usuario", true, 30);
                Alfanumerico(txtPassword.Text, "Contraseña", true, 30);

                // Only the first message collected by Alfanumerico is shown.
                e.Valid = errores.Count > 0 ? false : true;

                if (!e.Valid)
                    e.ErrorText = Enumerable.First<string>(errores);
                else
                {
                    AutenticarResponse respuesta = gestorFormularios.InvocarServicioAutenticacion(txtUsuario.Text, txtPassword.Text, VariablesGlobales.UsuarioLogueado);
                    if (respuesta.Success)
                    { 
                        // The credentials used for downloads come from the service response, not
                        // from the text boxes.
                        usuario = respuesta.Usuario;
                        clave = respuesta.Clave;
                    }
                    else
                    {
                        e.Valid = false;
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, "Hubo un problema al obtener la lista de formularios. Verifique sus datos e intentelo nuevamente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Este evento permite buscar un formulario en la maquina cliente, para ser instalado.
        /// </summary>
        /// <param name="sender">Objeto que envía el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void BtnAbrirClick(object sender, EventArgs e)
        {
            bool esActualizacion = false;

            openFileDialog.Filter = "Text Files (.zip)|*.zip";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtFormulario.Text = openFileDialog.FileName;

                if (VerificarArhivo(openFileDialog.FileName))
                {
                    //Intenta detectar si el formulario ya existe por algun casual interno
                    foreach (Plantilla item in VariablesGlobales.FormulariosInstalados)
                    {
                        // Builds the package name an installed template would have. SiglaImpuesto
                        // "ABC", Formulario 200 and VersionInterna 1 give "Form_ABC200_1"; with
                        // Formulario 0 the number is left out, giving "Form_ABC_1". A match with
                        // the chosen file name (without ".zip") sends the file down the update
                        // path instead of the install path.
                        string formularioEnCli = "Form_" + item.SiglaImpuesto + (item.Formulario == 0 ? string.Empty : item.Formulario.ToString()) + "_" + item.VersionInterna;
                        if (formularioEnCli == System.IO.Path.GetFileNameWithoutExtension(txtFormulario.Text))
                        {
                            esActualizacion = true;
                            break;
                        }
                    }

                    //Se copia la plantilla zip a la ruta donde el agente busca plantillas
                    bool copiado = true;
                    try
                    {
                        System.IO.File.Copy(openFileDialog.FileName, VariablesGlobales.XpathPlantillas + System.IO.Path.GetFileName(openFileDialog.FileName), true);
                    }
                    catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException)
                    {
                        copiado = false;
                    }

                    if (!copiado || !System.IO.File.Exists(VariablesGlobales.XpathPlantillas + System.IO.Path.GetFileName(openFileDialog.FileName)))
                    {
                        string mensajeFallaCopiado = "No se pudo copiar el archivo zip a la ruta especificada.";
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, mensajeFallaCopiado, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (!esActualizacion)
                    {
                        //Si se detecta un cambio de versión interna, se le informa al usuario que no se puede actualizar por esta vía.
                        if (openFileDialog.SafeFileName.Substring(openFileDialog.SafeFileName.Length - 5, 1) == VariablesGlobales.VersionInterna)
                        {
                            string mensaje = string.Empty;

                            if (gestorFormularios.InstalarFormulario(VariablesGlobales.XpathPlantillas + System.IO.Path.GetFileName(openFileDialog.FileName), out mensaje))
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(this, "El módulo se cargó correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                wizardPageInstalacionOffLine.AllowNext = true;
                                // After a successful offline install, Back is disabled and Abrir
                                // is switched off, so only one package can be installed per run of
                                // the wizard.
                                wizardPageInstalacionOffLine.AllowBack = false;
                                btnAbrir.Enabled = false;
                            }
                            else
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(this, mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (openFileDialog.SafeFileName.Substring(openFileDialog.SafeFileName.Length - 5, 1) != VariablesGlobales.VersionInterna)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(this, "La versión que está intentando instalar del módulo " + openFileDialog.SafeFileName + "\nno es compatible con la versión del aplicativo Agentes.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        if (DevExpress.XtraEditors.XtraMessageBox.Show(this, "Para completar la actualización del módulo seleccionado, se reiniciara el aplicativo. ¿Está seguro de continuar?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string mensaje = string.Empty;
                            // The update is given the file as the user picked it, not the copy
                            // made in XpathPlantillas.
                            gestorFormularios.ActualizarFormulario(openFileDialog.FileName, out mensaje);
                        }
                    }
                    VerificarActualizacionSoftware();
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, "El archivo seleccionado no es un módulo valido", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Verifica si han habido cambios en la estructura del Agentes, solicita que se realice la actualización
        /// si es necesario, copia el ejecutable para la autoactualización, y reinicia el aplicativo.
        /// </summary>
        private void VerificarActualizacionSoftware()
        {
            // Any folder named "Agente" at any depth under XpathPlantillas counts as an agent
            // update. This runs after both the offline and online paths, even when the user
            // declined the module update.
            string[] directorio = System.IO.Directory.GetDirectories(VariablesGlobales.XpathPlantillas, "Agente", System.IO.SearchOption.AllDirectories);

            for (int i = 0; i < directorio.Length; i++)
            {
                string carpetaArchivos = directorio[i];

                if (DevExpress.XtraEditors.XtraMessageBox.Show(this, "Se detecto cambios del aplicativo Agentes, se reiniciara el aplicativo para la realizar la actualización", "Actualización", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    string mensaje = Application.ExecutablePath + "|" + carpetaArchivos + "|" + Application.StartupPath;
                    // The line "ExecutablePath|Agente folder|StartupPath" is appended to
                    // parametros.txt in the startup folder. It must be written before the updater
                    // starts.
                    System.IO.StreamWriter escritor = new System.IO.StreamWriter(Application.StartupPath + "\\parametros.txt", true);
                    escritor.Write(mensaje);
                    escritor.Close();


                    // Application.Exit returns to this method, so the next line still starts
                    // ActualizarSoftware.exe and the loop keeps going for any further "Agente"
                    // folder. Under Mono, Exit ends only this modal wizard's loop: the main window
                    // ends the process when the wizard returns.
                    Application.Exit();
                    System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "ActualizarSoftware.exe"));
                }
            }
        }

        /// <summary>
        /// Este evento descarga e instala los módulos seleccionados, o descarga sus actualizaciones,
        /// y vuelve a cargar la lista de módulos disponibles.
        /// </summary>
        /// <param name="sender">Objeto que envía el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void BtnInstalarOnLineClick(object sender, EventArgs e)
        {
            if (formulariosAInstalar.Count > 0 || formulariosAActualizar.Count > 0)
            {
                string mensaje = string.Empty;

                if (DevExpress.XtraEditors.XtraMessageBox.Show(this, "Señor usuario dependiendo de la cantidad de productos seleccionados, esta tarea puede demorar varios minutos. ¿DESEA CONTINUAR?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    pictureBoxActualizando.Visible = true;
                    // The download below runs inside this click handler, so Refresh paints the
                    // busy image before the window stops repainting.
                    this.Refresh();
                    //Instalación de formularios
                    if (formulariosAInstalar.Count > 0)
                    {
                        if (gestorFormularios.DescargarFormularios(formulariosAInstalar, usuario, clave, out mensaje))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(this, "Los módulos fueron instalados correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            wizardPageInstalacionOnLine.AllowNext = true;
                            wizardPageInstalacionOnLine.AllowBack = false;
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(this, "Hubo un error al instalar los formularios: " + mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            wizardPageInstalacionOnLine.AllowNext = true;
                            pictureBoxActualizando.Visible = false;
                            // Returning here skips the update step, the clearing of both selection
                            // lists and the grid reload. The user's selections and the grid stay
                            // as they were.
                            return;
                        }
                    }

                    //Instalación de actualizaciones
                    if (formulariosAActualizar.Count > 0)
                    {
                        if (DevExpress.XtraEditors.XtraMessageBox.Show(this, "Para completar la actualización de los módulos seleccionados, se reiniciara el aplicativo. ¿Está seguro de continuar?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            gestorFormularios.DescargarFormulariosActualizacion(formulariosAActualizar, usuario, clave);

                        }
                    }
                    pictureBoxActualizando.Visible = false;
                    VerificarActualizacionSoftware();
                }
            }
            else
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Seleccione un módulo para descargar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            formulariosAInstalar.Clear();
            formulariosAActualizar.Clear();
            AutenticarResponse respuesta = gestorFormularios.InvocarServicioAutenticacion(txtUsuario.Text, txtPassword.Text, VariablesGlobales.UsuarioLogueado);
            OperacionesUsuario operacionesUsuario = new OperacionesUsuario();
            Contribuyente contribuyenteInde = operacionesUsuario.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Contribuyente;
            Dependiente contribuyenteDepe = operacionesUsuario.ObtenerContribuyente(VariablesGlobales.UsuarioLogueado) as Dependiente;

            // The grid is reloaded only when the fresh lookup gives a Contribuyente described
            // exactly as "INDEPENDIENTE" or a Dependiente described exactly as "DEPENDIENTE". In
            // any other case it rebinds to whatever dtPlantillas already holds.
            if (contribuyenteInde != null)
            {
                if (contribuyenteInde.DescripcionContribuyente == "INDEPENDIENTE")
                {
                    gestorFormularios.RecuperarFormulariosADescargar("INDEPENDIENTE");
                }
            }
            else if (contribuyenteDepe != null)
            {
                if (contribuyenteDepe.DescripcionContribuyente == "DEPENDIENTE")
                {
                    gestorFormularios.RecuperarFormulariosADescargar("DEPENDIENTE");
                }
            }
            gridControlFormularios.DataSource = gestorFormularios.dtPlantillas;
            gridControlFormularios.Refresh();
        }
        #endregion

        private void GridViewObligacionesCustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "gridColumnPeriodo")
            {
                // Period values are months, so 1, 3 and 12 show as MENSUAL, TRIMESTRAL and ANUAL.
                // Any other value is shown as it is.
                switch (e.Value.ToString())
                {
                    case "1":
                        e.DisplayText = "MENSUAL";
                        break;
                    case "3":
                        e.DisplayText = "TRIMESTRAL";
                        break;
                    case "12":
                        e.DisplayText = "ANUAL";
                        break;
                }
            }
        }

        /// <summary>
        /// Evento que selecciona la casilla instalar de los formularios del grid para su instalación.
        /// </summary>
        /// <param name="sender">Objeto que envía el evento.</param>
        /// <param name="e">Parámetros del evento.</param>
        private void GridViewFormulariosRowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // The Instalar column has AllowEdit false, so its check box is toggled here by hand.
            // The id is kept in the matching list at the same time.
            if (e.Column.Name == "gridColumnInstalar")
            {
                GridView view = sender as GridView;
                string valorInstalado = view.GetRowCellValue(e.RowHandle, view.Columns["Instalado"]).ToString();

                bool valInstalado;
                bool valInstalar;
                // An empty or non-boolean cell leaves valInstalado false, so that row is handled
                // as a new install.
                bool.TryParse(valorInstalado, out valInstalado);
                int valIdInstalar;

                if (valInstalado)
                {
                    bool.TryParse(view.GetRowCellValue(e.RowHandle, view.Columns["Instalar"]).ToString(), out valInstalar);
                    // Convert.ToInt32 throws if Identificador is not a whole number.
                    valIdInstalar = Convert.ToInt32(view.GetRowCellValue(e.RowHandle, view.Columns["Identificador"]).ToString());

                    if (!valInstalar)
                    {
                        view.SetRowCellValue(view.FocusedRowHandle, view.FocusedColumn, true);

                        // Installed rows go to the update list, and only one update is accepted at
                        // a time. The check box is cleared again when a second update is
                        // attempted.
                        if (formulariosAActualizar.Count == 0)
                        {
                            formulariosAActualizar.Add(valIdInstalar);
                            DevExpress.XtraEditors.XtraMessageBox.Show(this, "Actualización de Formulario", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(this, "Solo puede actualizar un módulo a la vez.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            view.SetRowCellValue(view.FocusedRowHandle, view.FocusedColumn, false);
                        }
                    }
                    else
                    {
                        view.SetRowCellValue(view.FocusedRowHandle, view.FocusedColumn, false);
                        formulariosAActualizar.Remove(valIdInstalar);
                    }
                }
                else
                {
                    bool.TryParse(view.GetRowCellValue(e.RowHandle, view.Columns["Instalar"]).ToString(), out valInstalar);
                    valIdInstalar = Convert.ToInt32(view.GetRowCellValue(e.RowHandle, view.Columns["Identificador"]).ToString());

                    // Rows not yet installed can be selected for install in any number.
                    if (!valInstalar)
                    {
                        view.SetRowCellValue(view.FocusedRowHandle, view.FocusedColumn, true);
                        formulariosAInstalar.Add(valIdInstalar);
                    }
                    else
                    {
                        view.SetRowCellValue(view.FocusedRowHandle, view.FocusedColumn, false);
                        formulariosAInstalar.Remove(valIdInstalar);
                    }
                }
            }
        }

        /// <summary>
        /// Recupera los formularios a descargar y los despliega en el grid.
        /// </summary>
        /// <param name="tipoUsuario">Tipo de usuario.</param>
        private void DesplegarFormulariosADescargar(string tipoUsuario)
        {
            gestorFormularios.RecuperarFormulariosADescargar(tipoUsuario);
            gridControlFormularios.DataSource = gestorFormularios.dtPlantillas;
            gridControlFormularios.Refresh();
        }

        /// <summary>
        /// Verifica si un valor es alfanumerico.
        /// </summary>
        /// <param name="valor">Valor a verificar.</param>
        /// <param name="campo">Campo.</param>
        /// <param name="requerido">Indica si el campo es requerido.</param>
        /// <param name="longitud">Longitud máxima</param>
        private void Alfanumerico(string valor, string campo, bool requerido, int longitud)
        {
            if (requerido)
            {
                // An empty required value adds one error and skips the length check.
                if (valor.Length <= 0)
                {
                    errores.Add("El campo " + campo + " es requerido.");
                    return;
                }

                // The password's length is never checked, but an empty password is still rejected.
                if (campo != "Contraseña")
                    if (valor.Length > longitud)
                        errores.Add("El campo " + campo + " no es válido, su longitud no debe ser mayor a " + longitud + " carácteres.");
            }

            if (!requerido)
            {
                if (valor.Length > longitud)
                    errores.Add("El campo " + campo + " no es válido, su longitud no debe ser mayor a " + longitud + " carácteres.");
            }
        }
        #endregion

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint of the offline background picture, so each redraw moves focus
            // back to the detail box and selects all of its text.
            txtDetalleOffLine.Focus();
            txtDetalleOffLine.SelectAll();
            txtDetalleOffLine.SelectionStart = 0;
            txtDetalleOffLine.SelectionLength = txtDetalleOffLine.Text.Length;
        }
    }
}
