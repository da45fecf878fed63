/*
 * A WinForms panel that shows a logo, fixed authorship labels and version text. The constructor
 * builds the controls first and then overwrites the designer's placeholder texts on the version
 * labels. Those texts come from values held in VariablesGlobales and from the runtime the process
 * runs on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EVRITEC.Elsavan.ControlFacilito.EN;

namespace EVRITEC.Elsavan.ComunesFacilito.IU
{
    public class PanelVersion : UserControl
    {
        private PictureBox pictureBoxInicio;
        private Label lblDerechos;
        private Label lblAutoria;
        public Label lblAssemblyFileVersion;
        public Label lblAssemblyVersion;
        public Label lblFramework;
        private Label lblAnio;
        public System.Version Pversion = new System.Version();
        private System.ComponentModel.IContainer components = null;


        public PanelVersion()
        {
            // Must come before the two calls below, because the labels they write to are created
            // here.
            InitializeComponent();
            ObtenerVersion();
            ObtenerVersionFW();
        }
        public void ObtenerVersion()
        {
            lblAssemblyVersion.Text = @"Assembly Version: " + VariablesGlobales.principalAgenteAssemblyVersion;
            lblAssemblyFileVersion.Text = @"Assembly File Version: " + VariablesGlobales.principalAgenteFileVersion;
        }
        public void ObtenerVersionFW()
        {
            // Environment.Version gives the common language runtime version of the running
            // process.
            lblFramework.Text = @"Version instalada de MS. NET Framework: " + System.Environment.Version.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblAssemblyFileVersion = new Label();
            lblDerechos = new Label();
            lblAssemblyVersion = new Label();
            lblAutoria = new Label();
            lblFramework = new Label();
            pictureBoxInicio = new PictureBox();
            lblAnio = new Label();
            ((System.ComponentModel.ISupportInitialize)pictureBoxInicio).BeginInit();
            SuspendLayout();
            // 
            // lblAssemblyFileVersion
            // 
            lblAssemblyFileVersion.AutoSize = true;
            lblAssemblyFileVersion.BackColor = Color.White;
            lblAssemblyFileVersion.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAssemblyFileVersion.ForeColor = Color.FromArgb(0, 45, 88);
            lblAssemblyFileVersion.Location = new Point(582, 473);
            lblAssemblyFileVersion.Name = "lblAssemblyFileVersion";
            lblAssemblyFileVersion.Size = new Size(186, 16);
            lblAssemblyFileVersion.TabIndex = 37;
            lblAssemblyFileVersion.Text = "Assembly File Version: 1.0.0.0";
            // 
            // lblDerechos
            // 
            lblDerechos.AutoSize = true;
            lblDerechos.BackColor = Color.White;
            lblDerechos.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDerechos.ForeColor = Color.FromArgb(0, 45, 88);
            lblDerechos.Location = new Point(500, 235);
            lblDerechos.Name = "lblDerechos";
            lblDerechos.Size = new Size(186, 16);
            lblDerechos.TabIndex = 36;
            lblDerechos.Text = "Todos los derechos reservados";
            // 
            // lblAssemblyVersion
            // 
            lblAssemblyVersion.AutoSize = true;
            lblAssemblyVersion.BackColor = Color.White;
            lblAssemblyVersion.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAssemblyVersion.ForeColor = Color.FromArgb(0, 45, 88);
            lblAssemblyVersion.Location = new Point(396, 473);
            lblAssemblyVersion.Name = "lblAssemblyVersion";
            lblAssemblyVersion.Size = new Size(185, 16);
            lblAssemblyVersion.TabIndex = 35;
            lblAssemblyVersion.Text = "Assembly Version:10.10.10.10";
            // 
            // lblAutoria
            // 
            lblAutoria.AutoSize = true;
            lblAutoria.BackColor = Color.White;
            lblAutoria.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAutoria.ForeColor = Color.FromArgb(0, 45, 88);
            lblAutoria.Location = new Point(500, 219);
            lblAutoria.Name = "lblAutoria";
            lblAutoria.Size = new Size(203, 16);
            lblAutoria.TabIndex = 34;
            lblAutoria.Text = "Entidad Tributaria de Ejemplo";
            // 
            // lblFramework
            // 
            lblFramework.AutoSize = true;
            lblFramework.BackColor = Color.White;
            lblFramework.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFramework.ForeColor = Color.FromArgb(0, 45, 88);
            lblFramework.Location = new Point(17, 473);
            lblFramework.Name = "lblFramework";
            lblFramework.Size = new Size(286, 16);
            lblFramework.TabIndex = 38;
            lblFramework.Text = "Versión instalada del MS.NET Framework: 4.5.2";
            // 
            // pictureBoxInicio
            // 
            pictureBoxInicio.BackColor = SystemColors.Window;
            pictureBoxInicio.Dock = DockStyle.Top;
            pictureBoxInicio.Image = Properties.Resources.SplashScreenLogos;
            pictureBoxInicio.InitialImage = null;
            pictureBoxInicio.Location = new Point(0, 0);
            pictureBoxInicio.Name = "pictureBoxInicio";
            pictureBoxInicio.Size = new Size(800, 260);
            pictureBoxInicio.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxInicio.TabIndex = 27;
            pictureBoxInicio.TabStop = false;
            // 
            // lblAnio
            // 
            lblAnio.AutoSize = true;
            lblAnio.BackColor = Color.White;
            lblAnio.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAnio.ForeColor = Color.FromArgb(0, 45, 88);
            lblAnio.Location = new Point(500, 203);
            lblAnio.Name = "lblAnio";
            lblAnio.Size = new Size(50, 16);
            lblAnio.TabIndex = 39;
            lblAnio.Text = "© 2017";
            // 
            // PanelVersion
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            Controls.Add(lblAnio);
            Controls.Add(lblFramework);
            Controls.Add(lblAssemblyFileVersion);
            Controls.Add(lblDerechos);
            Controls.Add(lblAssemblyVersion);
            Controls.Add(lblAutoria);
            Controls.Add(pictureBoxInicio);
            Name = "PanelVersion";
            Size = new Size(800, 520);
            ((System.ComponentModel.ISupportInitialize)pictureBoxInicio).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
