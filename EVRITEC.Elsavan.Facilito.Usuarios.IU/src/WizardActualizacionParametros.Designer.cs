using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    partial class WizardActualizacionParametros
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVRITEC.Elsavan.Facilito.Usuarios.IU.WizardActualizacionParametros));
            this.wizardControlActParametros = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.pictureBoxInicio = new System.Windows.Forms.PictureBox();
            this.wizardPageOffLine = new DevExpress.XtraWizard.WizardPage();
            this.label14 = new System.Windows.Forms.Label();
            this.btnAbrir = new System.Windows.Forms.Button();
            this.txtArchivo = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.wizardPageOnLine = new DevExpress.XtraWizard.WizardPage();
            this.lblMensajeActualizacionExitosa = new System.Windows.Forms.Label();
            this.pictureBoxActualizando = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.wizardPageAutenticacion = new DevExpress.XtraWizard.WizardPage();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlActParametros)).BeginInit();
            this.wizardControlActParametros.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInicio)).BeginInit();
            this.wizardPageOffLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.completionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.wizardPageOnLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActualizando)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.wizardPageAutenticacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControlActParametros
            // 
            this.wizardControlActParametros.CancelText = "Cancelar";
            this.wizardControlActParametros.Controls.Add(this.welcomeWizardPage);
            this.wizardControlActParametros.Controls.Add(this.wizardPageOffLine);
            this.wizardControlActParametros.Controls.Add(this.completionWizardPage);
            this.wizardControlActParametros.Controls.Add(this.wizardPageOnLine);
            this.wizardControlActParametros.Controls.Add(this.wizardPageAutenticacion);
            this.wizardControlActParametros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControlActParametros.FinishText = "&Finalizar";
            this.wizardControlActParametros.Location = new System.Drawing.Point(0, 0);
            this.wizardControlActParametros.Name = "wizardControlActParametros";
            this.wizardControlActParametros.NextText = "&Siguiente >";
            this.wizardControlActParametros.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.wizardPageOffLine,
            this.wizardPageAutenticacion,
            this.wizardPageOnLine,
            this.completionWizardPage});
            this.wizardControlActParametros.Size = new System.Drawing.Size(596, 297);
            this.wizardControlActParametros.Text = "Asistente de actualizaciones.";
            this.wizardControlActParametros.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControlActParametros.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.WizardControlActParametrosSelectedPageChanged);
            this.wizardControlActParametros.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.WizardControlActParametrosSelectedPageChanging);
            this.wizardControlActParametros.CancelClick += new System.ComponentModel.CancelEventHandler(this.WizardControlActParametrosCancelClick);
            this.wizardControlActParametros.FinishClick += new System.ComponentModel.CancelEventHandler(this.WizardControlActParametrosFinishClick);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Controls.Add(this.txtDescripcion);
            this.welcomeWizardPage.Controls.Add(this.pictureBoxInicio);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(536, 135);
            this.welcomeWizardPage.Text = "Asistente para la actualización de parámetros tributarios.";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BackColor = System.Drawing.Color.White;
            this.txtDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescripcion.Location = new System.Drawing.Point(126, 13);
            this.txtDescripcion.Multiline = true;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.ReadOnly = true;
            this.txtDescripcion.Size = new System.Drawing.Size(395, 63);
            this.txtDescripcion.TabIndex = 3;
            this.txtDescripcion.Text = "Este asistente lo guiará en la actualización de sus parámetros tributarios.";
            // 
            // pictureBoxInicio
            // 
            this.pictureBoxInicio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxInicio.Image = global::EVRITEC.Elsavan.Facilito.Usuarios.IU.Properties.Resources.WIZARD;
            this.pictureBoxInicio.InitialImage = null;
            this.pictureBoxInicio.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxInicio.Name = "pictureBoxInicio";
            this.pictureBoxInicio.Size = new System.Drawing.Size(536, 135);
            this.pictureBoxInicio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxInicio.TabIndex = 4;
            this.pictureBoxInicio.TabStop = false;
            // 
            // wizardPageOffLine
            // 
            this.wizardPageOffLine.Controls.Add(this.label14);
            this.wizardPageOffLine.Controls.Add(this.btnAbrir);
            this.wizardPageOffLine.Controls.Add(this.txtArchivo);
            this.wizardPageOffLine.Controls.Add(this.textBox3);
            this.wizardPageOffLine.Controls.Add(this.pictureBox1);
            this.wizardPageOffLine.Name = "wizardPageOffLine";
            this.wizardPageOffLine.Size = new System.Drawing.Size(536, 135);
            this.wizardPageOffLine.Text = "Actualización Off Line";
            this.wizardPageOffLine.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.WizardPageOffLinePageValidating);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(193, 67);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Archivo Descargado:";
            // 
            // btnAbrir
            // 
            this.btnAbrir.Location = new System.Drawing.Point(472, 83);
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Size = new System.Drawing.Size(39, 20);
            this.btnAbrir.TabIndex = 7;
            this.btnAbrir.Text = "Abrir";
            this.btnAbrir.UseVisualStyleBackColor = true;
            this.btnAbrir.Click += new System.EventHandler(this.BtnAbrirClick);
            // 
            // txtArchivo
            // 
            this.txtArchivo.Location = new System.Drawing.Point(196, 83);
            this.txtArchivo.Name = "txtArchivo";
            this.txtArchivo.Size = new System.Drawing.Size(270, 20);
            this.txtArchivo.TabIndex = 6;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.White;
            this.textBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox3.Location = new System.Drawing.Point(114, 8);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(419, 54);
            this.textBox3.TabIndex = 5;
            this.textBox3.Text = "Usted NO cuenta con una conexión a internet.  Por favor diríjase a un café interne" +
    "t e ingrese a  la página web: http:// www.portal-tributario.example y descargue el archiv" +
    "o de actualización.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::EVRITEC.Elsavan.Facilito.Usuarios.IU.Properties.Resources.WIZARD;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(536, 135);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // completionWizardPage
            // 
            this.completionWizardPage.Controls.Add(this.label15);
            this.completionWizardPage.Controls.Add(this.pictureBox4);
            this.completionWizardPage.Name = "completionWizardPage";
            this.completionWizardPage.Size = new System.Drawing.Size(536, 135);
            this.completionWizardPage.Text = "Asistente Finalizado.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(177, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(258, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "La actualización fue exitosa.  Pulse el botón Finalizar.";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox4.Image = global::EVRITEC.Elsavan.Facilito.Usuarios.IU.Properties.Resources.WIZARD;
            this.pictureBox4.InitialImage = null;
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(536, 135);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 5;
            this.pictureBox4.TabStop = false;
            // 
            // wizardPageOnLine
            // 
            this.wizardPageOnLine.Controls.Add(this.lblMensajeActualizacionExitosa);
            this.wizardPageOnLine.Controls.Add(this.pictureBoxActualizando);
            this.wizardPageOnLine.Controls.Add(this.label13);
            this.wizardPageOnLine.Controls.Add(this.pictureBox3);
            this.wizardPageOnLine.Name = "wizardPageOnLine";
            this.wizardPageOnLine.Size = new System.Drawing.Size(536, 135);
            this.wizardPageOnLine.Text = "Actualización On Line.";
            // 
            // lblMensajeActualizacionExitosa
            // 
            this.lblMensajeActualizacionExitosa.AutoSize = true;
            this.lblMensajeActualizacionExitosa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensajeActualizacionExitosa.Location = new System.Drawing.Point(177, 82);
            this.lblMensajeActualizacionExitosa.Name = "lblMensajeActualizacionExitosa";
            this.lblMensajeActualizacionExitosa.Size = new System.Drawing.Size(356, 15);
            this.lblMensajeActualizacionExitosa.TabIndex = 6;
            this.lblMensajeActualizacionExitosa.Text = "* La actualización fue exitosa, continúe con el siguiente paso. !!!!";
            this.lblMensajeActualizacionExitosa.Visible = false;
            // 
            // pictureBoxActualizando
            // 
            this.pictureBoxActualizando.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxActualizando.Image")));
            this.pictureBoxActualizando.Location = new System.Drawing.Point(284, 32);
            this.pictureBoxActualizando.Name = "pictureBoxActualizando";
            this.pictureBoxActualizando.Size = new System.Drawing.Size(49, 47);
            this.pictureBoxActualizando.TabIndex = 5;
            this.pictureBoxActualizando.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(178, 14);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(235, 15);
            this.label13.TabIndex = 4;
            this.label13.Text = "Esta tarea podría demorar varios minutos.";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox3.Image = global::EVRITEC.Elsavan.Facilito.Usuarios.IU.Properties.Resources.WIZARD;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(536, 135);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 7;
            this.pictureBox3.TabStop = false;
            // 
            // wizardPageAutenticacion
            // 
            this.wizardPageAutenticacion.Controls.Add(this.txtPassword);
            this.wizardPageAutenticacion.Controls.Add(this.txtUsuario);
            this.wizardPageAutenticacion.Controls.Add(this.lblPassword);
            this.wizardPageAutenticacion.Controls.Add(this.lblUsuario);
            this.wizardPageAutenticacion.Controls.Add(this.pictureBox2);
            this.wizardPageAutenticacion.Name = "wizardPageAutenticacion";
            this.wizardPageAutenticacion.Size = new System.Drawing.Size(536, 135);
            this.wizardPageAutenticacion.Text = "Autenticación Oficina Virtual";
            this.wizardPageAutenticacion.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.WizardPageAutenticacionPageValidating);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(290, 62);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(138, 20);
            this.txtPassword.TabIndex = 12;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(290, 16);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(138, 20);
            this.txtUsuario.TabIndex = 11;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(218, 65);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(64, 13);
            this.lblPassword.TabIndex = 10;
            this.lblPassword.Text = "Contraseña:";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(218, 19);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(49, 13);
            this.lblUsuario.TabIndex = 9;
            this.lblUsuario.Text = "Usuario: ";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Image = global::EVRITEC.Elsavan.Facilito.Usuarios.IU.Properties.Resources.WIZARD;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(536, 135);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // WizardActualizacionParametros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 297);
            this.ControlBox = false;
            this.Controls.Add(this.wizardControlActParametros);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WizardActualizacionParametros";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asistente Actualización Parámetros Tributarios";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlActParametros)).EndInit();
            this.wizardControlActParametros.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInicio)).EndInit();
            this.wizardPageOffLine.ResumeLayout(false);
            this.wizardPageOffLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.completionWizardPage.ResumeLayout(false);
            this.completionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.wizardPageOnLine.ResumeLayout(false);
            this.wizardPageOnLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActualizando)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.wizardPageAutenticacion.ResumeLayout(false);
            this.wizardPageAutenticacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControlActParametros;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
        private DevExpress.XtraWizard.WizardPage wizardPageOffLine;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
        private TextBox txtDescripcion;
        private PictureBox pictureBoxInicio;
        private Label label15;
        private PictureBox pictureBox4;
        private Label label14;
        private Button btnAbrir;
        private TextBox txtArchivo;
        private TextBox textBox3;
        private DevExpress.XtraWizard.WizardPage wizardPageOnLine;
        private Label lblMensajeActualizacionExitosa;
        private PictureBox pictureBoxActualizando;
        private Label label13;
        private PictureBox pictureBox3;
        private OpenFileDialog openFileDialog;
        private PictureBox pictureBox1;
        private DevExpress.XtraWizard.WizardPage wizardPageAutenticacion;
        private TextBox txtPassword;
        private TextBox txtUsuario;
        private Label lblPassword;
        private Label lblUsuario;
        private PictureBox pictureBox2;
        private bool conexion; //establece la conexion
        private UsuariosCp usuariosCp; //capa de presentacion y bussiness logic del modulo 
        private bool actualizacionManualExitosa;// validación de la ejecución de la actualización manual
        private Contribuyente usuario; //es el usuario logueado
        private List<string> errores = new List<string>();
    }
}
