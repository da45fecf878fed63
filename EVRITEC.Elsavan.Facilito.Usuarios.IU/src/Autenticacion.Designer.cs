namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    partial class Autenticacion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Autenticacion));
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cmbNit = new System.Windows.Forms.ComboBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRecuperaContrasena = new DevExpress.XtraEditors.SimpleButton();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.lblPassword = new System.Windows.Forms.Label();
            this.btnNuevoUsuario = new DevExpress.XtraEditors.SimpleButton();
            this.btnSalir = new DevExpress.XtraEditors.SimpleButton();
            this.btnIngresar = new DevExpress.XtraEditors.SimpleButton();
            this.lblNit = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            this.helpProvider.SetHelpString(this.txtPassword, "La constaseña es el numero de telefono.");
            this.txtPassword.Location = new System.Drawing.Point(433, 201);
            this.txtPassword.Name = "txtPassword";
            this.helpProvider.SetShowHelp(this.txtPassword, true);
            this.txtPassword.Size = new System.Drawing.Size(194, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // cmbNit
            // 
            this.cmbNit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNit.FormattingEnabled = true;
            this.cmbNit.Location = new System.Drawing.Point(433, 174);
            this.cmbNit.Name = "cmbNit";
            this.helpProvider.SetShowHelp(this.cmbNit, false);
            this.cmbNit.Size = new System.Drawing.Size(194, 21);
            this.cmbNit.TabIndex = 0;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.White;
            this.panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel.BackgroundImage")));
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.btnRecuperaContrasena);
            this.panel.Controls.Add(this.lblVersion);
            this.panel.Controls.Add(this.btnCancelar);
            this.panel.Controls.Add(this.txtPassword);
            this.panel.Controls.Add(this.lblPassword);
            this.panel.Controls.Add(this.btnNuevoUsuario);
            this.panel.Controls.Add(this.cmbNit);
            this.panel.Controls.Add(this.btnSalir);
            this.panel.Controls.Add(this.btnIngresar);
            this.panel.Controls.Add(this.lblNit);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(754, 326);
            this.panel.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(509, 308);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "Versión: 1.1.0.5";
            // 
            // btnRecuperaContrasena
            // 
            this.btnRecuperaContrasena.Location = new System.Drawing.Point(484, 279);
            this.btnRecuperaContrasena.Name = "btnRecuperaContrasena";
            this.btnRecuperaContrasena.Size = new System.Drawing.Size(143, 23);
            this.btnRecuperaContrasena.TabIndex = 5;
            this.btnRecuperaContrasena.Text = "RECUPERAR CONTRASEÑA";
            this.btnRecuperaContrasena.Click += new System.EventHandler(this.BtnRecuperaContrasenaClick);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.lblVersion.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblVersion.Location = new System.Drawing.Point(615, 308);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(65, 12);
            this.lblVersion.TabIndex = 11;
            this.lblVersion.Text = "Build Number: ";
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(12, 291);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 10;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.BtnCancelarClick);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.ForeColor = System.Drawing.Color.White;
            this.lblPassword.Location = new System.Drawing.Point(363, 201);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(64, 13);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "Contraseña:";
            // 
            // btnNuevoUsuario
            // 
            this.btnNuevoUsuario.Location = new System.Drawing.Point(366, 279);
            this.btnNuevoUsuario.Name = "btnNuevoUsuario";
            this.btnNuevoUsuario.Size = new System.Drawing.Size(112, 23);
            this.btnNuevoUsuario.TabIndex = 4;
            this.btnNuevoUsuario.Text = "NUEVO USUARIO";
            this.btnNuevoUsuario.Click += new System.EventHandler(this.BtnNuevoUsuarioClick);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(630, 279);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(112, 23);
            this.btnSalir.TabIndex = 6;
            this.btnSalir.Text = "ELIMINAR USUARIO";
            this.btnSalir.Click += new System.EventHandler(this.BtnSalirClick);
            // 
            // btnIngresar
            // 
            this.btnIngresar.Location = new System.Drawing.Point(548, 227);
            this.btnIngresar.Name = "btnIngresar";
            this.btnIngresar.Size = new System.Drawing.Size(79, 23);
            this.btnIngresar.TabIndex = 3;
            this.btnIngresar.Text = "&INGRESAR";
            this.btnIngresar.Click += new System.EventHandler(this.BtnIngresarClick);
            // 
            // lblNit
            // 
            this.lblNit.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblNit.Location = new System.Drawing.Point(388, 182);
            this.lblNit.Name = "lblNit";
            this.lblNit.Size = new System.Drawing.Size(39, 13);
            this.lblNit.TabIndex = 0;
            this.lblNit.Text = "NIT/CI :";
            // 
            // Autenticacion
            // 
            this.AcceptButton = this.btnIngresar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 326);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpButton = true;
            this.Name = "Autenticacion";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.AutenticacionActivated);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private DevExpress.XtraEditors.LabelControl lblNit;
        private DevExpress.XtraEditors.SimpleButton btnSalir;
        private System.Windows.Forms.ComboBox cmbNit;
        private DevExpress.XtraEditors.SimpleButton btnNuevoUsuario;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private DevExpress.XtraEditors.SimpleButton btnIngresar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private System.Windows.Forms.Label lblVersion;
        private DevExpress.XtraEditors.SimpleButton btnRecuperaContrasena;
        private System.Windows.Forms.Label label1;
    }
}
