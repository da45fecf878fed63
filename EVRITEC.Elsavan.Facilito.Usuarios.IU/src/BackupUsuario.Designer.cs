namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    partial class BackupUsuario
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupUsuario));
            this.panelMensaje = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.rdgRuta = new DevExpress.XtraEditors.RadioGroup();
            this.txtRutaAlterna = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnExplorar = new System.Windows.Forms.Button();
            this.btnIniciar = new System.Windows.Forms.Button();
            this.txtResultado = new System.Windows.Forms.TextBox();
            this.pictureBoxTrabajando = new System.Windows.Forms.PictureBox();
            this.panelMensaje.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgRuta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrabajando)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMensaje
            // 
            this.panelMensaje.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.panelMensaje.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMensaje.Controls.Add(this.label1);
            this.panelMensaje.Controls.Add(this.simpleButton1);
            this.panelMensaje.Controls.Add(this.btnCerrar);
            this.panelMensaje.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMensaje.Location = new System.Drawing.Point(0, 274);
            this.panelMensaje.Name = "panelMensaje";
            this.panelMensaje.Size = new System.Drawing.Size(609, 36);
            this.panelMensaje.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Backup Formularios Usuario";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(896, 5);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(56, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "Cerrar";
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.btnCerrar.Location = new System.Drawing.Point(521, 5);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(55, 23);
            this.btnCerrar.TabIndex = 5;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(13, 13);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(384, 13);
            this.lblTitulo.TabIndex = 24;
            this.lblTitulo.Text = "Para realizar una copia de seguridad de sus formularios presione el botón Iniciar.";
            // 
            // rdgRuta
            // 
            this.rdgRuta.EditValue = ((short)(0));
            this.rdgRuta.Location = new System.Drawing.Point(27, 61);
            this.rdgRuta.Name = "rdgRuta";
            this.rdgRuta.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(0)), "Ruta por defecto"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(((short)(1)), "Ruta alterna")});
            this.rdgRuta.Size = new System.Drawing.Size(117, 67);
            this.rdgRuta.TabIndex = 25;
            this.rdgRuta.SelectedIndexChanged += new System.EventHandler(this.RdgRutaSelectedIndexChanged);
            // 
            // txtRutaAlterna
            // 
            this.txtRutaAlterna.Location = new System.Drawing.Point(164, 107);
            this.txtRutaAlterna.Name = "txtRutaAlterna";
            this.txtRutaAlterna.ReadOnly = true;
            this.txtRutaAlterna.Size = new System.Drawing.Size(353, 20);
            this.txtRutaAlterna.TabIndex = 26;
            // 
            // btnExplorar
            // 
            this.btnExplorar.Enabled = false;
            this.btnExplorar.Location = new System.Drawing.Point(524, 107);
            this.btnExplorar.Name = "btnExplorar";
            this.btnExplorar.Size = new System.Drawing.Size(54, 23);
            this.btnExplorar.TabIndex = 27;
            this.btnExplorar.Text = "Explorar";
            this.btnExplorar.UseVisualStyleBackColor = true;
            this.btnExplorar.Click += new System.EventHandler(this.BtnExplorarClick);
            // 
            // btnIniciar
            // 
            this.btnIniciar.Location = new System.Drawing.Point(27, 178);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(117, 63);
            this.btnIniciar.TabIndex = 28;
            this.btnIniciar.Text = "Iniciar";
            this.btnIniciar.UseVisualStyleBackColor = true;
            this.btnIniciar.Click += new System.EventHandler(this.BtnIniciarClick);
            // 
            // txtResultado
            // 
            this.txtResultado.BackColor = System.Drawing.Color.White;
            this.txtResultado.Location = new System.Drawing.Point(164, 178);
            this.txtResultado.Multiline = true;
            this.txtResultado.Name = "txtResultado";
            this.txtResultado.ReadOnly = true;
            this.txtResultado.Size = new System.Drawing.Size(414, 63);
            this.txtResultado.TabIndex = 29;
            // 
            // pictureBoxTrabajando
            // 
            this.pictureBoxTrabajando.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTrabajando.Image")));
            this.pictureBoxTrabajando.Location = new System.Drawing.Point(316, 128);
            this.pictureBoxTrabajando.Name = "pictureBoxTrabajando";
            this.pictureBoxTrabajando.Size = new System.Drawing.Size(49, 47);
            this.pictureBoxTrabajando.TabIndex = 30;
            this.pictureBoxTrabajando.TabStop = false;
            this.pictureBoxTrabajando.Visible = false;
            // 
            // BackupUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(609, 310);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxTrabajando);
            this.Controls.Add(this.txtResultado);
            this.Controls.Add(this.btnIniciar);
            this.Controls.Add(this.btnExplorar);
            this.Controls.Add(this.txtRutaAlterna);
            this.Controls.Add(this.rdgRuta);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.panelMensaje);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BackupUsuario";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Respaldo Usuario";
            this.Shown += new System.EventHandler(this.BackupUsuarioShown);
            this.panelMensaje.ResumeLayout(false);
            this.panelMensaje.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgRuta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrabajando)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelMensaje;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Label lblTitulo;
        private DevExpress.XtraEditors.RadioGroup rdgRuta;
        private System.Windows.Forms.TextBox txtRutaAlterna;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnExplorar;
        private System.Windows.Forms.Button btnIniciar;
        private System.Windows.Forms.TextBox txtResultado;
        private System.Windows.Forms.PictureBox pictureBoxTrabajando;
    }
}
