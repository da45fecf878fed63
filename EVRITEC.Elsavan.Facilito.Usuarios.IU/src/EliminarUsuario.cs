/*
 * A Windows Forms dialog that deletes a local account and the folder mapped to it. On load, the
 * drop-down is filled with the keys of the dictionary that UsuariosCp returns. On delete, the
 * chosen key and the typed password are checked against the stored hash, and the user is asked to
 * confirm. Then the first Explorer window whose location contains the key is closed, that key's
 * folder is deleted, and the account record is removed. The dictionary filled at load time is read
 * again at delete time, so the Load event must run first.
 */
#region USING

using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#endregion USING

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    public class EliminarUsuario : Form
    {
        #region CAMPOS

        /// <summary>
        /// Set by Validar to the selected key, only after the password check succeeds.
        /// </summary>
        public String usuarioLogueado;
        /// <summary>
        /// Each key is shown in cmbNit and its value is the folder path deleted for that key; this
        /// stays null when no records exist, and the combo is then empty, so Validar fails before
        /// the dictionary is read.
        /// </summary>
        public Dictionary<string, string> contribuyentes;
        private UsuariosCp usuariosCp = new UsuariosCp();

        #endregion CAMPOS

        #region CONSTRUCTOR

        public EliminarUsuario()
        {
            InitializeComponent();
        }

        #endregion CONSTRUCTOR

        /// <summary>
        /// Returns true when the Directory flag is set in the attribute bits; File.GetAttributes
        /// throws if the path does not exist.
        /// </summary>
        private static bool IsDirectory(string path)
        {
            FileAttributes attributes = File.GetAttributes(path);

            bool result = false;
            if ((attributes & FileAttributes.Directory) == FileAttributes.Directory)
            {
                result = true;
            }

            return result;
        }

        #region METODOS

        private void ObtenerContribuyentes()
        {
            // Cleared first so that reloading does not add the keys twice.
            cmbNit.Items.Clear();

            if (usuariosCp.ExisteContribuyentes())
            {
                contribuyentes = usuariosCp.ListarContribuyentes();
                
                foreach (var item in contribuyentes)
                {
                    cmbNit.Items.Add(item.Key);
                }
            }
        }

        #endregion METODOS

        #region EVENTOS

        private void BtnEliminar_Click(object sender, System.EventArgs e)
        {
            if (this.Validar())
            {
                DialogResult dialog = DevExpress.XtraEditors.XtraMessageBox.Show(this, "Se eliminaran todos los formularios. ¿Desea continuar?" +
                    "", "Facilito", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dialog == DialogResult.Yes)
                {
                    // The keys come from this same dictionary, so a match is expected; with no
                    // match FirstOrDefault gives a default pair whose Value is null.
                    string path = contribuyentes.FirstOrDefault(x => x.Key == cmbNit.Text).Value;

                    //Cerrando todas las ventanas del explorador que estan obteniedo datos de la carpeta
                    SHDocVw.ShellWindows shellWindows = new SHDocVw.ShellWindows();
                    foreach (SHDocVw.InternetExplorer ie in shellWindows)
                    {
                        string filename = Path.GetFileNameWithoutExtension(ie.FullName).ToLower();
                        // Contains is a substring test, so key "123" also matches a location
                        // containing "91234"; because of the break, at most one window is closed.
                        if (filename.Equals("explorer") && ie.LocationURL.Contains(cmbNit.Text))
                        {
                            ie.Quit();
                            break;
                        }
                        
                    }

                    // A missing folder only removes the account record. If the path is a file,
                    // nothing is deleted, yet the dialog still returns OK.
                    if (Directory.Exists(path) || !File.Exists(path))
                    {
                        // The recursive delete removes all files and subfolders; on an IO or
                        // access error the method returns before the record is removed and before
                        // DialogResult is set, so the dialog stays open.
                        if (Directory.Exists(path))
                        {
                            try
                            {
                                Directory.Delete(path, true);
                            }
                            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(this, "No se pudo eliminar la carpeta del usuario. Cierre los archivos abiertos e intente de nuevo.",
                                    "Facilito", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        this.usuariosCp.EliminarUsuarioAplicativo(cmbNit.Text);
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, "El usuario fue eliminado correctamente." +
                   "", "Facilito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // For a form shown with ShowDialog, setting DialogResult closes it.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private bool Validar()
        {
            this.errorProvider.Clear();            
            // With DropDownList style, Text is empty only when no item is selected.
            if (this.cmbNit.Text == string.Empty)
            {
                this.errorProvider.SetError(cmbNit, "Usted debe selecionar un usuario.");
                return false;
            }

            var usuario = usuariosCp.ObtenerUsuario(cmbNit.Text);
            
            // The typed password is compared against the stored ClaveFacilito hash through
            // VerificarHash, not as plain text.
            if (!this.usuariosCp.VerificarHash(this.txtPassword.Text, usuario.ClaveFacilito))
            {
                this.errorProvider.SetError(this.txtPassword, "Contraseña inválida.");
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Datos incorrectos", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing the box forces the password to be typed again on the next attempt.
                this.txtPassword.Text = string.Empty;
                return false;
            }

            this.usuarioLogueado = cmbNit.Text;
            usuarioLogueado = cmbNit.Text;
            return true;
        }

        private void EliminarUsuario_Load(object sender, System.EventArgs e)
        {
            ObtenerContribuyentes();
        }

        #endregion EVENTOS

        /// <summary>
        /// Closes without setting a DialogResult, so the caller gets the default result rather than
        /// OK.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region DISEÑADOR

        private Label label1;
        private Panel panelMensaje;
        private TextBox txtPassword;
        private Label lblPassword;
        private ComboBox cmbNit;
        private DevExpress.XtraEditors.SimpleButton btnEliminar;
        private DevExpress.XtraEditors.LabelControl lblNit;
        private GroupBox groupBox1;
        private ErrorProvider errorProvider;
        private Button btnCancelar;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtPassword is added to the form itself, not to groupBox1 like its label, so its
        /// Location is measured from the form's client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.panelMensaje = new Panel();
            this.btnCancelar = new Button();
            this.txtPassword = new TextBox();
            this.lblPassword = new Label();
            this.cmbNit = new ComboBox();
            this.btnEliminar = new DevExpress.XtraEditors.SimpleButton();
            this.lblNit = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new GroupBox();
            this.errorProvider = new ErrorProvider(this.components);
            this.panelMensaje.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(138, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Eliminar Usuario - FACILITO";
            // 
            // panelMensaje
            // 
            this.panelMensaje.BackColor = Color.FromArgb(0, 0, 64);
            this.panelMensaje.BorderStyle = BorderStyle.Fixed3D;
            this.panelMensaje.Controls.Add(this.btnCancelar);
            this.panelMensaje.Controls.Add(this.label1);
            this.panelMensaje.Dock = DockStyle.Bottom;
            this.panelMensaje.Location = new Point(0, 276);
            this.panelMensaje.Name = "panelMensaje";
            this.panelMensaje.Size = new Size(324, 36);
            this.panelMensaje.TabIndex = 23;
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = Color.Transparent;
            this.btnCancelar.Location = new Point(252, 4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(61, 23);
            this.btnCancelar.TabIndex = 10;
            this.btnCancelar.Text = "Cerrar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(138, 135);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(168, 20);
            this.txtPassword.TabIndex = 26;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = Color.Transparent;
            this.lblPassword.ForeColor = Color.Black;
            this.lblPassword.Location = new Point(55, 76);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(64, 13);
            this.lblPassword.TabIndex = 28;
            this.lblPassword.Text = "Contraseña:";
            // 
            // cmbNit
            // 
            this.cmbNit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNit.FormattingEnabled = true;
            this.cmbNit.Location = new Point(125, 33);
            this.cmbNit.Name = "cmbNit";
            this.cmbNit.Size = new Size(168, 21);
            this.cmbNit.TabIndex = 25;
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new Point(114, 176);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new Size(114, 23);
            this.btnEliminar.TabIndex = 27;
            this.btnEliminar.Text = "&ELIMINAR CUENTA";
            this.btnEliminar.Click += new EventHandler(this.BtnEliminar_Click);
            // 
            // lblNit
            // 
            this.lblNit.Appearance.ForeColor = Color.Black;
            this.lblNit.Location = new Point(6, 36);
            this.lblNit.Name = "lblNit";
            this.lblNit.Size = new Size(113, 13);
            this.lblNit.TabIndex = 24;
            this.lblNit.Text = "Número de Documento:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbNit);
            this.groupBox1.Controls.Add(this.lblPassword);
            this.groupBox1.Controls.Add(this.lblNit);
            this.groupBox1.Location = new Point(13, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(299, 151);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Seleccionar Cuenta";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // EliminarUsuario
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(324, 312);
            this.ControlBox = false;
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panelMensaje);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "EliminarUsuario";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Eliminar Usuario";
            this.Load += new EventHandler(this.EliminarUsuario_Load);
            this.panelMensaje.ResumeLayout(false);
            this.panelMensaje.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion DISEÑADOR
    }
}
