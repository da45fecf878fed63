namespace EVRITEC.Elsavan.ControlFacilito.Utilitarios
{
    partial class MensajePersonalizado
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LblMensaje = new System.Windows.Forms.TextBox();
            this.BtnDerecho = new System.Windows.Forms.Button();
            this.BtnIzquierdo = new System.Windows.Forms.Button();
            this.CheckBox = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblMensaje
            // 
            this.LblMensaje.BackColor = System.Drawing.SystemColors.Control;
            this.LblMensaje.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LblMensaje.Location = new System.Drawing.Point(12, 6);
            this.LblMensaje.Multiline = true;
            this.LblMensaje.Name = "LblMensaje";
            this.LblMensaje.ReadOnly = true;
            this.LblMensaje.Size = new System.Drawing.Size(375, 20);
            this.LblMensaje.TabIndex = 9;
            // 
            // BtnDerecho
            // 
            this.BtnDerecho.Location = new System.Drawing.Point(210, 48);
            this.BtnDerecho.Name = "BtnDerecho";
            this.BtnDerecho.Size = new System.Drawing.Size(75, 23);
            this.BtnDerecho.TabIndex = 7;
            this.BtnDerecho.Text = "NO";
            this.BtnDerecho.UseVisualStyleBackColor = true;
            this.BtnDerecho.Click += new System.EventHandler(this.BtnDerecho_Click_1);
            // 
            // BtnIzquierdo
            // 
            this.BtnIzquierdo.Location = new System.Drawing.Point(129, 48);
            this.BtnIzquierdo.Name = "BtnIzquierdo";
            this.BtnIzquierdo.Size = new System.Drawing.Size(75, 23);
            this.BtnIzquierdo.TabIndex = 6;
            this.BtnIzquierdo.Text = "SI";
            this.BtnIzquierdo.UseVisualStyleBackColor = true;
            this.BtnIzquierdo.Click += new System.EventHandler(this.BtnIzquierdo_Click_1);
            // 
            // CheckBox
            // 
            this.CheckBox.AutoSize = true;
            this.CheckBox.Location = new System.Drawing.Point(12, 5);
            this.CheckBox.Name = "CheckBox";
            this.CheckBox.Size = new System.Drawing.Size(100, 17);
            this.CheckBox.TabIndex = 3;
            this.CheckBox.Text = "Mensaje Check";
            this.CheckBox.UseVisualStyleBackColor = true;
            this.CheckBox.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel1.Controls.Add(this.CheckBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 91);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(399, 25);
            this.panel1.TabIndex = 8;
            // 
            // MensajePersonalizado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 116);
            this.Controls.Add(this.LblMensaje);
            this.Controls.Add(this.BtnDerecho);
            this.Controls.Add(this.BtnIzquierdo);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MensajePersonalizado";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Titulo";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox LblMensaje;
        private System.Windows.Forms.Button BtnDerecho;
        private System.Windows.Forms.Button BtnIzquierdo;
        private System.Windows.Forms.CheckBox CheckBox;
        private System.Windows.Forms.Panel panel1;
    }
}
