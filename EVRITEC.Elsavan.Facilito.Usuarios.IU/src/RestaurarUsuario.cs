using DevExpress.XtraEditors;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using System;
using System.Windows.Forms;

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    public partial class RestaurarUsuario : XtraForm, IAplicativos
    {
        /// <summary>
        /// Created only in Inicializar and used by both the search and restore handlers, so
        /// Inicializar must run before the form is shown.
        /// </summary>
        UsuariosCp usuariosCp;

        /// <summary>
        /// Método de la inteface para inicializar valores
        /// </summary>
        public void Inicializar()
        {
            DialogResult = DialogResult.None;
            usuariosCp = new UsuariosCp();
        }

        /// <summary>
        /// Método de la inteface para inicilizar parametros
        /// </summary>
        /// <param name="opcion">Objeto de la opcion cargada</param>
        public void Inicializar(OpcionMenu opcion)
        {
            
        }

        /// <summary>
        /// Método de la interfaz para mostrar el formulario
        /// </summary>
        public void Mostrar()
        {
            Show();
        }

        /// <summary>
        /// Método de la interfaz para cerrar el formulario
        /// </summary>
        public void Cerrar()
        {
            
        }

        /// <summary>
        /// Método de la inteface para mostrar tipo Dialogo
        /// </summary>
        /// <returns></returns>
        public DialogResult MostrarDialogo()
        {
            return ShowDialog();
        }

        public RestaurarUsuario()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Evento que realiza la carga de archivo y valida
        /// </summary>
        /// <param name="sender">Objeto origen del evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void BtnBuscarClick(object sender, EventArgs e)
        {
            // The filter only narrows what is listed. The chosen file is still checked below.
            openFileDialog.Filter = "Text Files (.zip)|*.zip";
            openFileDialog.InitialDirectory = VariablesGlobales.XpathBackups + VariablesGlobales.UsuarioLogueado;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Only a file that passes this check reaches the text box and enables Restaurar. A
                // failed check leaves any earlier selection and button state as they were.
                bool r = usuariosCp.VerificarArchizoBackupZip(openFileDialog.FileName);
                if (r)
                {
                    txtRutaAlterna.Text = openFileDialog.FileName;
                    btnRestaurar.Enabled = true;
                }
                else
                {
                    XtraMessageBox.Show(this, "El archivo selecionado no es valido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// Transacción de restauración de respaldo Zip
        /// </summary>
        /// <param name="sender">Objeto origen del evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void BtnRestaurarClick(object sender, EventArgs e)
        {
            // Restore replaces the files in the user's directory, so it needs explicit consent.
            // Answering No leaves everything untouched.
            DialogResult d = XtraMessageBox.Show(this,"Esta restauración remplazará los posibles archivos que tenga actualmente en su directorio. Desea Continuar?", "Alerta", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (d == DialogResult.Yes)
            {
                string alerta = string.Empty;
                // On failure, alerta holds the reason that is appended to the message, and the
                // form stays open.
                if (usuariosCp.RestaurarBackup(txtRutaAlterna.Text, out alerta))
                {
                    XtraMessageBox.Show(this, "La restauración fue exitosa, puede continuar trabajando.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
                else
                {
                    XtraMessageBox.Show(this, "Hubo un problema en la restauración. " + alerta, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void RestaurarUsuarioShown(object sender, EventArgs e)
        {
            // Each showing needs a new, verified file before restore is possible.
            txtRutaAlterna.Text = string.Empty;
            btnRestaurar.Enabled = false;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
