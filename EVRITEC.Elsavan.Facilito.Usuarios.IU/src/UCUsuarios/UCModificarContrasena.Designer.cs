namespace EVRITEC.Elsavan.Facilito.Usuarios.IU.UCUsuarios
{
    partial class UCModificarContrasena
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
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
        /// Método necesario para admitir el Diseñador.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCModificarContrasena));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblTitulo = new System.Windows.Forms.Label();
            this.gbDatos = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCorreo = new System.Windows.Forms.TextBox();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.CheckBoxContraseña = new System.Windows.Forms.CheckBox();
            this.btnLimpiar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.txtRepiteNuevoPassword = new System.Windows.Forms.TextBox();
            this.txtNuevoPassword = new System.Windows.Forms.TextBox();
            this.txtAntiguoPassword = new System.Windows.Forms.TextBox();
            this.lblNuevaRepetida = new System.Windows.Forms.Label();
            this.lblNueva = new System.Windows.Forms.Label();
            this.lblAnterior = new System.Windows.Forms.Label();
            this.toolTipUCModificarContrasena = new System.Windows.Forms.ToolTip(this.components);
            this.label21 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gbDatos.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // lblTitulo
            // 
            this.lblTitulo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(0, 45, 88);
            this.lblTitulo.Location = new System.Drawing.Point(247, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(306, 36);
            this.lblTitulo.TabIndex = 43;
            this.lblTitulo.Text = "Cambiar Contraseña";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gbDatos
            // 
            this.gbDatos.Controls.Add(this.label12);
            this.gbDatos.Controls.Add(this.label11);
            this.gbDatos.Controls.Add(this.txtCorreo);
            this.gbDatos.Controls.Add(this.txtTelefono);
            this.gbDatos.Controls.Add(this.CheckBoxContraseña);
            this.gbDatos.Controls.Add(this.btnLimpiar);
            this.gbDatos.Controls.Add(this.btnAceptar);
            this.gbDatos.Controls.Add(this.txtRepiteNuevoPassword);
            this.gbDatos.Controls.Add(this.txtNuevoPassword);
            this.gbDatos.Controls.Add(this.txtAntiguoPassword);
            this.gbDatos.Controls.Add(this.lblNuevaRepetida);
            this.gbDatos.Controls.Add(this.lblNueva);
            this.gbDatos.Controls.Add(this.lblAnterior);
            this.gbDatos.Location = new System.Drawing.Point(225, 106);
            this.gbDatos.Name = "gbDatos";
            this.gbDatos.Size = new System.Drawing.Size(350, 250);
            this.gbDatos.TabIndex = 44;
            this.gbDatos.TabStop = false;
            this.gbDatos.Text = "Ingrese sus datos";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(37, 186);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(108, 13);
            this.label12.TabIndex = 73;
            this.label12.Text = "** Correo Electrónico:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(52, 155);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(93, 13);
            this.label11.TabIndex = 72;
            this.label11.Text = "** Nº de Teléfono:";
            // 
            // txtCorreo
            // 
            this.txtCorreo.Location = new System.Drawing.Point(151, 183);
            this.txtCorreo.MaxLength = 60;
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new System.Drawing.Size(154, 20);
            this.txtCorreo.TabIndex = 66;
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(151, 152);
            this.txtTelefono.MaxLength = 8;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(154, 20);
            this.txtTelefono.TabIndex = 65;
            // 
            // CheckBoxContraseña
            // 
            this.CheckBoxContraseña.AutoSize = true;
            this.CheckBoxContraseña.Checked = true;
            this.CheckBoxContraseña.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxContraseña.Location = new System.Drawing.Point(151, 62);
            this.CheckBoxContraseña.Name = "CheckBoxContraseña";
            this.CheckBoxContraseña.Size = new System.Drawing.Size(102, 17);
            this.CheckBoxContraseña.TabIndex = 62;
            this.CheckBoxContraseña.Text = "Con Contraseña";
            this.toolTipUCModificarContrasena.SetToolTip(this.CheckBoxContraseña, "Proteja la confidencialidad de sus datos\r\ny evite pérdidas de los mismos\r\nestableciendo una contraseña.");
            this.CheckBoxContraseña.UseVisualStyleBackColor = true;
            this.CheckBoxContraseña.CheckedChanged += new System.EventHandler(this.CheckBoxContraseña_CheckedChanged);
            // 
            // btnLimpiar
            // 
            this.btnLimpiar.Location = new System.Drawing.Point(230, 209);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Size = new System.Drawing.Size(75, 23);
            this.btnLimpiar.TabIndex = 68;
            this.btnLimpiar.Text = "&Limpiar";
            this.btnLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(151, 209);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 67;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // txtRepiteNuevoPassword
            // 
            this.txtRepiteNuevoPassword.Location = new System.Drawing.Point(151, 121);
            this.txtRepiteNuevoPassword.Name = "txtRepiteNuevoPassword";
            this.txtRepiteNuevoPassword.Size = new System.Drawing.Size(154, 20);
            this.txtRepiteNuevoPassword.TabIndex = 64;
            this.toolTipUCModificarContrasena.SetToolTip(this.txtRepiteNuevoPassword, "Vuelva a digitar la Nueva Contraseña,\r\ndebe ser identica a la introducida previamente.");
            this.txtRepiteNuevoPassword.UseSystemPasswordChar = true;
            // 
            // txtNuevoPassword
            // 
            this.txtNuevoPassword.Location = new System.Drawing.Point(151, 90);
            this.txtNuevoPassword.Name = "txtNuevoPassword";
            this.txtNuevoPassword.Size = new System.Drawing.Size(154, 20);
            this.txtNuevoPassword.TabIndex = 63;
            this.toolTipUCModificarContrasena.SetToolTip(this.txtNuevoPassword, resources.GetString("txtNuevoPassword.ToolTip"));
            this.txtNuevoPassword.UseSystemPasswordChar = true;
            // 
            // txtAntiguoPassword
            // 
            this.txtAntiguoPassword.Location = new System.Drawing.Point(151, 31);
            this.txtAntiguoPassword.Name = "txtAntiguoPassword";
            this.txtAntiguoPassword.Size = new System.Drawing.Size(154, 20);
            this.txtAntiguoPassword.TabIndex = 61;
            this.toolTipUCModificarContrasena.SetToolTip(this.txtAntiguoPassword, "Introduzca la contraseña anterior");
            this.txtAntiguoPassword.UseSystemPasswordChar = true;
            // 
            // lblNuevaRepetida
            // 
            this.lblNuevaRepetida.AutoSize = true;
            this.lblNuevaRepetida.Location = new System.Drawing.Point(9, 124);
            this.lblNuevaRepetida.Name = "lblNuevaRepetida";
            this.lblNuevaRepetida.Size = new System.Drawing.Size(136, 13);
            this.lblNuevaRepetida.TabIndex = 71;
            this.lblNuevaRepetida.Text = "Repetir Nueva Contraseña:";
            this.toolTipUCModificarContrasena.SetToolTip(this.lblNuevaRepetida, "Vuelva a digitar la Nueva Contraseña,\r\ndebe ser identica a la introducida previamente.");
            // 
            // lblNueva
            // 
            this.lblNueva.AutoSize = true;
            this.lblNueva.Location = new System.Drawing.Point(39, 93);
            this.lblNueva.Name = "lblNueva";
            this.lblNueva.Size = new System.Drawing.Size(106, 13);
            this.lblNueva.TabIndex = 70;
            this.lblNueva.Text = "* Nueva Contraseña:";
            this.toolTipUCModificarContrasena.SetToolTip(this.lblNueva, resources.GetString("lblNueva.ToolTip"));
            // 
            // lblAnterior
            // 
            this.lblAnterior.AutoSize = true;
            this.lblAnterior.Location = new System.Drawing.Point(42, 34);
            this.lblAnterior.Name = "lblAnterior";
            this.lblAnterior.Size = new System.Drawing.Size(103, 13);
            this.lblAnterior.TabIndex = 69;
            this.lblAnterior.Text = "Anterior Contraseña:";
            this.toolTipUCModificarContrasena.SetToolTip(this.lblAnterior, "Introduzca la contraseña anterior");
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(68, 371);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(667, 42);
            this.label21.TabIndex = 74;
            this.label21.Text = resources.GetString("label21.Text");
            // 
            // UCModificarContrasena
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label21);
            this.Controls.Add(this.gbDatos);
            this.Controls.Add(this.lblTitulo);
            this.Name = "UCModificarContrasena";
            this.Size = new System.Drawing.Size(800, 500);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gbDatos.ResumeLayout(false);
            this.gbDatos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.GroupBox gbDatos;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtCorreo;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.CheckBox CheckBoxContraseña;
        private DevExpress.XtraEditors.SimpleButton btnLimpiar;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private System.Windows.Forms.TextBox txtRepiteNuevoPassword;
        private System.Windows.Forms.TextBox txtNuevoPassword;
        private System.Windows.Forms.TextBox txtAntiguoPassword;
        private System.Windows.Forms.Label lblNuevaRepetida;
        private System.Windows.Forms.Label lblNueva;
        private System.Windows.Forms.Label lblAnterior;
        private System.Windows.Forms.ToolTip toolTipUCModificarContrasena;
        private System.Windows.Forms.Label label21;
    }
}
