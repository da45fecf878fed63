/*
 * Deletes a taxpayer account chosen by its document number in a combo box. On click, Validar
 * checks that an account is selected and that the typed password matches the stored hash. If that
 * account is the one logged in (VariablesGlobales.UsuarioLogueado), deletion is refused while the
 * parent form has more than two MDI children; otherwise the user confirms, the account is deleted
 * and the application restarts. Any other account is deleted at once. The contribuyentes
 * dictionary shares state between the two steps: ObtenerContribuyentes fills it, and
 * eliminarUsuario reads each account's folder from it, so the list must be loaded before a
 * deletion.
 */
using System;
using System.Windows.Forms;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using DevExpress.XtraEditors;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU.UCUsuarios
{
    public partial class UCEliminarCuenta : UserControl
    {
        /// <summary>
        /// One instance serves every call to the account layer: listing, lookup, hash check and
        /// removal.
        /// </summary>
        UsuariosCp usuariosCp = new UsuariosCp();
        private string mensaje;
        /// <summary>
        /// Validar sets this to the selected document number on success. verificaAutoSeleccion
        /// reads the global value instead of this field.
        /// </summary>
        public string usuarioLogueado;
        /// <summary>
        /// Maps document number to folder path. It is reassigned only when ExisteContribuyentes is
        /// true, so otherwise it keeps its previous value.
        /// </summary>
        public Dictionary<string, string> contribuyentes; 
                
        public UCEliminarCuenta()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Método que dice si la ruta es un directorio.
        /// </summary>
        /// <param name="path">Directorio que se pasa como parámetro de entrada</param>
        /// <returns></returns>
        private static bool IsDirectory(string path)
        {
            // GetAttributes needs an existing path; eliminarUsuario calls this only after
            // Directory.Exists has returned true.
            FileAttributes attributes = File.GetAttributes(path);
            bool directory = false;
            if ((attributes & FileAttributes.Directory) != 0)
            {
                directory = true;
            }
            return directory;
        }
        /// <summary>
        /// Metodo para obtener los usuarios Contribuyentes
        /// </summary>
        public void ObtenerContribuyentes()
        {
            // Clearing first keeps repeated reloads after a deletion from duplicating entries.
            cmbNit.Items.Clear();
            if (usuariosCp.ExisteContribuyentes())
            {
                contribuyentes = usuariosCp.ListarContribuyentes();
                foreach (KeyValuePair<string, string> atrib in contribuyentes)
                {
                    // Only the keys are shown; the folder path stays in the dictionary for
                    // eliminarUsuario.
                    cmbNit.Items.Add(atrib.Key);
                }
            }
        }
        /// <summary>
        /// Método para limpiar los controles de este UserControl.
        /// </summary>
        public void Limpiar()
        {
            txtPassword.Text = string.Empty;
        }
        /// <summary>
        /// Funcion que valida los datos del usuario.
        /// </summary>
        /// <returns></returns>
        private bool Validar()
        {
            errorProvider1.Clear();
            // The combo is a DropDownList, so its text is empty only when nothing is selected.
            if (cmbNit.Text == string.Empty)
            {
                mensaje = "Usted debe selecionar un usuario.";
                errorProvider1.SetError(cmbNit, mensaje);
                XtraMessageBox.Show(this, "Ocurrió un error al intentar eliminar el usuario. \n(" + mensaje + ")",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbNit.Focus();
                return false;
            }
            Usuario nit = usuariosCp.ObtenerUsuario(cmbNit.Text);
            // The typed password is compared against the stored hash of the selected account, not
            // of the logged-in user.
            if (!usuariosCp.VerificarHash(txtPassword.Text, nit.ClaveFacilito))
            {
                mensaje = "Contraseña inválida.";
                errorProvider1.SetError(txtPassword, mensaje);
                XtraMessageBox.Show(this, "Datos incorrectos.\n(" + mensaje + ")", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing the field forces a full retype after a failed attempt.
                txtPassword.Text = string.Empty;
                txtPassword.Focus();
                return false;
            }
            usuarioLogueado = cmbNit.Text;

            usuarioLogueado = cmbNit.Text;
            return true;
        }

        #region Eventos

        private void EliminarUsuario_Load(object sender, EventArgs e)
        {
            ObtenerContribuyentes();
            Limpiar();
        }
        
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            
        }
        private void label2_Click(object sender, EventArgs e)
        {

        }
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (Validar())
            {
                // True means the user is deleting their own account, which needs the module check,
                // a confirmation and a restart.
                if (verificaAutoSeleccion())
                {
                    // RevisarModulos returns true when modules are open and has already shown the
                    // warning, so only the password is cleared here.
                    if (RevisarModulos())
                    {
                        Limpiar();
                    }
                    else
                    {
                        DialogResult result = XtraMessageBox.Show(this,
                        "Se eliminaran todos sus archivos. ¿Desea continuar?",
                        "Confirmación", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            eliminarUsuario();
                            // The application is restarted because the session's own account no
                            // longer exists.
                            cerrarPorEliminación();
                            ObtenerContribuyentes();
                            Limpiar();
                        }
                        else
                        {
                            ObtenerContribuyentes();
                            Limpiar();
                        }
                    }
                }
                else
                {
                    // Another user's account is removed without asking for confirmation, and the
                    // list is then reloaded.
                    eliminarUsuario();
                    ObtenerContribuyentes();
                    Limpiar();
                }
                
            }
        }
        #endregion
        /// <summary>
        /// Función que elimina el usuario seleccionado
        /// </summary>
        private void eliminarUsuario()
        {   
            //Cierre de explorador de archivos que está posicionado en el directorio a eliminar
            cerrarVentanas("Agente/" + cmbNit.Text);

            String directorio = String.Empty;
            try
            {
                // If the key is missing, FirstOrDefault yields a default pair whose Value is null,
                // and Directory.Exists(null) is false, so only the account is removed.
                directorio = contribuyentes.FirstOrDefault(x => x.Key == cmbNit.Text).Value;
                if (!System.IO.Directory.Exists(directorio))
                {
                    // Without a folder on disk there is nothing to delete besides the account.
                    usuariosCp.EliminarUsuarioAplicativo(cmbNit.Text);
                    XtraMessageBox.Show(this, "El usuario fue eliminado correctamente.",
                    "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (IsDirectory(directorio))
                {   
                    // The account is removed before the folder, so if the folder delete fails the
                    // account is already gone and only the error message is shown.
                    usuariosCp.EliminarUsuarioAplicativo(cmbNit.Text);

                    Process[] processes = Process.GetProcesses();
                    
                    // A recursive delete removes the folder and all of its contents. Files in use
                    // raise an IOException, which the fallback below handles.
                    System.IO.Directory.Delete(directorio,true);

                    XtraMessageBox.Show(this, "El usuario fue eliminado correctamente.",
                    "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.IO.IOException)
            {
                // This delete is non-recursive, so it removes the folder only if it is already
                // empty.
                if (System.IO.Directory.Exists(directorio))
                {
                    try
                    {
                        System.IO.Directory.Delete(directorio);
                        XtraMessageBox.Show(this, "El usuario fue eliminado correctamente.",
                        "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (System.IO.IOException)
                    {
                        XtraMessageBox.Show(this, "No se pudieron eliminar todos los archivos del usuario.\n(" + directorio + ")",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                
            }
        }
        /// <summary>
        /// Función que verifica que no haya módulos abiertos.
        /// </summary>
        /// <returns>True: Si hay módulos abiertos.
        /// False: No hay módulos abiertos.
        /// </returns>
        private bool RevisarModulos()
        {
            Form childForm = this.FindForm();
            Form parentForm = childForm.ParentForm;

            // With the two children counted as always present, a third means a module is open. For
            // example, 3 children gives a warning and true, while 2 gives false and leads to the
            // confirmation.
            int mdiChildCount = parentForm.MdiChildren.ToList().Count;
            if (mdiChildCount > 2)
            {
                XtraMessageBox.Show(this, "Usted tiene módulos abiertos, por favor cierrelos antes de eliminar la cuenta.",
                                    "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Funcion que revisa el usuario seleccionado y el que está logueado
        /// </summary>
        /// <returns></returns>
        private Boolean verificaAutoSeleccion()
        {   
            string usuarioSeleccionado = cmbNit.Text;
            // This local hides the public field of the same name and holds the session-wide login.
            string usuarioLogueado = VariablesGlobales.UsuarioLogueado;

            if (usuarioLogueado == usuarioSeleccionado)
            {
                
                return true;    
            }

            return false;
        }
        /// <summary>
        /// Función que reinicia la aplicación.
        /// </summary>
        private void cerrarPorEliminación()
        {
            System.Windows.Forms.Application.Restart();
        }
        /// <summary>
        /// Función para cerrar todas las ventanas de explorador de archivo que se hayan quedado evritec cerrar.
        /// </summary>
        /// <param name="ventanas">Dirección de la ventana que se quiere cerrar.</param>
        void cerrarVentanas(string ventanas)
        {
           // Creates the shell's window collection through COM, casting it to ShellWindows, so
           // that open browser and file windows can be listed.
           SHDocVw.ShellWindows allWin = (SHDocVw.ShellWindows)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("9BA05972-F6A8-11CF-A442-00A0C90A8F39"))); ;

            foreach (SHDocVw.InternetExplorer win in allWin)
            {
                // FullName is the hosting executable's path; keeping only "explorer" leaves out
                // browser windows from the same collection.
                string filename = Path.GetFileNameWithoutExtension(win.FullName).ToLower();
                
                if (filename.Equals("explorer"))
                {
                    // LocationURL is a file URL with forward slashes, which is why the caller
                    // passes "Agente/" plus the number. As a substring test, "Agente/12" also
                    // matches a window on "Agente/123".
                    if (win.LocationURL.Contains(ventanas))
                    {
                        win.Quit();
                    }
                }

            }
        }
    }
}
