namespace EVRITEC.Elsavan.Facilito.Usuarios.IU.UCUsuarios
{
    partial class UCAutentificar
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblNit = new System.Windows.Forms.Label();
            this.lblContraseña = new System.Windows.Forms.Label();
            this.cmbNit = new System.Windows.Forms.ComboBox();
            this.btnIngresar = new DevExpress.XtraEditors.SimpleButton();
            this.lblAviso = new System.Windows.Forms.Label();
            this.lnkUsuarioNuevo = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // helpProvider
            // 
            this.helpProvider.SetHelpString(this.txtPassword, "La constaseña es el numero de telefono.");
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(208, 153);
            this.txtPassword.Name = "txtPassword";
            this.helpProvider.SetShowHelp(this.txtPassword, true);
            this.txtPassword.Size = new System.Drawing.Size(194, 20);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblNit
            // 
            this.lblNit.AutoSize = true;
            this.lblNit.Location = new System.Drawing.Point(272, 90);
            this.lblNit.Name = "lblNit";
            this.lblNit.Size = new System.Drawing.Size(49, 13);
            this.lblNit.TabIndex = 0;
            this.lblNit.Text = "NIT / CI:";
            // 
            // lblContraseña
            // 
            this.lblContraseña.AutoSize = true;
            this.lblContraseña.Location = new System.Drawing.Point(272, 137);
            this.lblContraseña.Name = "lblContraseña";
            this.lblContraseña.Size = new System.Drawing.Size(64, 13);
            this.lblContraseña.TabIndex = 1;
            this.lblContraseña.Text = "Contraseña:";
            // 
            // cmbNit
            // 
            this.cmbNit.FormattingEnabled = true;
            this.cmbNit.Location = new System.Drawing.Point(208, 106);
            this.cmbNit.Name = "cmbNit";
            this.cmbNit.Size = new System.Drawing.Size(194, 21);
            this.cmbNit.TabIndex = 2;
            // 
            // btnIngresar
            // 
            this.btnIngresar.Appearance.BackColor = System.Drawing.Color.Navy;
            this.btnIngresar.Appearance.BackColor2 = System.Drawing.Color.Navy;
            this.btnIngresar.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnIngresar.Appearance.Options.UseBackColor = true;
            this.btnIngresar.Appearance.Options.UseForeColor = true;
            this.btnIngresar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnIngresar.Location = new System.Drawing.Point(264, 185);
            this.btnIngresar.Name = "btnIngresar";
            this.btnIngresar.Size = new System.Drawing.Size(75, 23);
            this.btnIngresar.TabIndex = 4;
            this.btnIngresar.Text = "&INGRESAR";
            this.btnIngresar.Click += new System.EventHandler(this.BtnIngresarClick);
            // 
            // lblAviso
            // 
            this.lblAviso.AutoSize = true;
            this.lblAviso.Location = new System.Drawing.Point(193, 240);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(236, 13);
            this.lblAviso.TabIndex = 34;
            this.lblAviso.Text = "Si su NIT o CI no esta registrado en este equipo:";
            // 
            // lnkUsuarioNuevo
            // 
            this.lnkUsuarioNuevo.ActiveLinkColor = System.Drawing.Color.IndianRed;
            this.lnkUsuarioNuevo.AutoSize = true;
            this.lnkUsuarioNuevo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkUsuarioNuevo.LinkColor = System.Drawing.Color.Maroon;
            this.lnkUsuarioNuevo.Location = new System.Drawing.Point(213, 268);
            this.lnkUsuarioNuevo.Name = "lnkUsuarioNuevo";
            this.lnkUsuarioNuevo.Size = new System.Drawing.Size(189, 18);
            this.lnkUsuarioNuevo.TabIndex = 35;
            this.lnkUsuarioNuevo.TabStop = true;
            this.lnkUsuarioNuevo.Text = "Cree una cuenta de usuario";
            this.lnkUsuarioNuevo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUsuarioNuevo_Click);
            // 
            // UCAutentificar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkUsuarioNuevo);
            this.Controls.Add(this.lblAviso);
            this.Controls.Add(this.btnIngresar);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cmbNit);
            this.Controls.Add(this.lblContraseña);
            this.Controls.Add(this.lblNit);
            this.Name = "UCAutentificar";
            this.Size = new System.Drawing.Size(623, 355);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Label lblNit;
        private System.Windows.Forms.Label lblContraseña;
        private System.Windows.Forms.ComboBox cmbNit;
        private System.Windows.Forms.TextBox txtPassword;
        private DevExpress.XtraEditors.SimpleButton btnIngresar;
        private System.Windows.Forms.Label lblAviso;
        private System.Windows.Forms.LinkLabel lnkUsuarioNuevo;
    }
}
