/*
 * Lets the logged-in user back up their forms to either the default folder or a chosen one.
 * Inicializar must run before the dialog is used, because it creates the UsuariosCp that Iniciar
 * calls and puts the default path, XpathBackups followed by the logged-in user, into the path box.
 * The radio group switches between that default and a folder picked in the folder browser. The
 * read-only path box holds whatever path CrearBackup is given, and Iniciar reports either success
 * with the current time or a hint about folder permissions.
 */
using System;
using System.Windows.Forms;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    public partial class BackupUsuario : Form, IAplicativos
    {
        private UsuariosCp usuariosCp;

        public BackupUsuario()
        {
            InitializeComponent();
        }

        #region Metodos IAplicativos

        public void Inicializar()
        {
            DialogResult = DialogResult.None;

            usuariosCp = new UsuariosCp();
            var rutaDefecto = VariablesGlobales.XpathBackups + VariablesGlobales.UsuarioLogueado;
            txtRutaAlterna.Text = rutaDefecto;
        }

        public void Inicializar(OpcionMenu opcion)
        {
        }

        public void Mostrar()
        {
            Show();
        }

        public DialogResult MostrarDialogo()
        {
            return ShowDialog();
        }

        public void Cerrar()
        {
            Close();
        }

        #endregion
        #region Eventos

        private void BtnCerrarClick(object sender, EventArgs e)
        {
            Cerrar();
        }

        private void BtnExplorarClick(object sender, EventArgs e)
        {
            AbrirExplorer();
        }

        private void RdgRutaSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 puts back the default path and disables Explorar; index 1 enables Explorar
            // and opens the browser at once.
            if(rdgRuta.SelectedIndex == 0)
            {
                var valor = VariablesGlobales.XpathBackups + VariablesGlobales.UsuarioLogueado;
                txtRutaAlterna.Text = valor;
                btnExplorar.Enabled = false;
            }
            else
            {
                btnExplorar.Enabled = true;
                AbrirExplorer();
            }
        }

        private void BackupUsuarioShown(object sender, EventArgs e)
        {
            txtResultado.Text = string.Empty;
            // Each time the form is shown it starts on the default option with the result box
            // empty.
            rdgRuta.SelectedIndex = 0;
        }

        private void BtnIniciarClick(object sender, EventArgs e)
        {
            pictureBoxTrabajando.Visible = true;
            // The boolean returned by CrearBackup picks the message; the busy image stays visible
            // until the call returns.
            if (usuariosCp.CrearBackup(txtRutaAlterna.Text))
            {
                txtResultado.Text = "Backup obtenido satisfactoriamente. \n Fecha de Creación: " + DateTime.Now;
            }
            else
            {
                txtResultado.Text = "Ocurrio un error durante la creación del backup. Verifique si tiene los permisos necesarios en la carpeta donde esta tratando de crear el backup.";
            }
            pictureBoxTrabajando.Visible = false;
        }

        private void AbrirExplorer()
        {
            // Cancelling the browser leaves the previous path in the box.
            if(folderBrowserDialog.ShowDialog() == DialogResult.OK)
                txtRutaAlterna.Text = folderBrowserDialog.SelectedPath;
        }
        #endregion
    }
}
