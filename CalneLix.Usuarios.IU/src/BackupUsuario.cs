using DevExpress.XtraEditors;
using CalneLix.ControlAgente.CP;
using CalneLix.ControlAgente.EN;
using CalneLix.Usuarios.CP;
using System;
using System.Windows.Forms;

namespace CalneLix.Usuarios.IU
{
    public partial class BackupUsuario : XtraForm, IAplicativos
    {
        /// <summary>
        /// Created only in Inicializar, and BtnIniciarClick uses it, so Inicializar must run before
        /// the form is shown.
        /// </summary>
        UsuariosCp usuariosCp;

        /// <summary>
        /// Método de la inteface para inicializar valores
        /// </summary>
        public void Inicializar()
        {
            DialogResult = DialogResult.None;
            usuariosCp = new UsuariosCp();
            // The user name is appended with no separator, so this names a subfolder only if
            // XpathBackups ends with one.
            string rutaAlterna = VariablesGlobales.XpathBackups + VariablesGlobales.UsuarioLogueado;
            txtRutaAlterna.Text = rutaAlterna;
        }

        /// <summary>
        /// Método de la inteface para inicilizar parametros
        /// </summary>
        /// <param name="opcion">Objeto de la opcion cargada</param>
        public void Inicializar(OpcionMenu opcion)
        {
            
        }

        public BackupUsuario()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Método de la interfaz para mostrar el formulario
        /// </summary>
        public void Mostrar()
        {
            Show();
        }

        /// <summary>
        /// Método de la inteface para mostrar tipo Dialogo
        /// </summary>
        /// <returns></returns>
        public DialogResult MostrarDialogo()
        {
            return ShowDialog();
        }

        /// <summary>
        /// Método de la inteface para cerrar el formulario
        /// </summary>
        public void Cerrar()
        {
            Close();
        }

        private void BtnCerrarClick(object sender, EventArgs e)
        {
            Cerrar();
        }

        private void BtnExplorarClick(object sender, EventArgs e)
        {
            AbrirExplorer();
        }

        /// <summary>
        /// Método que variar la ruta de la carpeta
        /// </summary>
        /// <param name="sender">Objeto origen del evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void RdgRutaSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 puts back the default path and locks browsing. Index 1 opens the folder
            // dialog at once. If that dialog is cancelled, the previous path stays.
            if (rdgRuta.SelectedIndex == 0)
            {
                string rutaAlterna = VariablesGlobales.XpathBackups + VariablesGlobales.UsuarioLogueado;
                txtRutaAlterna.Text = rutaAlterna;
                btnExplorar.Enabled = false;
            }
            else
            {
                btnExplorar.Enabled = true;
                AbrirExplorer();
            }
        }

        /// <summary>
        /// Evento subscrito al evento Shown del formulario
        /// </summary>
        /// <param name="sender">Objeto que origina el evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void BackupUsuarioShown(object sender, EventArgs e)
        {
            // Every showing starts from the default option, whatever was chosen last time.
            rdgRuta.SelectedIndex = 0;
        }

        private void BtnIniciarClick(object sender, EventArgs e)
        {
            // The text box is read-only, so the path is either the default or one picked in the
            // dialog. On failure the form stays open so another folder can be chosen.
            if (usuariosCp.CrearBackup(txtRutaAlterna.Text))
            {
                XtraMessageBox.Show(this, "Backup obtenido satisfactoriamente. \n Fecha de Creación: " + DateTime.Now, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                
            }
            else
            {
                XtraMessageBox.Show(this, "Ocurrio un error durante la creación del backup. Verifique si tiene los permisos necesarios en la carpeta donde esta tratando de crear el backup.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Método que muestra el explorador de carpetas
        /// </summary>
        private void AbrirExplorer()
        {
            // Cancel leaves the current path unchanged.
            if (folderBrowserDialog.ShowDialog()==DialogResult.OK)
            {
                txtRutaAlterna.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
