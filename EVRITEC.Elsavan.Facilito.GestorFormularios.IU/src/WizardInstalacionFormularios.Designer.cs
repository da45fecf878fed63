namespace EVRITEC.Elsavan.Facilito.GestorFormularios.IU
{
    partial class WizardInstalacionFormularios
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
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardInstalacionFormularios));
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
            this.wizardPageInstalacionOffLine = new DevExpress.XtraWizard.WizardPage();
            this.btnAbrir = new System.Windows.Forms.Button();
            this.txtFormulario = new System.Windows.Forms.TextBox();
            this.lblFromularioDescargado = new System.Windows.Forms.Label();
            this.txtDetalleOffLine = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.txtBienvenida = new System.Windows.Forms.TextBox();
            this.pictureBoxInicio = new System.Windows.Forms.PictureBox();
            this.wizardPageAutenticacion = new DevExpress.XtraWizard.WizardPage();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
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
            this.wizardPageInstalacionOffLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInicio)).BeginInit();
            this.wizardPageAutenticacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControlInstalacionFormularios
            // 
            this.wizardControlInstalacionFormularios.CancelText = "Cancelar";
            this.wizardControlInstalacionFormularios.Controls.Add(this.completionWizardPage);
            this.wizardControlInstalacionFormularios.Controls.Add(this.wizardPageInstalacionOnLine);
            this.wizardControlInstalacionFormularios.Controls.Add(this.wizardPageInstalacionOffLine);
            this.wizardControlInstalacionFormularios.Controls.Add(this.welcomeWizardPage);
            this.wizardControlInstalacionFormularios.Controls.Add(this.wizardPageAutenticacion);
            this.wizardControlInstalacionFormularios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControlInstalacionFormularios.FinishText = "&Finalizar";
            this.wizardControlInstalacionFormularios.Location = new System.Drawing.Point(0, 0);
            this.wizardControlInstalacionFormularios.Name = "wizardControlInstalacionFormularios";
            this.wizardControlInstalacionFormularios.NextText = "&Siguiente >";
            this.wizardControlInstalacionFormularios.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.wizardPageAutenticacion,
            this.wizardPageInstalacionOnLine,
            this.wizardPageInstalacionOffLine,
            this.completionWizardPage});
            this.wizardControlInstalacionFormularios.Size = new System.Drawing.Size(784, 486);
            this.wizardControlInstalacionFormularios.Text = "Asistente de Instalación de Módulos.";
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
            this.lblFinalizacion.Size = new System.Drawing.Size(350, 13);
            this.lblFinalizacion.TabIndex = 0;
            this.lblFinalizacion.Text = "Felicidades, el (los) módulos seleccionados se instalaron correctamente.";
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
            this.wizardPageInstalacionOnLine.Text = "Descarga e Instalación de Módulos (Con conexión).";
            // 
            // pictureBoxActualizando
            // 
            this.pictureBoxActualizando.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxActualizando.Image")));
            this.pictureBoxActualizando.Location = new System.Drawing.Point(570, 281);
            this.pictureBoxActualizando.Name = "pictureBoxActualizando";
            this.pictureBoxActualizando.Size = new System.Drawing.Size(23, 23);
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
            this.gridColumnDescripcion.Width = 143;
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
            this.gridColumnVersion.Width = 59;
            // 
            // gridColumnTamanio
            // 
            this.gridColumnTamanio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnTamanio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumnTamanio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumnTamanio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumnTamanio.Caption = "TAMAÑO (MB)";
            this.gridColumnTamanio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnTamanio.FieldName = "Tamanio";
            this.gridColumnTamanio.Name = "gridColumnTamanio";
            this.gridColumnTamanio.OptionsColumn.AllowEdit = false;
            this.gridColumnTamanio.OptionsColumn.AllowMove = false;
            this.gridColumnTamanio.Visible = true;
            this.gridColumnTamanio.VisibleIndex = 2;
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
            this.gridColumnInstalado.VisibleIndex = 3;
            this.gridColumnInstalado.Width = 71;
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
            this.gridColumnInstalar.Caption = "INSTALAR";
            this.gridColumnInstalar.ColumnEdit = this.repositoryItemCheckEdit;
            this.gridColumnInstalar.FieldName = "Instalar";
            this.gridColumnInstalar.Name = "gridColumnInstalar";
            this.gridColumnInstalar.OptionsColumn.AllowEdit = false;
            this.gridColumnInstalar.OptionsColumn.AllowMove = false;
            this.gridColumnInstalar.Visible = true;
            this.gridColumnInstalar.VisibleIndex = 4;
            this.gridColumnInstalar.Width = 88;
            // 
            // btnInstalarOnLine
            // 
            this.btnInstalarOnLine.Location = new System.Drawing.Point(608, 281);
            this.btnInstalarOnLine.Name = "btnInstalarOnLine";
            this.btnInstalarOnLine.Size = new System.Drawing.Size(113, 23);
            this.btnInstalarOnLine.TabIndex = 2;
            this.btnInstalarOnLine.Text = "&Descargar / Instalar";
            this.btnInstalarOnLine.Click += new System.EventHandler(this.BtnInstalarOnLineClick);
            // 
            // lblLeyendaOnLine
            // 
            this.lblLeyendaOnLine.AutoSize = true;
            this.lblLeyendaOnLine.Location = new System.Drawing.Point(0, 3);
            this.lblLeyendaOnLine.Name = "lblLeyendaOnLine";
            this.lblLeyendaOnLine.Size = new System.Drawing.Size(226, 13);
            this.lblLeyendaOnLine.TabIndex = 1;
            this.lblLeyendaOnLine.Text = "Por favor seleccione los módulos a descargar:";
            // 
            // wizardPageInstalacionOffLine
            // 
            this.wizardPageInstalacionOffLine.Controls.Add(this.btnAbrir);
            this.wizardPageInstalacionOffLine.Controls.Add(this.txtFormulario);
            this.wizardPageInstalacionOffLine.Controls.Add(this.lblFromularioDescargado);
            this.wizardPageInstalacionOffLine.Controls.Add(this.txtDetalleOffLine);
            this.wizardPageInstalacionOffLine.Controls.Add(this.pictureBox1);
            this.wizardPageInstalacionOffLine.Name = "wizardPageInstalacionOffLine";
            this.wizardPageInstalacionOffLine.Size = new System.Drawing.Size(724, 324);
            this.wizardPageInstalacionOffLine.Text = "Instalación de Módulos (Evritec conexión).";
            // 
            // btnAbrir
            // 
            this.btnAbrir.Location = new System.Drawing.Point(565, 122);
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Size = new System.Drawing.Size(51, 23);
            this.btnAbrir.TabIndex = 3;
            this.btnAbrir.Text = "Abrir";
            this.btnAbrir.UseVisualStyleBackColor = true;
            this.btnAbrir.Click += new System.EventHandler(this.BtnAbrirClick);
            // 
            // txtFormulario
            // 
            this.txtFormulario.Location = new System.Drawing.Point(320, 124);
            this.txtFormulario.Name = "txtFormulario";
            this.txtFormulario.Size = new System.Drawing.Size(239, 21);
            this.txtFormulario.TabIndex = 2;
            // 
            // lblFromularioDescargado
            // 
            this.lblFromularioDescargado.AutoSize = true;
            this.lblFromularioDescargado.Location = new System.Drawing.Point(200, 127);
            this.lblFromularioDescargado.Name = "lblFromularioDescargado";
            this.lblFromularioDescargado.Size = new System.Drawing.Size(105, 13);
            this.lblFromularioDescargado.TabIndex = 1;
            this.lblFromularioDescargado.Text = "Módulo Descargado:";
            // 
            // txtDetalleOffLine
            // 
            this.txtDetalleOffLine.BackColor = System.Drawing.Color.White;
            this.txtDetalleOffLine.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDetalleOffLine.Location = new System.Drawing.Point(200, 4);
            this.txtDetalleOffLine.Multiline = true;
            this.txtDetalleOffLine.Name = "txtDetalleOffLine";
            this.txtDetalleOffLine.ReadOnly = true;
            this.txtDetalleOffLine.Size = new System.Drawing.Size(516, 100);
            this.txtDetalleOffLine.TabIndex = 0;
            this.txtDetalleOffLine.Text = resources.GetString("txtDetalleOffLine.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::EVRITEC.Elsavan.Facilito.GestorFormularios.IU.Properties.Resources.WIZARD;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(724, 324);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Controls.Add(this.txtBienvenida);
            this.welcomeWizardPage.Controls.Add(this.pictureBoxInicio);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(724, 324);
            this.welcomeWizardPage.Text = "Guía de Instalación";
            // 
            // txtBienvenida
            // 
            this.txtBienvenida.BackColor = System.Drawing.Color.White;
            this.txtBienvenida.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBienvenida.Location = new System.Drawing.Point(199, 17);
            this.txtBienvenida.Multiline = true;
            this.txtBienvenida.Name = "txtBienvenida";
            this.txtBienvenida.ReadOnly = true;
            this.txtBienvenida.Size = new System.Drawing.Size(500, 60);
            this.txtBienvenida.TabIndex = 0;
            this.txtBienvenida.Text = "Este asistente le guiará en los pasos requeridos para la descarga  y posterior Ins" +
    "talación de los módulos requeridos por usted.";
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
            // wizardPageAutenticacion
            // 
            this.wizardPageAutenticacion.Controls.Add(this.txtPassword);
            this.wizardPageAutenticacion.Controls.Add(this.txtUsuario);
            this.wizardPageAutenticacion.Controls.Add(this.lblPassword);
            this.wizardPageAutenticacion.Controls.Add(this.lblUsuario);
            this.wizardPageAutenticacion.Controls.Add(this.pictureBox3);
            this.wizardPageAutenticacion.Name = "wizardPageAutenticacion";
            this.wizardPageAutenticacion.Size = new System.Drawing.Size(724, 324);
            this.wizardPageAutenticacion.Text = "Autenticación Oficina Virtual";
            this.wizardPageAutenticacion.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.WizardPageAutenticacionPageValidating);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(345, 73);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(138, 21);
            this.txtPassword.TabIndex = 16;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(345, 27);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(138, 21);
            this.txtUsuario.TabIndex = 15;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(273, 76);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(67, 13);
            this.lblPassword.TabIndex = 14;
            this.lblPassword.Text = "Contraseña:";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(273, 30);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(50, 13);
            this.lblUsuario.TabIndex = 13;
            this.lblUsuario.Text = "Usuario: ";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox3.Image = global::EVRITEC.Elsavan.Facilito.GestorFormularios.IU.Properties.Resources.WIZARD;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(724, 324);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 9;
            this.pictureBox3.TabStop = false;
            // 
            // WizardInstalacionFormularios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 486);
            this.ControlBox = false;
            this.Controls.Add(this.wizardControlInstalacionFormularios);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(-50, 0);
            this.Name = "WizardInstalacionFormularios";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Asistente de Instalación";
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
            this.wizardPageInstalacionOffLine.ResumeLayout(false);
            this.wizardPageInstalacionOffLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInicio)).EndInit();
            this.wizardPageAutenticacion.ResumeLayout(false);
            this.wizardPageAutenticacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraWizard.WizardControl wizardControlInstalacionFormularios;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
        private System.Windows.Forms.TextBox txtBienvenida;
        private DevExpress.XtraWizard.WizardPage wizardPageInstalacionOnLine;
        private DevExpress.XtraEditors.SimpleButton btnInstalarOnLine;
        private System.Windows.Forms.Label lblLeyendaOnLine;
        private DevExpress.XtraWizard.WizardPage wizardPageInstalacionOffLine;
        private System.Windows.Forms.TextBox txtFormulario;
        private System.Windows.Forms.Label lblFromularioDescargado;

        #endregion
        private System.Windows.Forms.TextBox txtDetalleOffLine;
        private System.Windows.Forms.Button btnAbrir;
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
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBoxInicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdentificador;
        private System.Windows.Forms.PictureBox pictureBoxActualizando;
        private DevExpress.XtraWizard.WizardPage wizardPageAutenticacion;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
