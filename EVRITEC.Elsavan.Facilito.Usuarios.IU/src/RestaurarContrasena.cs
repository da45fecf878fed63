/*
 * Lets a registered taxpayer set a new application password. On load, the taxpayer IDs known to
 * UsuariosCp fill the NIT list. Clicking Restaurar validates the fields and checks the given user
 * and password through the authentication service. Only after that check succeeds is the local
 * user loaded by NIT, given the encrypted new password and saved. Success closes the dialog with
 * OK; any failed step clears the entered password and shows one warning.
 */
#region USING

using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#endregion USING

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    /// <summary>
    /// Dialog that sets a new application password for a registered taxpayer once the taxpayer's
    /// credentials are accepted by the tax administration's service.
    /// </summary>
    public class RestaurarContrasena : Form
    {
        #region CAMPOS

        /// <summary>
        /// Single instance used for listing, authenticating, loading, encrypting and saving
        /// taxpayers.
        /// </summary>
        private UsuariosCp usuariosCp = new UsuariosCp();

        #endregion CAMPOS

        #region CONSTRUCTOR

        public RestaurarContrasena()
        {
            InitializeComponent();
        }

        #endregion CONSTRUCTOR

        #region METODOS

        private void ObtenerContribuyentes()
        {
            // The list is cleared first, so loading again does not duplicate entries. If no
            // taxpayer exists it stays empty, and Validar then stops at the NIT check.
            cmbNit.Items.Clear();
            if (usuariosCp.ExisteContribuyentes())
            {
                foreach (var item in usuariosCp.ListarContribuyentes())
                {
                    cmbNit.Items.Add(item.Key);
                }
            }
        }

        private bool Validar()
        {
            this.errorProvider.Clear();
            // Checks run in order and stop at the first failure, so only one error icon is shown
            // at a time.
            if (this.cmbNit.Text == string.Empty)
            {
                this.errorProvider.SetError(cmbNit, "Usted debe selecionar un usuario.");
                return false;
            }
            // Emptiness is judged on trimmed text, but the untrimmed text is what gets sent to the
            // service.
            if (this.txtUsuario.Text.Trim() == string.Empty)
            {
                this.errorProvider.SetError(txtUsuario, "El campo Usuario es requerido.");
                return false;
            }
            if (this.txtClave.Text.Trim() == string.Empty)
            {
                this.errorProvider.SetError(txtClave, "El campo Contraseña es requerido.");
                return false;
            }
            // Same rule as ModificarPassword: 8 characters, one digit, one lowercase and one uppercase letter.
            Regex regex = new Regex("^.*(?=.{8,})(?=.*\\d)(?=.*[a-z])(?=.*[A-Z]).*$");
            // The lookaheads require 8 or more characters, a digit, a lowercase and an uppercase
            // letter. For example, "Abcdefg1" passes and "abcdefg1" fails for lack of an uppercase
            // letter.
            if (!regex.IsMatch(this.txtNuevoPassword.Text))
            {
                this.errorProvider.SetError(txtNuevoPassword, "Contraseña invalida. Agrege caracteres, numeros y mayusculas con una longitud de 8 caracteres.");
                return false;
            }
            // An exact, case-sensitive comparison of the two new-password fields.
            if (this.txtNuevoPassword.Text != this.txtRepiteNuevoPassword.Text)
            {
                this.errorProvider.SetError(txtRepiteNuevoPassword, "La nueva contraseña es diferente.");
                return false;
            }
            return true;
        }

        #endregion METODOS

        #region EVENTOS

        private void RestaurarContrasena_Load(object sender, EventArgs e)
        {
            ObtenerContribuyentes();
        }

        private void BtnRestaurar_Click(object sender, EventArgs e)
        {
            if (this.Validar())
            {
                // The taxpayer proves who he is with the credentials of the tax administration.
                AutenticarResponse respuesta = usuariosCp.InvocarServicioAutenticacion(txtUsuario.Text, txtClave.Text, cmbNit.Text);
                // When authentication fails, or the save below returns false, control falls
                // through to the warning.
                if (respuesta.Success)
                {
                    // The local record is looked up by the NIT chosen in the list, not by the
                    // service user name.
                    Usuario usuario = usuariosCp.ObtenerUsuario(cmbNit.Text);
                    // Only the encrypted form from EncriptarClave is stored in ClaveFacilito.
                    usuario.ClaveFacilito = usuariosCp.EncriptarClave(txtNuevoPassword.Text);
                    // Saving the record also stores the new hash of the application user.
                    if (usuariosCp.PersistirContribuyente(usuario))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, "La contraseña fue restaurada correctamente.", "Facilito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Setting DialogResult closes the form when it is shown modally and
                        // reports OK to the caller.
                        this.DialogResult = DialogResult.OK;
                        return;
                    }
                }
                // Only the current password is cleared, so the user can retype it without
                // refilling the other fields.
                this.txtClave.Text = string.Empty;
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "No se pudo restaurar la contraseña. Verifique sus credenciales e intentelo nuevamente.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion EVENTOS

        #region DISEÑADOR

        private Label lblNit;
        private ComboBox cmbNit;
        private GroupBox groupBoxCredenciales;
        private Label lblUsuario;
        private TextBox txtUsuario;
        private Label lblClave;
        private TextBox txtClave;
        private Label lblNueva;
        private TextBox txtNuevoPassword;
        private Label lblNuevaRepetida;
        private TextBox txtRepiteNuevoPassword;
        private DevExpress.XtraEditors.SimpleButton btnRestaurar;
        private Button btnCancelar;
        private ErrorProvider errorProvider;
        private IContainer components = null;

        /// <summary>
        /// components owns the ErrorProvider, so disposing it here releases that provider with the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cmbNit uses DropDownList, so its text can only come from the loaded items. AcceptButton
        /// makes Enter trigger BtnRestaurar_Click. The credential fields sit inside the group box,
        /// and their locations are relative to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblNit = new Label();
            this.cmbNit = new ComboBox();
            this.groupBoxCredenciales = new GroupBox();
            this.lblUsuario = new Label();
            this.txtUsuario = new TextBox();
            this.lblClave = new Label();
            this.txtClave = new TextBox();
            this.lblNueva = new Label();
            this.txtNuevoPassword = new TextBox();
            this.lblNuevaRepetida = new Label();
            this.txtRepiteNuevoPassword = new TextBox();
            this.btnRestaurar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            this.groupBoxCredenciales.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNit
            // 
            this.lblNit.AutoSize = true;
            this.lblNit.Location = new Point(20, 20);
            this.lblNit.Name = "lblNit";
            this.lblNit.Text = "NIT/CI:";
            // 
            // cmbNit
            // 
            this.cmbNit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNit.Location = new Point(170, 17);
            this.cmbNit.Name = "cmbNit";
            this.cmbNit.Size = new Size(168, 21);
            this.cmbNit.TabIndex = 0;
            // 
            // groupBoxCredenciales
            // 
            this.groupBoxCredenciales.Controls.Add(this.lblUsuario);
            this.groupBoxCredenciales.Controls.Add(this.txtUsuario);
            this.groupBoxCredenciales.Controls.Add(this.lblClave);
            this.groupBoxCredenciales.Controls.Add(this.txtClave);
            this.groupBoxCredenciales.Location = new Point(13, 50);
            this.groupBoxCredenciales.Name = "groupBoxCredenciales";
            this.groupBoxCredenciales.Size = new Size(340, 80);
            this.groupBoxCredenciales.Text = "Credenciales de la Oficina Virtual";
            // 
            // lblUsuario / txtUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new Point(7, 23);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuario:";
            this.txtUsuario.Location = new Point(157, 20);
            this.txtUsuario.MaxLength = 30;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new Size(168, 20);
            this.txtUsuario.TabIndex = 1;
            // 
            // lblClave / txtClave
            // 
            this.lblClave.AutoSize = true;
            this.lblClave.Location = new Point(7, 49);
            this.lblClave.Name = "lblClave";
            this.lblClave.Text = "Contraseña:";
            this.txtClave.Location = new Point(157, 46);
            this.txtClave.MaxLength = 30;
            this.txtClave.Name = "txtClave";
            this.txtClave.Size = new Size(168, 20);
            this.txtClave.TabIndex = 2;
            this.txtClave.UseSystemPasswordChar = true;
            // 
            // lblNueva / txtNuevoPassword
            // 
            this.lblNueva.AutoSize = true;
            this.lblNueva.Location = new Point(20, 145);
            this.lblNueva.Name = "lblNueva";
            this.lblNueva.Text = "Nueva Contraseña:";
            this.txtNuevoPassword.Location = new Point(170, 142);
            this.txtNuevoPassword.Name = "txtNuevoPassword";
            this.txtNuevoPassword.Size = new Size(168, 20);
            this.txtNuevoPassword.TabIndex = 3;
            this.txtNuevoPassword.UseSystemPasswordChar = true;
            // 
            // lblNuevaRepetida / txtRepiteNuevoPassword
            // 
            this.lblNuevaRepetida.AutoSize = true;
            this.lblNuevaRepetida.Location = new Point(20, 171);
            this.lblNuevaRepetida.Name = "lblNuevaRepetida";
            this.lblNuevaRepetida.Text = "Repita Nueva Contraseña:";
            this.txtRepiteNuevoPassword.Location = new Point(170, 168);
            this.txtRepiteNuevoPassword.Name = "txtRepiteNuevoPassword";
            this.txtRepiteNuevoPassword.Size = new Size(168, 20);
            this.txtRepiteNuevoPassword.TabIndex = 4;
            this.txtRepiteNuevoPassword.UseSystemPasswordChar = true;
            // 
            // btnRestaurar
            // 
            this.btnRestaurar.Location = new Point(100, 205);
            this.btnRestaurar.Name = "btnRestaurar";
            this.btnRestaurar.Size = new Size(160, 23);
            this.btnRestaurar.TabIndex = 5;
            this.btnRestaurar.Text = "&RESTAURAR CONTRASEÑA";
            this.btnRestaurar.Click += new EventHandler(this.BtnRestaurar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(278, 205);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(61, 23);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "Cerrar";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // RestaurarContrasena
            // 
            this.AcceptButton = this.btnRestaurar;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(366, 245);
            this.Controls.Add(this.lblNit);
            this.Controls.Add(this.cmbNit);
            this.Controls.Add(this.groupBoxCredenciales);
            this.Controls.Add(this.lblNueva);
            this.Controls.Add(this.txtNuevoPassword);
            this.Controls.Add(this.lblNuevaRepetida);
            this.Controls.Add(this.txtRepiteNuevoPassword);
            this.Controls.Add(this.btnRestaurar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RestaurarContrasena";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Recuperar Contraseña";
            this.Load += new EventHandler(this.RestaurarContrasena_Load);
            this.groupBoxCredenciales.ResumeLayout(false);
            this.groupBoxCredenciales.PerformLayout();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion DISEÑADOR
    }
}
