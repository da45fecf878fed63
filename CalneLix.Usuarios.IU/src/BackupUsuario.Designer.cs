namespace CalneLix.Usuarios.IU
{
    partial class BackupUsuario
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

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupUsuario));
            this.lblTitulo = new System.Windows.Forms.Label();
            this.rdgRuta = new DevExpress.XtraEditors.RadioGroup();
            this.txtRutaAlterna = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnExplorar = new System.Windows.Forms.Button();
            this.btnIniciar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.rdgRuta.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(13, 13);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(561, 26);
            this.lblTitulo.TabIndex = 24;
            this.lblTitulo.Text = resources.GetString("lblTitulo.Text");
            // 
            // rdgRuta
            // 
            this.rdgRuta.EditValue = ((short)(0));
            this.rdgRuta.Location = new System.Drawing.Point(12, 40);
            this.rdgRuta.Name = "rdgRuta";
            this.rdgRuta.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgRuta.Properties.Appearance.Options.UseBackColor = true;
            this.rdgRuta.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "Ruta por defecto"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "Ruta alterna")});
            this.rdgRuta.Size = new System.Drawing.Size(117, 67);
            this.rdgRuta.TabIndex = 25;
            this.rdgRuta.SelectedIndexChanged += new System.EventHandler(this.RdgRutaSelectedIndexChanged);
            // 
            // txtRutaAlterna
            // 
            this.txtRutaAlterna.Location = new System.Drawing.Point(135, 86);
            this.txtRutaAlterna.Name = "txtRutaAlterna";
            this.txtRutaAlterna.ReadOnly = true;
            this.txtRutaAlterna.Size = new System.Drawing.Size(353, 21);
            this.txtRutaAlterna.TabIndex = 26;
            // 
            // btnExplorar
            // 
            this.btnExplorar.Enabled = false;
            this.btnExplorar.Location = new System.Drawing.Point(494, 85);
            this.btnExplorar.Name = "btnExplorar";
            this.btnExplorar.Size = new System.Drawing.Size(80, 23);
            this.btnExplorar.TabIndex = 27;
            this.btnExplorar.Text = "Explorar";
            this.btnExplorar.UseVisualStyleBackColor = true;
            this.btnExplorar.Click += new System.EventHandler(this.BtnExplorarClick);
            // 
            // btnIniciar
            // 
            this.btnIniciar.Location = new System.Drawing.Point(408, 133);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(80, 23);
            this.btnIniciar.TabIndex = 28;
            this.btnIniciar.Text = "Generar";
            this.btnIniciar.UseVisualStyleBackColor = true;
            this.btnIniciar.Click += new System.EventHandler(this.BtnIniciarClick);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(494, 133);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(80, 23);
            this.btnSalir.TabIndex = 39;
            this.btnSalir.Text = "Salir";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // BackupUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 168);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnIniciar);
            this.Controls.Add(this.btnExplorar);
            this.Controls.Add(this.txtRutaAlterna);
            this.Controls.Add(this.rdgRuta);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BackupUsuario";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generar Respaldo";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.BackupUsuarioShown);
            ((System.ComponentModel.ISupportInitialize)(this.rdgRuta.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();


        }

        #endregion

        private System.Windows.Forms.Label lblTitulo;
        private DevExpress.XtraEditors.RadioGroup rdgRuta;
        private System.Windows.Forms.TextBox txtRutaAlterna;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnExplorar;
        private System.Windows.Forms.Button btnIniciar;
        private System.Windows.Forms.Button btnSalir;
    }
}
