namespace EVRITEC.Elsavan.Facilito.GestorFormularios.IU
{
    partial class WizardDesinstalacionFormularios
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

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardDesinstalacionFormularios));
            this.wizardControlInstalacionFormularios = new DevExpress.XtraWizard.WizardControl();
            this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.lblFinalizacion = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.wizardPageInstalacionOnLine = new DevExpress.XtraWizard.WizardPage();
            this.pictureBoxActualizando = new System.Windows.Forms.PictureBox();
            this.gridControlFormularios = new DevExpress.XtraGrid.GridControl();
            this.gridViewFormularios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnIdentificador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFormularioD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSigla = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAplicable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTamanio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnInstalado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumnInstalar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnInstalarOnLine = new DevExpress.XtraEditors.SimpleButton();
            this.lblLeyendaOnLine = new System.Windows.Forms.Label();
            this.welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.txtBienvenida = new System.Windows.Forms.TextBox();
            this.pictureBoxInicio = new System.Windows.Forms.PictureBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlInstalacionFormularios)).BeginInit();
            this.wizardControlInstalacionFormularios.SuspendLayout();
            this.completionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.wizardPageInstalacionOnLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActualizando)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFormularios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFormularios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInicio)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControlInstalacionFormularios
            // 
            this.wizardControlInstalacionFormularios.CancelText = "Cancelar";
            this.wizardControlInstalacionFormularios.Controls.Add(this.completionWizardPage);
            this.wizardControlInstalacionFormularios.Controls.Add(this.wizardPageInstalacionOnLine);
            this.wizardControlInstalacionFormularios.Controls.Add(this.welcomeWizardPage);
            this.wizardControlInstalacionFormularios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControlInstalacionFormularios.FinishText = "&Finalizar";
            this.wizardControlInstalacionFormularios.Location = new System.Drawing.Point(0, 0);
            this.wizardControlInstalacionFormularios.Name = "wizardControlInstalacionFormularios";
            this.wizardControlInstalacionFormularios.NextText = "&Siguiente >";
            this.wizardControlInstalacionFormularios.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.wizardPageInstalacionOnLine,
            this.completionWizardPage});
            this.wizardControlInstalacionFormularios.Size = new System.Drawing.Size(784, 486);
            this.wizardControlInstalacionFormularios.Text = "Asistente de Desinstalación de Módulos";
            this.wizardControlInstalacionFormularios.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControlInstalacionFormularios.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.WizardControlInstalacionFormulariosSelectedPageChanged);
            this.wizardControlInstalacionFormularios.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.WizardControlInstalacionFormulariosSelectedPageChanging);
            this.wizardControlInstalacionFormularios.CancelClick += new System.ComponentModel.CancelEventHandler(this.WizardControlInstalacionFormulariosCancelClick);
            this.wizardControlInstalacionFormularios.FinishClick += new System.ComponentModel.CancelEventHandler(this.WizardControlInstalacionFormulariosFinishClick);
            // 
            // completionWizardPage
            // 
            this.completionWizardPage.Controls.Add(this.lblFinalizacion);
            this.completionWizardPage.Controls.Add(this.pictureBox2);
            this.completionWizardPage.Name = "completionWizardPage";
            this.completionWizardPage.Size = new System.Drawing.Size(724, 324);
            this.completionWizardPage.Text = "Asistente Finalizado";
            // 
            // lblFinalizacion
            // 
            this.lblFinalizacion.AutoSize = true;
            this.lblFinalizacion.Location = new System.Drawing.Point(216, 31);
            this.lblFinalizacion.Name = "lblFinalizacion";
            this.lblFinalizacion.Size = new System.Drawing.Size(367, 13);
            this.lblFinalizacion.TabIndex = 0;
            this.lblFinalizacion.Text = "Felicidades, el (los) módulos seleccionados se desinstalaron correctamente.";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Image = global::EVRITEC.Elsavan.Facilito.GestorFormularios.IU.Properties.Resources.WIZARD;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(724, 324);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // wizardPageInstalacionOnLine
            // 
            this.wizardPageInstalacionOnLine.Controls.Add(this.pictureBoxActualizando);
            this.wizardPageInstalacionOnLine.Controls.Add(this.gridControlFormularios);
            this.wizardPageInstalacionOnLine.Controls.Add(this.btnInstalarOnLine);
            this.wizardPageInstalacionOnLine.Controls.Add(this.lblLeyendaOnLine);
            this.wizardPageInstalacionOnLine.Name = "wizardPageInstalacionOnLine";
            this.wizardPageInstalacionOnLine.Size = new System.Drawing.Size(724, 324);
            this.wizardPageInstalacionOnLine.Text = "Lista de módulos instalados";
            // 
            // pictureBoxActualizando
            // 
            this.pictureBoxActualizando.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxActualizando.Image")));
            this.pictureBoxActualizando.Location = new System.Drawing.Point(574, 281);
            this.pictureBoxActualizando.Name = "pictureBoxActualizando";
            this.pictureBoxActualizando.Size = new System.Drawing.Size(28, 21);
            this.pictureBoxActualizando.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxActualizando.TabIndex = 5;
            this.pictureBoxActualizando.TabStop = false;
            this.pictureBoxActualizando.Visible = false;
            // 
            // gridControlFormularios
            // 
            this.gridControlFormularios.Location = new System.Drawing.Point(3, 19);
            this.gridControlFormularios.MainView = this.gridViewFormularios;
            this.gridControlFormularios.Name = "gridControlFormularios";
            this.gridControlFormularios.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit});
            this.gridControlFormularios.Size = new System.Drawing.Size(718, 260);
            this.gridControlFormularios.TabIndex = 4;
            this.gridControlFormularios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFormularios});
            // 
            // gridViewFormularios
            // 
            this.gridViewFormularios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnIdentificador,
            this.gridColumnFormularioD,
            this.gridColumnSigla,
            this.gridColumnDescripcion,
            this.gridColumnAplicable,
            this.gridColumnVersion,
            this.gridColumnTamanio,
            this.gridColumnInstalado,
            this.gridColumnInstalar});
            this.gridViewFormularios.GridControl = this.gridControlFormularios;
            this.gridViewFormularios.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridViewFormularios.Name = "gridViewFormularios";
            this.gridViewFormularios.OptionsView.ShowGroupPanel = false;
            this.gridViewFormularios.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.GridViewFormulariosRowCellClick);
            // 
            // gridColumnIdentificador
            // 
            this.gridColumnIdentificador.Caption = "IDENTIFICADOR";
            this.gridColumnIdentificador.FieldName = "Identificador";
            this.gridColumnIdentificador.Name = "gridColumnIdentificador";
            this.gridColumnIdentificador.OptionsColumn.AllowEdit = false;
            // 
            // gridColumnFormularioD
            // 
            this.gridColumnFormularioD.Caption = "FORMULARIO";
            this.gridColumnFormularioD.FieldName = "Formulario";
            this.gridColumnFormularioD.Name = "gridColumnFormularioD";
            this.gridColumnFormularioD.OptionsColumn.AllowEdit = false;
            this.gridColumnFormularioD.OptionsColumn.AllowMove = false;
            this.gridColumnFormularioD.Width = 77;
            // 
            // gridColumnSigla
            // 
            this.gridColumnSigla.Caption = "SIGLA";
            this.gridColumnSigla.FieldName = "SiglaImpuesto";
            this.gridColumnSigla.Name = "gridColumnSigla";
            this.gridColumnSigla.OptionsColumn.AllowEdit = false;
            this.gridColumnSigla.OptionsColumn.AllowMove = false;
            this.gridColumnSigla.Width = 70;
            // 
            // gridColumnDescripcion
            // 
            this.gridColumnDescripcion.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnDescripcion.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumnDescripcion.Caption = "DESCRIPCION";
            this.gridColumnDescripcion.FieldName = "DescripcionImpuesto";
            this.gridColumnDescripcion.Name = "gridColumnDescripcion";
            this.gridColumnDescripcion.OptionsColumn.AllowEdit = false;
            this.gridColumnDescripcion.OptionsColumn.AllowMove = false;
            this.gridColumnDescripcion.Visible = true;
            this.gridColumnDescripcion.VisibleIndex = 0;
            this.gridColumnDescripcion.Width = 402;
            // 
            // gridColumnAplicable
            // 
            this.gridColumnAplicable.Caption = "APLICABLE";
            this.gridColumnAplicable.FieldName = "DescripcionFormulario";
            this.gridColumnAplicable.Name = "gridColumnAplicable";
            this.gridColumnAplicable.OptionsColumn.AllowEdit = false;
            this.gridColumnAplicable.OptionsColumn.AllowMove = false;
            this.gridColumnAplicable.Width = 143;
            // 
            // gridColumnVersion
            // 
            this.gridColumnVersion.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnVersion.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumnVersion.Caption = "VERSION";
            this.gridColumnVersion.FieldName = "Version";
            this.gridColumnVersion.Name = "gridColumnVersion";
            this.gridColumnVersion.OptionsColumn.AllowEdit = false;
            this.gridColumnVersion.OptionsColumn.AllowMove = false;
            this.gridColumnVersion.Visible = true;
            this.gridColumnVersion.VisibleIndex = 1;
            this.gridColumnVersion.Width = 118;
            // 
            // gridColumnTamanio
            // 
            this.gridColumnTamanio.Caption = "TAMAÑO (KB)";
            this.gridColumnTamanio.DisplayFormat.FormatString = "{0:0.000}";
            this.gridColumnTamanio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnTamanio.FieldName = "Tamanio";
            this.gridColumnTamanio.Name = "gridColumnTamanio";
            this.gridColumnTamanio.OptionsColumn.AllowEdit = false;
            this.gridColumnTamanio.OptionsColumn.AllowMove = false;
            this.gridColumnTamanio.Width = 59;
            // 
            // gridColumnInstalado
            // 
            this.gridColumnInstalado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnInstalado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumnInstalado.Caption = "INSTALADO";
            this.gridColumnInstalado.ColumnEdit = this.repositoryItemCheckEdit;
            this.gridColumnInstalado.FieldName = "Instalado";
            this.gridColumnInstalado.Name = "gridColumnInstalado";
            this.gridColumnInstalado.OptionsColumn.AllowEdit = false;
            this.gridColumnInstalado.OptionsColumn.AllowMove = false;
            this.gridColumnInstalado.Visible = true;
            this.gridColumnInstalado.VisibleIndex = 2;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            // 
            // gridColumnInstalar
            // 
            this.gridColumnInstalar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnInstalar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumnInstalar.Caption = "DESINSTALAR";
            this.gridColumnInstalar.ColumnEdit = this.repositoryItemCheckEdit;
            this.gridColumnInstalar.FieldName = "Instalar";
            this.gridColumnInstalar.Name = "gridColumnInstalar";
            this.gridColumnInstalar.OptionsColumn.AllowEdit = false;
            this.gridColumnInstalar.OptionsColumn.AllowMove = false;
            this.gridColumnInstalar.Visible = true;
            this.gridColumnInstalar.VisibleIndex = 3;
            this.gridColumnInstalar.Width = 105;
            // 
            // btnInstalarOnLine
            // 
            this.btnInstalarOnLine.Location = new System.Drawing.Point(608, 281);
            this.btnInstalarOnLine.Name = "btnInstalarOnLine";
            this.btnInstalarOnLine.Size = new System.Drawing.Size(113, 23);
            this.btnInstalarOnLine.TabIndex = 2;
            this.btnInstalarOnLine.Text = "&Desinstalar";
            this.btnInstalarOnLine.Click += new System.EventHandler(this.BtnDesinstalarClick);
            // 
            // lblLeyendaOnLine
            // 
            this.lblLeyendaOnLine.AutoSize = true;
            this.lblLeyendaOnLine.Location = new System.Drawing.Point(0, 3);
            this.lblLeyendaOnLine.Name = "lblLeyendaOnLine";
            this.lblLeyendaOnLine.Size = new System.Drawing.Size(230, 13);
            this.lblLeyendaOnLine.TabIndex = 1;
            this.lblLeyendaOnLine.Text = "Por favor seleccione los módulos a desinstalar:";
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Controls.Add(this.txtBienvenida);
            this.welcomeWizardPage.Controls.Add(this.pictureBoxInicio);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(724, 324);
            this.welcomeWizardPage.Text = "Guía de Desinstalación";
            // 
            // txtBienvenida
            // 
            this.txtBienvenida.BackColor = System.Drawing.Color.White;
            this.txtBienvenida.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBienvenida.Location = new System.Drawing.Point(200, 15);
            this.txtBienvenida.Multiline = true;
            this.txtBienvenida.Name = "txtBienvenida";
            this.txtBienvenida.ReadOnly = true;
            this.txtBienvenida.Size = new System.Drawing.Size(500, 60);
            this.txtBienvenida.TabIndex = 0;
            this.txtBienvenida.Text = "Este asistente le guiará en los pasos requeridos para la desinstalación de los módulos instalados.";
            // 
            // pictureBoxInicio
            // 
            this.pictureBoxInicio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxInicio.Image = global::EVRITEC.Elsavan.Facilito.GestorFormularios.IU.Properties.Resources.WIZARD;
            this.pictureBoxInicio.InitialImage = null;
            this.pictureBoxInicio.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxInicio.Name = "pictureBoxInicio";
            this.pictureBoxInicio.Size = new System.Drawing.Size(724, 324);
            this.pictureBoxInicio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxInicio.TabIndex = 3;
            this.pictureBoxInicio.TabStop = false;
            // 
            // WizardDesinstalacionFormularios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 486);
            this.ControlBox = false;
            this.Controls.Add(this.wizardControlInstalacionFormularios);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(-50, 0);
            this.Name = "WizardDesinstalacionFormularios";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Asistente de  Desinstalación";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControlInstalacionFormularios)).EndInit();
            this.wizardControlInstalacionFormularios.ResumeLayout(false);
            this.completionWizardPage.ResumeLayout(false);
            this.completionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.wizardPageInstalacionOnLine.ResumeLayout(false);
            this.wizardPageInstalacionOnLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActualizando)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFormularios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFormularios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInicio)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControlInstalacionFormularios;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
        private System.Windows.Forms.TextBox txtBienvenida;
        private DevExpress.XtraWizard.WizardPage wizardPageInstalacionOnLine;
        private DevExpress.XtraEditors.SimpleButton btnInstalarOnLine;
        private System.Windows.Forms.Label lblLeyendaOnLine;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label lblFinalizacion;
        private DevExpress.XtraGrid.GridControl gridControlFormularios;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFormularios;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFormularioD;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSigla;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescripcion;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAplicable;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnVersion;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTamanio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnInstalado;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnInstalar;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBoxInicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdentificador;
        private System.Windows.Forms.PictureBox pictureBoxActualizando;
    }
}
