namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    partial class PizarraTributaria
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PizarraTributaria));
            this.wizardControlPizarra = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.wizardPizarra = new DevExpress.XtraWizard.CompletionWizardPage();
            this.gridControlComunicados = new DevExpress.XtraGrid.GridControl();
            this.gridViewComunicados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnTramite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFechaFin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMensaje = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemRichTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.lblComunicados = new System.Windows.Forms.Label();
            this.gridControlPlazos = new DevExpress.XtraGrid.GridControl();
            this.gridViewPlazos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnFormulario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPeriodo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFecha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblPlazos = new System.Windows.Forms.Label();
            this.gridControlIndicadores = new DevExpress.XtraGrid.GridControl();
            this.gridViewIndicadores = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnLlave = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnValor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblMensajeIndicadores = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlPizarra)).BeginInit();
            this.wizardControlPizarra.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.wizardPizarra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlComunicados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewComunicados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPlazos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPlazos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIndicadores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIndicadores)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControlPizarra
            // 
            this.wizardControlPizarra.CancelText = "Cancelar";
            this.wizardControlPizarra.Controls.Add(this.welcomeWizardPage);
            this.wizardControlPizarra.Controls.Add(this.wizardPizarra);
            this.wizardControlPizarra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControlPizarra.FinishText = "&Finalizar";
            this.wizardControlPizarra.Location = new System.Drawing.Point(0, 0);
            this.wizardControlPizarra.Name = "wizardControlPizarra";
            this.wizardControlPizarra.NextText = "&Siguiente>";
            this.wizardControlPizarra.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.wizardPizarra});
            this.wizardControlPizarra.Size = new System.Drawing.Size(693, 691);
            this.wizardControlPizarra.Text = "Visualización Pizarra";
            this.wizardControlPizarra.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControlPizarra.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.WizardControlPizarraSelectedPageChanged);
            this.wizardControlPizarra.FinishClick += new System.ComponentModel.CancelEventHandler(this.WizardControlPizarraFinishClick);
            this.wizardControlPizarra.CancelClick += new System.ComponentModel.CancelEventHandler(this.WizardControlPizarraCancelClick);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Controls.Add(this.txtPassword);
            this.welcomeWizardPage.Controls.Add(this.txtUsuario);
            this.welcomeWizardPage.Controls.Add(this.lblPassword);
            this.welcomeWizardPage.Controls.Add(this.lblUsuario);
            this.welcomeWizardPage.Controls.Add(this.pictureBox3);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(633, 529);
            this.welcomeWizardPage.Text = "Autenticación Oficina Virtual";
            this.welcomeWizardPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.WelcomeWizardPagePageValidating);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(280, 121);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(138, 20);
            this.txtPassword.TabIndex = 20;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(280, 75);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(138, 20);
            this.txtUsuario.TabIndex = 19;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(208, 124);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(64, 13);
            this.lblPassword.TabIndex = 18;
            this.lblPassword.Text = "Contraseña:";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(208, 78);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(49, 13);
            this.lblUsuario.TabIndex = 17;
            this.lblUsuario.Text = "Usuario: ";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.InitialImage")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(633, 529);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;
            // 
            // wizardPizarra
            // 
            this.wizardPizarra.AllowNext = false;
            this.wizardPizarra.Controls.Add(this.gridControlComunicados);
            this.wizardPizarra.Controls.Add(this.lblComunicados);
            this.wizardPizarra.Controls.Add(this.gridControlPlazos);
            this.wizardPizarra.Controls.Add(this.lblPlazos);
            this.wizardPizarra.Controls.Add(this.gridControlIndicadores);
            this.wizardPizarra.Controls.Add(this.lblMensajeIndicadores);
            this.wizardPizarra.Name = "wizardPizarra";
            this.wizardPizarra.Size = new System.Drawing.Size(633, 529);
            this.wizardPizarra.Text = "Datos Pizarra Tributaria";
            // 
            // gridControlComunicados
            // 
            this.gridControlComunicados.Location = new System.Drawing.Point(26, 355);
            this.gridControlComunicados.MainView = this.gridViewComunicados;
            this.gridControlComunicados.Name = "gridControlComunicados";
            this.gridControlComunicados.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRichTextEdit,
            this.repositoryItemMemoEdit1});
            this.gridControlComunicados.Size = new System.Drawing.Size(594, 170);
            this.gridControlComunicados.TabIndex = 34;
            this.gridControlComunicados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewComunicados});
            // 
            // gridViewComunicados
            // 
            this.gridViewComunicados.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnTramite,
            this.gridColumnFechaFin,
            this.gridColumnMensaje});
            this.gridViewComunicados.GridControl = this.gridControlComunicados;
            this.gridViewComunicados.Name = "gridViewComunicados";
            this.gridViewComunicados.OptionsView.RowAutoHeight = true;
            this.gridViewComunicados.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnTramite
            // 
            this.gridColumnTramite.Caption = "TRAMITE";
            this.gridColumnTramite.FieldName = "IdCaso";
            this.gridColumnTramite.Name = "gridColumnTramite";
            this.gridColumnTramite.OptionsColumn.AllowEdit = false;
            this.gridColumnTramite.Visible = true;
            this.gridColumnTramite.VisibleIndex = 0;
            this.gridColumnTramite.Width = 80;
            // 
            // gridColumnFechaFin
            // 
            this.gridColumnFechaFin.Caption = "FECHA";
            this.gridColumnFechaFin.FieldName = "FechaFin";
            this.gridColumnFechaFin.Name = "gridColumnFechaFin";
            this.gridColumnFechaFin.OptionsColumn.AllowEdit = false;
            this.gridColumnFechaFin.Visible = true;
            this.gridColumnFechaFin.VisibleIndex = 1;
            this.gridColumnFechaFin.Width = 80;
            // 
            // gridColumnMensaje
            // 
            this.gridColumnMensaje.Caption = "MENSAJE";
            this.gridColumnMensaje.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumnMensaje.FieldName = "Mensaje";
            this.gridColumnMensaje.Name = "gridColumnMensaje";
            this.gridColumnMensaje.OptionsColumn.AllowEdit = false;
            this.gridColumnMensaje.Visible = true;
            this.gridColumnMensaje.VisibleIndex = 2;
            this.gridColumnMensaje.Width = 416;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // repositoryItemRichTextEdit
            // 
            this.repositoryItemRichTextEdit.Name = "repositoryItemRichTextEdit";
            this.repositoryItemRichTextEdit.ShowCaretInReadOnly = false;
            // 
            // lblComunicados
            // 
            this.lblComunicados.AutoSize = true;
            this.lblComunicados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComunicados.Location = new System.Drawing.Point(3, 339);
            this.lblComunicados.Name = "lblComunicados";
            this.lblComunicados.Size = new System.Drawing.Size(202, 13);
            this.lblComunicados.TabIndex = 33;
            this.lblComunicados.Text = "Comunicados de la Oficina Virtual:";
            // 
            // gridControlPlazos
            // 
            this.gridControlPlazos.Location = new System.Drawing.Point(39, 221);
            this.gridControlPlazos.MainView = this.gridViewPlazos;
            this.gridControlPlazos.Name = "gridControlPlazos";
            this.gridControlPlazos.Size = new System.Drawing.Size(440, 115);
            this.gridControlPlazos.TabIndex = 32;
            this.gridControlPlazos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPlazos});
            // 
            // gridViewPlazos
            // 
            this.gridViewPlazos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnFormulario,
            this.gridColumnPeriodo,
            this.gridColumnFecha});
            this.gridViewPlazos.GridControl = this.gridControlPlazos;
            this.gridViewPlazos.Name = "gridViewPlazos";
            this.gridViewPlazos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnFormulario
            // 
            this.gridColumnFormulario.Caption = "FORMULARIO";
            this.gridColumnFormulario.FieldName = "Formulario";
            this.gridColumnFormulario.Name = "gridColumnFormulario";
            this.gridColumnFormulario.OptionsColumn.AllowEdit = false;
            this.gridColumnFormulario.Visible = true;
            this.gridColumnFormulario.VisibleIndex = 0;
            // 
            // gridColumnPeriodo
            // 
            this.gridColumnPeriodo.Caption = "PERIODO";
            this.gridColumnPeriodo.FieldName = "Periodo";
            this.gridColumnPeriodo.Name = "gridColumnPeriodo";
            this.gridColumnPeriodo.OptionsColumn.AllowEdit = false;
            this.gridColumnPeriodo.Visible = true;
            this.gridColumnPeriodo.VisibleIndex = 1;
            // 
            // gridColumnFecha
            // 
            this.gridColumnFecha.Caption = "FECHA";
            this.gridColumnFecha.FieldName = "Fecha";
            this.gridColumnFecha.Name = "gridColumnFecha";
            this.gridColumnFecha.OptionsColumn.AllowEdit = false;
            this.gridColumnFecha.Visible = true;
            this.gridColumnFecha.VisibleIndex = 2;
            // 
            // lblPlazos
            // 
            this.lblPlazos.AutoSize = true;
            this.lblPlazos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlazos.Location = new System.Drawing.Point(9, 205);
            this.lblPlazos.Name = "lblPlazos";
            this.lblPlazos.Size = new System.Drawing.Size(356, 13);
            this.lblPlazos.TabIndex = 31;
            this.lblPlazos.Text = "Tome en cuenta el vencimiento de los siguientes Formularios:";
            // 
            // gridControlIndicadores
            // 
            this.gridControlIndicadores.Location = new System.Drawing.Point(31, 24);
            this.gridControlIndicadores.MainView = this.gridViewIndicadores;
            this.gridControlIndicadores.Name = "gridControlIndicadores";
            this.gridControlIndicadores.Size = new System.Drawing.Size(347, 154);
            this.gridControlIndicadores.TabIndex = 30;
            this.gridControlIndicadores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIndicadores});
            // 
            // gridViewIndicadores
            // 
            this.gridViewIndicadores.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnLlave,
            this.gridColumnValor});
            this.gridViewIndicadores.GridControl = this.gridControlIndicadores;
            this.gridViewIndicadores.Name = "gridViewIndicadores";
            this.gridViewIndicadores.OptionsView.ShowColumnHeaders = false;
            this.gridViewIndicadores.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnLlave
            // 
            this.gridColumnLlave.Caption = "DATO";
            this.gridColumnLlave.FieldName = "Llave";
            this.gridColumnLlave.Name = "gridColumnLlave";
            this.gridColumnLlave.OptionsColumn.AllowEdit = false;
            this.gridColumnLlave.Visible = true;
            this.gridColumnLlave.VisibleIndex = 0;
            this.gridColumnLlave.Width = 150;
            // 
            // gridColumnValor
            // 
            this.gridColumnValor.Caption = "VALOR";
            this.gridColumnValor.FieldName = "Valor";
            this.gridColumnValor.Name = "gridColumnValor";
            this.gridColumnValor.OptionsColumn.AllowEdit = false;
            this.gridColumnValor.Visible = true;
            this.gridColumnValor.VisibleIndex = 1;
            this.gridColumnValor.Width = 179;
            // 
            // lblMensajeIndicadores
            // 
            this.lblMensajeIndicadores.AutoSize = true;
            this.lblMensajeIndicadores.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensajeIndicadores.Location = new System.Drawing.Point(9, 8);
            this.lblMensajeIndicadores.Name = "lblMensajeIndicadores";
            this.lblMensajeIndicadores.Size = new System.Drawing.Size(203, 13);
            this.lblMensajeIndicadores.TabIndex = 29;
            this.lblMensajeIndicadores.Text = "Información de Interés Para usted:";
            // 
            // PizarraTributaria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 691);
            this.ControlBox = false;
            this.Controls.Add(this.wizardControlPizarra);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PizarraTributaria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pizarra Tributaria";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlPizarra)).EndInit();
            this.wizardControlPizarra.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.wizardPizarra.ResumeLayout(false);
            this.wizardPizarra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlComunicados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewComunicados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPlazos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPlazos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIndicadores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIndicadores)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControlPizarra;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
        private DevExpress.XtraWizard.CompletionWizardPage wizardPizarra;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DevExpress.XtraGrid.GridControl gridControlIndicadores;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewIndicadores;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLlave;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValor;
        private System.Windows.Forms.Label lblMensajeIndicadores;
        private DevExpress.XtraGrid.GridControl gridControlPlazos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPlazos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFormulario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPeriodo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFecha;
        private System.Windows.Forms.Label lblPlazos;
        private DevExpress.XtraGrid.GridControl gridControlComunicados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewComunicados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTramite;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFechaFin;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMensaje;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit;
        private System.Windows.Forms.Label lblComunicados;
    }
}
