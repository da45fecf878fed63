using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using DevExpress.XtraEditors;

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    /// <summary>
    /// Clase para visualizar el wizard de actualización de parámetros tributarios
    /// </summary>
    public partial class WizardActualizacionParametros : Form,IAplicativos
    {
        public WizardActualizacionParametros()
        {
            InitializeComponent();
        }

        public void Inicializar()
        {
            // This resets the result so a form that is shown again does not report the outcome of
            // its last run.
            DialogResult=DialogResult.None;
        }

        /// <summary>
        /// Método post requisito para la inicialización del formulario.
        /// </summary>
        /// <param name="opcion">opción de menú relacionada al formulario.</param>
        public void Inicializar(OpcionMenu opcion)
        {
        }
       
        /// <summary>
        /// Metodo que invoca la clase de operaciones de usuario para inicio de la atualización de parámetros tributarios
        /// </summary>
        public void Mostrar()
        {
            usuariosCp = new UsuariosCp();
            usuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado) as Contribuyente;
            // The list is cleared before the check, so afterwards it holds only the logged-in
            // Contribuyente, or nothing when the user is not one.
            OperacionesUsuario.ListaIndependientes.Clear();
            if (usuario != null)
            {
                OperacionesUsuario.ListaIndependientes.Add(usuario);
                Show();
            }
            else
            {
                XtraMessageBox.Show(this, "La actualización de parámetros no está habilitada para este usuario.", "Alerta", MessageBoxButtons.OK,
                                   MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Metodo que invoca la clase de operaciones de usuario para el inicio de la actualización de parámetros tributarios
        /// </summary>
        public DialogResult MostrarDialogo()
        {
            usuariosCp = new UsuariosCp();
            usuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado) as Contribuyente;
            // When the logged-in user is not a Contribuyente, the list is left empty and the
            // dialog is never shown.
            OperacionesUsuario.ListaIndependientes.Clear();
            if (usuario != null)
            {
                OperacionesUsuario.ListaIndependientes.Add(usuario);
            }
            if (usuario != null)
            {
                return ShowDialog();
            }
            else
            {
                XtraMessageBox.Show(this, "La actualización de parámetros no está habilitada para este usuario.", "Alerta", MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
                // None tells the caller that the wizard never opened, as opposed to OK or Cancel
                // from the wizard buttons.
                return DialogResult.None;
            }
        }

        public void Cerrar()
        {
            Close();//cerramos la pantalla de actualizacion de parámetros
        }

        /// <summary>
        /// Evento generado mediante el cual el usuario decide cancelar la actualización de parámetros
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Evento</param>
        void WizardControlActParametrosCancelClick(object sender, CancelEventArgs e)
        {
            // The caller of MostrarDialogo receives Cancel.
            DialogResult=DialogResult.Cancel;
            Close();//cerramos la pantalla de actualización de parámetros
        }

        /// <summary>
        /// Evento generado al confirmar que deseamos finalizar la actualización
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Evento</param>
        void WizardControlActParametrosFinishClick(object sender, CancelEventArgs e)
        {
            // Finish is reached only from the completion page, so OK means an update was loaded.
            DialogResult=DialogResult.OK;
            Close();//cerramos la pantalla de actualizacion de parámetros
        }

        /// <summary>
        /// Evento que se genera al cambiar de página
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Evento</param>
        void WizardControlActParametrosSelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Pages are added in the order welcome, offline, authentication, online, completion,
            // so without these redirects Next from the welcome page would always open the offline
            // page. The connection is checked again each time the user leaves the welcome page
            // going forward, so the route can change between attempts.
            if (e.PrevPage==welcomeWizardPage) //si se termino de presentar la página de bienvenida
                if (e.Direction == Direction.Forward) //verificamos la dirección del evento
                {
                    conexion = usuariosCp.VerificarConexion();
                    if (conexion)//si es que cuenta con conexión 
                    {
                        e.Page = wizardPageAutenticacion; //muestra la página de autenticación
                        wizardPageAutenticacion.AllowNext = true;
                    }
                    else //no cuenta con conexión
                    {
                        e.Page = wizardPageOffLine; //muestra la página de descarga manual
                    }
                }
            // An offline update skips authentication and the online page and goes straight to
            // completion.
            if(e.PrevPage==wizardPageOffLine) //si se tiene seleccionada la página de descarga manual
                if(e.Direction==Direction.Forward) //verificamos la dirección del evento
                {
                    e.Page = completionWizardPage; //mostramos la página de finalización
                }
            // Going back from authentication would otherwise land on the offline page, which comes
            // just before it in page order.
            if(e.PrevPage==wizardPageAutenticacion) //si se tiene seleccionada la página de autenticación
                if(e.Direction==Direction.Backward) //verificamos la dirección del evento
                {
                    e.Page = welcomeWizardPage; //mostramos la página de bienvenida
                }
        }

        void WizardControlActParametrosSelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            // The download runs only after the online page is already shown and the user came
            // forward from authentication. On failure the whole form closes rather than returning
            // to authentication.
            if(e.PrevPage==wizardPageAutenticacion) //si es que se termino de mostrar la página de autenticación
                if(e.Direction==Direction.Forward) //verifica la direccion del evento
                    if(e.Page==wizardPageOnLine) //valida si es la página de actualización automática
                    {
                        if (ActualizacionAutomatica()) //actualización automática
                        {
                            wizardPageOnLine.AllowNext = true;
                            // Blocking Back keeps the user from returning to authentication and
                            // moving forward again, which would run the download a second time.
                            wizardPageOnLine.AllowBack = false;
                        }
                        else
                        {
                           XtraMessageBox.Show(this, "Hubo un problema al realizar la actualización de parámetros, verifique sus datos y vuelva a intentarlo", "Alerta",
                                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Cerrar();
                        }
                    }
        }

        /// <summary>
        /// Evento que se genera cuando se valida la página de autenticación
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Evento</param>
        void WizardPageAutenticacionPageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            // Errors are cleared first so a failed earlier attempt does not block the next one.
            errores.Clear();
            if (e.Direction == Direction.Forward) //verifica la page
            {
                Alfanumerico(txtUsuario.Text,"Usuario",true,30);
                Alfanumerico(txtPassword.Text, "Contraseña", true, 30);
                // Only the first error is shown. For example, an empty user name with a
                // 31-character password reports only that Usuario is required.
                e.Valid = errores.Count > 0 ? false : true;
                if(!e.Valid)
                    e.ErrorText = errores.First();
            }
        }

        /// <summary>
        /// Descarga de archivo de actualización de forma automática
        /// </summary>
        /// <returns>Retorna un boolean</returns>
        private bool ActualizacionAutomatica()
        {
            pictureBoxActualizando.Visible = true;
            lblMensajeActualizacionExitosa.Visible = false;
            bool validacion = false;
            string mensaje = string.Empty;
            // If authentication fails, no service message is shown and the caller shows only its
            // generic error. If the download fails, the user sees the service message first and
            // then the generic one.
            AutenticarResponse response = usuariosCp.InvocarServicioAutenticacion(txtUsuario.Text, txtPassword.Text, VariablesGlobales.UsuarioLogueado);
            if(response.Success)
            {
                if (usuariosCp.InvocarServicioArchivoActualizacion(response.Usuario, response.Clave,VariablesGlobales.UsuarioLogueado,out mensaje))
                {
                    lblMensajeActualizacionExitosa.Visible = true;
                    validacion = true;
                }
                else
                {
                    XtraMessageBox.Show(this, mensaje, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    validacion = false;
                }
            }
            pictureBoxActualizando.Visible = false;
            return validacion;
        }

        /// <summary>
        /// Descarga de forma manual en caso de no contar con internet
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Evento</param>
        void BtnAbrirClick(object sender, System.EventArgs e)
        {
            openFileDialog.Filter = "Text Files (.zip)|*.zip";
            if(openFileDialog.ShowDialog()==DialogResult.OK)
            {
                txtArchivo.Text = openFileDialog.FileName;
                // The archive is checked against the logged-in user before anything is copied or
                // created.
                if(usuariosCp.VerificarArchivoActualización(openFileDialog.FileName,VariablesGlobales.UsuarioLogueado))//comprobamos que el archivo .zip sea el correcto
                {
                    //creamos los directorios para guardar las actualizaciones con carpetas por usuario
                    UtilitariosCP utilitariosCp = new UtilitariosCP();
                    string pFullPath = utilitariosCp.CrearDirectorio(VariablesGlobales.XpathUsuarios + "\\" + VariablesGlobales.UsuarioLogueado);
                    string pMensaje = string.Empty;
                    //si no tuvo imcovenientes al crear el archivo de actualización
                    if(utilitariosCp.CrearArchivoActualizacion(pFullPath, openFileDialog.FileName, VariablesGlobales.UsuarioLogueado)) 
                    {
                        // The load reads the copy made in the per-user folder, not the file the
                        // user picked. For example, Nit 1234567 reads <user
                        // folder>\1234567_ArchivoActualizacion.zip.
                        if(usuariosCp.CargarArchivoActualizacion(pFullPath+"\\"+usuario.Nit+"_ArchivoActualizacion.zip",usuario.Nit,out pMensaje))
                        {
                            actualizacionManualExitosa = true;
                            XtraMessageBox.Show(this, "El archivo se cargo correctamente", "Información", MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                            // Once loaded, Abrir, Back and Cancel are all disabled, so the archive
                            // cannot be loaded twice and the only way out is forward to
                            // completion.
                            btnAbrir.Enabled = false;
                            wizardPageOffLine.AllowNext = true;
                            wizardPageOffLine.AllowBack = false;
                            wizardPageOffLine.AllowCancel = false;
                        }
                        else
                            XtraMessageBox.Show(this, pMensaje, "Alerta", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                    }
                    else
                        XtraMessageBox.Show(this, "El archivo seleccionado no es el correcto", "Alerta", MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
                else
                    XtraMessageBox.Show(this, "El archivo seleccionado no es el correcto", "Alerta", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento generado cuando se termina de mostrar la página de descarga manual de actualización
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Evento</param>
        void WizardPageOffLinePageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if(e.Direction==Direction.Forward) //comprobamos la dirección
            {
                // This flag is set only by a successful load in BtnAbrirClick, so Next stays
                // blocked until an archive has been loaded.
                if (actualizacionManualExitosa)
                    e.Valid = true;
                else
                {
                    e.Valid = false;
                    e.ErrorText = "La actualizacíon manual no fue exitosa, por favor intentelo de nuevo.";
                }
            }
        }

        /// <summary>
        /// Método que permite validar si el texto es alfanumerico, además de verificar la longitd y que tenga dato
        /// </summary>
        /// <param name="valor">El dato a validar</param>
        /// <param name="campo">El campo a validar</param>
        /// <param name="requerido">El campo se constituye como si este es obligatorio</param>
        /// <param name="longitud">Longitud maxima del campo</param>
        private void Alfanumerico(string valor, string campo, bool requerido, int longitud)
        {
            // Only presence and length are checked, and only when the field is required. Anything
            // from 1 to longitud characters passes.
            if (requerido)
            {
                if ((valor.Length) <= 0)
                    errores.Add(("El campo " + campo + " es requerido."));
                else if (valor.Length > longitud)
                    errores.Add(("El campo " + campo + " no es valido, su longitud no debe ser mayor a " + longitud +
                                 " caracteres."));
            }
        }
    }
}
