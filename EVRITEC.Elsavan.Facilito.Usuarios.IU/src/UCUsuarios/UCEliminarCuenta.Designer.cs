namespace EVRITEC.Elsavan.Facilito.Usuarios.IU.UCUsuarios
{
    partial class UCEliminarCuenta
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnEliminar = new DevExpress.XtraEditors.SimpleButton();
            this.cmbNit = new System.Windows.Forms.ComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblNit = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblTitulo = new System.Windows.Forms.Label();
            this.toolTipUCEliminarCuenta = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.btnEliminar);
            this.groupBox1.Controls.Add(this.cmbNit);
            this.groupBox1.Controls.Add(this.lblPassword);
            this.groupBox1.Controls.Add(this.lblNit);
            this.groupBox1.Location = new System.Drawing.Point(216, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 240);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Seleccionar Cuenta";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(174, 103);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(168, 20);
            this.txtPassword.TabIndex = 32;
            this.toolTipUCEliminarCuenta.SetToolTip(this.txtPassword, "Introduzca la contraseña \r\ncorrespondiente al Documento \r\nde Identificación selec" +
        "cionado \r\npreviamente.");
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(220, 141);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(122, 23);
            this.btnEliminar.TabIndex = 33;
            this.btnEliminar.Text = "&Eliminar Cuenta";
            this.btnEliminar.Click += new System.EventHandler(btnEliminar_Click);
            // 
            // cmbNit
            // 
            this.cmbNit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNit.FormattingEnabled = true;
            this.cmbNit.Location = new System.Drawing.Point(174, 64);
            this.cmbNit.Name = "cmbNit";
            this.cmbNit.Size = new System.Drawing.Size(168, 21);
            this.cmbNit.TabIndex = 25;
            this.toolTipUCEliminarCuenta.SetToolTip(this.cmbNit, "Seleccione el número de \r\nDocumento de Identificación\r\n vinculado a la cuenta qu" +
        "e \r\ndesea eliminar.");
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Location = new System.Drawing.Point(104, 106);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(64, 13);
            this.lblPassword.TabIndex = 28;
            this.lblPassword.Text = "Contraseña:";
            this.toolTipUCEliminarCuenta.SetToolTip(this.lblPassword, "Introduzca la contraseña \r\ncorrespondiente al Documento \r\nde Identificación selec" +
        "cionado \r\npreviamente.");
            // 
            // lblNit
            // 
            this.lblNit.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblNit.Location = new System.Drawing.Point(55, 67);
            this.lblNit.Name = "lblNit";
            this.lblNit.Size = new System.Drawing.Size(113, 13);
            this.lblNit.TabIndex = 24;
            this.lblNit.Text = "Número de Documento:";
            this.toolTipUCEliminarCuenta.SetToolTip(this.lblNit, "Seleccione el número de \r\nDocumento de Identificación\r\n vinculado a la cuenta qu" +
        "e \r\ndesea eliminar.");
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblTitulo
            // 
            this.lblTitulo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(45)))), ((int)(((byte)(88)))));
            this.lblTitulo.Location = new System.Drawing.Point(290, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(248, 36);
            this.lblTitulo.TabIndex = 41;
            this.lblTitulo.Text = "Eliminar Usuario";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblTitulo.Click += new System.EventHandler(this.label2_Click);
            // 
            // UCEliminarCuenta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.groupBox1);
            this.Name = "UCEliminarCuenta";
            this.Size = new System.Drawing.Size(829, 559);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbNit;
        private System.Windows.Forms.Label lblPassword;
        private DevExpress.XtraEditors.LabelControl lblNit;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.TextBox txtPassword;
        private DevExpress.XtraEditors.SimpleButton btnEliminar;
        private System.Windows.Forms.ToolTip toolTipUCEliminarCuenta;
    }
}
