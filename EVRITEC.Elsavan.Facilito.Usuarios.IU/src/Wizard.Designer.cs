namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    partial class Wizard
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpia los recursos que se estén utilizando.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard));
            this.wizardControl = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.pictureBoxInicio = new System.Windows.Forms.PictureBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.wizardPageRegistro = new DevExpress.XtraWizard.WizardPage();
            this.panelDependiente = new System.Windows.Forms.Panel();
            this.PnlIndependiente = new System.Windows.Forms.Panel();
            this.txtDomicilio = new DevExpress.XtraEditors.TextEdit();
            this.TxtRazon = new DevExpress.XtraEditors.TextEdit();
            this.LblDomicilio = new System.Windows.Forms.Label();
            this.LblRazon = new System.Windows.Forms.Label();
            this.checkBoxPasswordInde = new System.Windows.Forms.CheckBox();
            this.lblRepetirPassword = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.txtClaveIndependienteConfirmacion = new System.Windows.Forms.TextBox();
            this.txtClaveIndependiente = new System.Windows.Forms.TextBox();
            this.txtCorreoInde = new System.Windows.Forms.TextBox();
            this.txtTelefonoInde = new System.Windows.Forms.TextBox();
            this.txtNit = new System.Windows.Forms.TextBox();
            this.lblNit = new System.Windows.Forms.Label();
            this.PnlDependiente = new System.Windows.Forms.Panel();
            this.cmbExpedicion = new System.Windows.Forms.ComboBox();
            this.checkBoxPassword = new System.Windows.Forms.CheckBox();
            this.txtApellidoCasada = new System.Windows.Forms.TextBox();
            this.lblPrimerApellido = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.txtCorreo = new System.Windows.Forms.TextBox();
            this.txtPrimerApellido = new System.Windows.Forms.TextBox();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblSegundoApellido = new System.Windows.Forms.Label();
            this.lblDirDependiente = new System.Windows.Forms.Label();
            this.lblPasswordDependiente = new System.Windows.Forms.Label();
            this.txtDocumento = new System.Windows.Forms.TextBox();
            this.txtSegundoApellido = new System.Windows.Forms.TextBox();
            this.lblEmailDependiente = new System.Windows.Forms.Label();
            this.lblRepetirPasswordDependiente = new System.Windows.Forms.Label();
            this.lblTelDependiente = new System.Windows.Forms.Label();
            this.lblApellidoCasada = new System.Windows.Forms.Label();
            this.lblLugarExp = new System.Windows.Forms.Label();
            this.txtClaveDependienteConfirmacion = new System.Windows.Forms.TextBox();
            this.lblNoDoc = new System.Windows.Forms.Label();
            this.lblNombres = new System.Windows.Forms.Label();
            this.txtClaveDependiente = new System.Windows.Forms.TextBox();
            this.txtNombres = new System.Windows.Forms.TextBox();
            this.cmbTipoDocumento = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.lblTipoDoc = new System.Windows.Forms.Label();
            this.toolTipWizardUsuarios = new System.Windows.Forms.ToolTip();
            this.errorProviderWizard = new System.Windows.Forms.ErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInicio)).BeginInit();
            this.completionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.wizardPageRegistro.SuspendLayout();
            this.panelDependiente.SuspendLayout();
            this.PnlIndependiente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomicilio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRazon.Properties)).BeginInit();
            this.PnlDependiente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWizard)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.CancelText = "Cancelar";
            this.wizardControl.Controls.Add(this.welcomeWizardPage);
            this.wizardControl.Controls.Add(this.completionWizardPage);
            this.wizardControl.Controls.Add(this.wizardPageRegistro);
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.FinishText = "&Finalizar";
            this.wizardControl.Location = new System.Drawing.Point(0, 0);
            this.wizardControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.NextText = "&Siguiente>";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.wizardPageRegistro,
            this.completionWizardPage});
            this.wizardControl.Size = new System.Drawing.Size(784, 486);
            this.wizardControl.Text = "Asistente de CREACIÓN DE USUARIOS";
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.WizardControlCancelClick);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.WizardControlFinishClick);
            this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.WizardControlNextClick);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Controls.Add(this.txtDescripcion);
            this.welcomeWizardPage.Controls.Add(this.pictureBoxInicio);
            this.welcomeWizardPage.Controls.Add(this.lblDescripcion);
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.Size = new System.Drawing.Size(724, 324);
            this.welcomeWizardPage.Text = "Página 1 - Introducción";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BackColor = System.Drawing.Color.White;
            this.txtDescripcion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescripcion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescripcion.Location = new System.Drawing.Point(200, 0);
            this.txtDescripcion.Multiline = true;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.ReadOnly = true;
            this.txtDescripcion.Size = new System.Drawing.Size(500, 60);
            this.txtDescripcion.TabIndex = 1;
            this.txtDescripcion.Text = "Este asistente le guiará durante el proceso de creación de cuentas de usuarios tanto Dependientes como Contribuyentes. ";
            // 
            // pictureBoxInicio
            // 
            this.pictureBoxInicio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxInicio.ErrorImage = null;
            this.pictureBoxInicio.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInicio.Image")));
            this.pictureBoxInicio.InitialImage = null;
            this.pictureBoxInicio.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxInicio.Name = "pictureBoxInicio";
            this.pictureBoxInicio.Size = new System.Drawing.Size(724, 324);
            this.pictureBoxInicio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxInicio.TabIndex = 2;
            this.pictureBoxInicio.TabStop = false;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Location = new System.Drawing.Point(17, 22);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(0, 13);
            this.lblDescripcion.TabIndex = 0;
            // 
            // completionWizardPage
            // 
            this.completionWizardPage.AllowBack = false;
            this.completionWizardPage.AllowCancel = false;
            this.completionWizardPage.Controls.Add(this.label15);
            this.completionWizardPage.Controls.Add(this.pictureBox4);
            this.completionWizardPage.Name = "completionWizardPage";
            this.completionWizardPage.Size = new System.Drawing.Size(724, 324);
            this.completionWizardPage.Text = "Página 3 - Finalización.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(229, 36);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(234, 26);
            this.label15.TabIndex = 0;
            this.label15.Text = "Felicidades, usted ha creado un nuevo usuario. \r\nPulse el botón Finalizar.";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox4.Image = global::EVRITEC.Elsavan.Facilito.Usuarios.IU.Properties.Resources.WIZARD;
            this.pictureBox4.InitialImage = null;
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(724, 324);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // wizardPageRegistro
            // 
            this.wizardPageRegistro.Controls.Add(this.panelDependiente);
            this.wizardPageRegistro.Name = "wizardPageRegistro";
            this.wizardPageRegistro.Size = new System.Drawing.Size(724, 324);
            this.wizardPageRegistro.Text = "Página 2- Registro de datos.";
            this.wizardPageRegistro.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.WizardPageRegistroPageValidating);
            // 
            // panelDependiente
            // 
            this.panelDependiente.Controls.Add(this.PnlIndependiente);
            this.panelDependiente.Controls.Add(this.PnlDependiente);
            this.panelDependiente.Controls.Add(this.cmbTipoDocumento);
            this.panelDependiente.Controls.Add(this.label21);
            this.panelDependiente.Controls.Add(this.lblTipoDoc);
            this.panelDependiente.Location = new System.Drawing.Point(3, 5);
            this.panelDependiente.Name = "panelDependiente";
            this.panelDependiente.Size = new System.Drawing.Size(721, 319);
            this.panelDependiente.TabIndex = 0;
            // 
            // PnlIndependiente
            // 
            this.PnlIndependiente.Controls.Add(this.txtDomicilio);
            this.PnlIndependiente.Controls.Add(this.TxtRazon);
            this.PnlIndependiente.Controls.Add(this.LblDomicilio);
            this.PnlIndependiente.Controls.Add(this.LblRazon);
            this.PnlIndependiente.Controls.Add(this.checkBoxPasswordInde);
            this.PnlIndependiente.Controls.Add(this.lblRepetirPassword);
            this.PnlIndependiente.Controls.Add(this.lblPassword);
            this.PnlIndependiente.Controls.Add(this.lblEmail);
            this.PnlIndependiente.Controls.Add(this.lblTel);
            this.PnlIndependiente.Controls.Add(this.txtClaveIndependienteConfirmacion);
            this.PnlIndependiente.Controls.Add(this.txtClaveIndependiente);
            this.PnlIndependiente.Controls.Add(this.txtCorreoInde);
            this.PnlIndependiente.Controls.Add(this.txtTelefonoInde);
            this.PnlIndependiente.Controls.Add(this.txtNit);
            this.PnlIndependiente.Controls.Add(this.lblNit);
            this.PnlIndependiente.Location = new System.Drawing.Point(0, 34);
            this.PnlIndependiente.Name = "PnlIndependiente";
            this.PnlIndependiente.Size = new System.Drawing.Size(708, 219);
            this.PnlIndependiente.TabIndex = 3;
            // 
            // txtDomicilio
            // 
            this.txtDomicilio.Location = new System.Drawing.Point(120, 58);
            this.txtDomicilio.Name = "txtDomicilio";
            this.txtDomicilio.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtDomicilio.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtDomicilio.Properties.Mask.EditMask = "[A-Z0-9 .,ÁÉÍÓÚÜ()\\\\+&@\\-_/:°\"'Ñ]+";
            this.txtDomicilio.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDomicilio.Properties.MaxLength = 151;
            this.txtDomicilio.Size = new System.Drawing.Size(570, 20);
            this.txtDomicilio.TabIndex = 2;
            this.toolTipWizardUsuarios.SetToolTip(this.txtDomicilio, "Introduzca el Domicilio de su\r\nRazón Social.");
            // 
            // TxtRazon
            // 
            this.TxtRazon.EditValue = "";
            this.TxtRazon.Location = new System.Drawing.Point(120, 32);
            this.TxtRazon.Name = "TxtRazon";
            this.TxtRazon.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.TxtRazon.Properties.Appearance.Options.UseFont = true;
            this.TxtRazon.Properties.Mask.EditMask = "[A-Z0-9 .,ÁáÉéÍíÓóÚúÄäËëÏïÖöÜü()\\\\+&@\\-_/:°\\ (\"\")'Ñ]+";
            this.TxtRazon.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TxtRazon.Properties.MaxLength = 151;
            this.TxtRazon.Size = new System.Drawing.Size(570, 20);
            this.TxtRazon.TabIndex = 1;
            this.TxtRazon.Tag = "Phone (Regular)";
            this.toolTipWizardUsuarios.SetToolTip(this.TxtRazon, "Introduzca su Razón Social.");
            this.TxtRazon.EditValueChanged += new System.EventHandler(this.TxtRazon_EditValueChanged);
            // 
            // LblDomicilio
            // 
            this.LblDomicilio.AutoSize = true;
            this.LblDomicilio.Location = new System.Drawing.Point(49, 62);
            this.LblDomicilio.Name = "LblDomicilio";
            this.LblDomicilio.Size = new System.Drawing.Size(62, 13);
            this.LblDomicilio.TabIndex = 35;
            this.LblDomicilio.Text = "* Dirección:";
            this.LblDomicilio.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTipWizardUsuarios.SetToolTip(this.LblDomicilio, "Introduzca el Domicilio de su\r\nRazón Social.");
            // 
            // LblRazon
            // 
            this.LblRazon.AutoSize = true;
            this.LblRazon.Location = new System.Drawing.Point(28, 36);
            this.LblRazon.Name = "LblRazon";
            this.LblRazon.Size = new System.Drawing.Size(83, 13);
            this.LblRazon.TabIndex = 33;
            this.LblRazon.Text = " * Razón Social:";
            this.LblRazon.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTipWizardUsuarios.SetToolTip(this.LblRazon, "Introduzca su Razón Social.");
            this.LblRazon.Click += new System.EventHandler(this.LblRazon_Click);
            // 
            // checkBoxPasswordInde
            // 
            this.checkBoxPasswordInde.AutoSize = true;
            this.checkBoxPasswordInde.Checked = true;
            this.checkBoxPasswordInde.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPasswordInde.Location = new System.Drawing.Point(120, 136);
            this.checkBoxPasswordInde.Name = "checkBoxPasswordInde";
            this.checkBoxPasswordInde.Size = new System.Drawing.Size(104, 17);
            this.checkBoxPasswordInde.TabIndex = 5;
            this.checkBoxPasswordInde.Text = "Con contraseña.";
            this.toolTipWizardUsuarios.SetToolTip(this.checkBoxPasswordInde, "Proteja la confidencialidad de sus datos\r\ny evite pérdidas de los mismos\r\nestableciendo una contraseña.");
            this.checkBoxPasswordInde.UseVisualStyleBackColor = true;
            this.checkBoxPasswordInde.CheckedChanged += new System.EventHandler(this.CheckBoxPasswordIndeCheckedChanged);
            // 
            // lblRepetirPassword
            // 
            this.lblRepetirPassword.AutoSize = true;
            this.lblRepetirPassword.Location = new System.Drawing.Point(11, 188);
            this.lblRepetirPassword.Name = "lblRepetirPassword";
            this.lblRepetirPassword.Size = new System.Drawing.Size(101, 13);
            this.lblRepetirPassword.TabIndex = 28;
            this.lblRepetirPassword.Text = "Repetir Contraseña:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblRepetirPassword, "Vuelva a digitar la Contraseña introducida previamente.");
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(36, 164);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(75, 13);
            this.lblPassword.TabIndex = 29;
            this.lblPassword.Text = "** Contraseña:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblPassword, resources.GetString("lblPassword.ToolTip"));
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(288, 87);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(112, 13);
            this.lblEmail.TabIndex = 30;
            this.lblEmail.Text = "*** Correo Electrónico:";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTipWizardUsuarios.SetToolTip(this.lblEmail, resources.GetString("lblEmail.ToolTip"));
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.Location = new System.Drawing.Point(14, 88);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(97, 13);
            this.lblTel.TabIndex = 26;
            this.lblTel.Text = "*** Nº de Teléfono:";
            this.lblTel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTipWizardUsuarios.SetToolTip(this.lblTel, resources.GetString("lblTel.ToolTip"));
            // 
            // txtClaveIndependienteConfirmacion
            // 
            this.txtClaveIndependienteConfirmacion.Location = new System.Drawing.Point(120, 184);
            this.txtClaveIndependienteConfirmacion.MaxLength = 16;
            this.txtClaveIndependienteConfirmacion.Name = "txtClaveIndependienteConfirmacion";
            this.txtClaveIndependienteConfirmacion.Size = new System.Drawing.Size(137, 20);
            this.txtClaveIndependienteConfirmacion.TabIndex = 7;
            this.toolTipWizardUsuarios.SetToolTip(this.txtClaveIndependienteConfirmacion, "Vuelva a digitar la Contraseña introducida previamente.");
            this.txtClaveIndependienteConfirmacion.UseSystemPasswordChar = true;
            // 
            // txtClaveIndependiente
            // 
            this.txtClaveIndependiente.Location = new System.Drawing.Point(120, 160);
            this.txtClaveIndependiente.MaxLength = 16;
            this.txtClaveIndependiente.Name = "txtClaveIndependiente";
            this.txtClaveIndependiente.Size = new System.Drawing.Size(137, 20);
            this.txtClaveIndependiente.TabIndex = 6;
            this.toolTipWizardUsuarios.SetToolTip(this.txtClaveIndependiente, resources.GetString("txtClaveIndependiente.ToolTip"));
            this.txtClaveIndependiente.UseSystemPasswordChar = true;
            // 
            // txtCorreoInde
            // 
            this.txtCorreoInde.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtCorreoInde.Location = new System.Drawing.Point(407, 84);
            this.txtCorreoInde.MaxLength = 61;
            this.txtCorreoInde.Name = "txtCorreoInde";
            this.txtCorreoInde.Size = new System.Drawing.Size(283, 20);
            this.txtCorreoInde.TabIndex = 4;
            this.toolTipWizardUsuarios.SetToolTip(this.txtCorreoInde, resources.GetString("txtCorreoInde.ToolTip"));
            // 
            // txtTelefonoInde
            // 
            this.txtTelefonoInde.Location = new System.Drawing.Point(120, 84);
            this.txtTelefonoInde.MaxLength = 8;
            this.txtTelefonoInde.Name = "txtTelefonoInde";
            this.txtTelefonoInde.Size = new System.Drawing.Size(154, 20);
            this.txtTelefonoInde.TabIndex = 3;
            this.toolTipWizardUsuarios.SetToolTip(this.txtTelefonoInde, resources.GetString("txtTelefonoInde.ToolTip"));
            this.txtTelefonoInde.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtTelefonoIndeKeyPress);
            // 
            // txtNit
            // 
            this.txtNit.Location = new System.Drawing.Point(120, 6);
            this.txtNit.MaxLength = 12;
            this.txtNit.Name = "txtNit";
            this.txtNit.Size = new System.Drawing.Size(154, 20);
            this.txtNit.TabIndex = 0;
            this.toolTipWizardUsuarios.SetToolTip(this.txtNit, "Introduzca su Número de\r\nIdentificación Tributaria.");
            this.txtNit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNitKeyPress);
            // 
            // lblNit
            // 
            this.lblNit.AutoSize = true;
            this.lblNit.Location = new System.Drawing.Point(76, 10);
            this.lblNit.Name = "lblNit";
            this.lblNit.Size = new System.Drawing.Size(35, 13);
            this.lblNit.TabIndex = 22;
            this.lblNit.Text = "* NIT:";
            this.lblNit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTipWizardUsuarios.SetToolTip(this.lblNit, "Introduzca su Número de\r\nIdentificación Tributaria.");
            // 
            // PnlDependiente
            // 
            this.PnlDependiente.Controls.Add(this.cmbExpedicion);
            this.PnlDependiente.Controls.Add(this.checkBoxPassword);
            this.PnlDependiente.Controls.Add(this.txtApellidoCasada);
            this.PnlDependiente.Controls.Add(this.lblPrimerApellido);
            this.PnlDependiente.Controls.Add(this.txtDireccion);
            this.PnlDependiente.Controls.Add(this.txtCorreo);
            this.PnlDependiente.Controls.Add(this.txtPrimerApellido);
            this.PnlDependiente.Controls.Add(this.txtTelefono);
            this.PnlDependiente.Controls.Add(this.lblSegundoApellido);
            this.PnlDependiente.Controls.Add(this.lblDirDependiente);
            this.PnlDependiente.Controls.Add(this.lblPasswordDependiente);
            this.PnlDependiente.Controls.Add(this.txtDocumento);
            this.PnlDependiente.Controls.Add(this.txtSegundoApellido);
            this.PnlDependiente.Controls.Add(this.lblEmailDependiente);
            this.PnlDependiente.Controls.Add(this.lblRepetirPasswordDependiente);
            this.PnlDependiente.Controls.Add(this.lblTelDependiente);
            this.PnlDependiente.Controls.Add(this.lblApellidoCasada);
            this.PnlDependiente.Controls.Add(this.lblLugarExp);
            this.PnlDependiente.Controls.Add(this.txtClaveDependienteConfirmacion);
            this.PnlDependiente.Controls.Add(this.lblNoDoc);
            this.PnlDependiente.Controls.Add(this.lblNombres);
            this.PnlDependiente.Controls.Add(this.txtClaveDependiente);
            this.PnlDependiente.Controls.Add(this.txtNombres);
            this.PnlDependiente.Location = new System.Drawing.Point(3, 34);
            this.PnlDependiente.Name = "PnlDependiente";
            this.PnlDependiente.Size = new System.Drawing.Size(705, 219);
            this.PnlDependiente.TabIndex = 1;
            // 
            // cmbExpedicion
            // 
            this.cmbExpedicion.BackColor = System.Drawing.SystemColors.Window;
            this.cmbExpedicion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpedicion.FormattingEnabled = true;
            this.cmbExpedicion.Location = new System.Drawing.Point(404, 5);
            this.cmbExpedicion.Name = "cmbExpedicion";
            this.cmbExpedicion.Size = new System.Drawing.Size(154, 21);
            this.cmbExpedicion.TabIndex = 1;
            this.toolTipWizardUsuarios.SetToolTip(this.cmbExpedicion, "Seleccione el Lugar de Expedición\r\nde su Documento de Identificación.");
            // 
            // checkBoxPassword
            // 
            this.checkBoxPassword.AutoSize = true;
            this.checkBoxPassword.Checked = true;
            this.checkBoxPassword.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPassword.Location = new System.Drawing.Point(119, 136);
            this.checkBoxPassword.Name = "checkBoxPassword";
            this.checkBoxPassword.Size = new System.Drawing.Size(102, 17);
            this.checkBoxPassword.TabIndex = 9;
            this.checkBoxPassword.Text = "Con Contraseña";
            this.toolTipWizardUsuarios.SetToolTip(this.checkBoxPassword, "Proteja la confidencialidad de sus datos\r\ny evite pérdidas de los mismos\r\nestableciendo una contraseña.");
            this.checkBoxPassword.UseVisualStyleBackColor = true;
            this.checkBoxPassword.CheckedChanged += new System.EventHandler(this.CheckBoxPasswordCheckedChanged);
            // 
            // txtApellidoCasada
            // 
            this.txtApellidoCasada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtApellidoCasada.Location = new System.Drawing.Point(117, 58);
            this.txtApellidoCasada.MaxLength = 31;
            this.txtApellidoCasada.Name = "txtApellidoCasada";
            this.txtApellidoCasada.Size = new System.Drawing.Size(154, 20);
            this.txtApellidoCasada.TabIndex = 4;
            this.toolTipWizardUsuarios.SetToolTip(this.txtApellidoCasada, "Introduzca su Apellido de Casada.");
            this.txtApellidoCasada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtApellidoCasadaKeyPress);
            // 
            // lblPrimerApellido
            // 
            this.lblPrimerApellido.AutoSize = true;
            this.lblPrimerApellido.Location = new System.Drawing.Point(25, 36);
            this.lblPrimerApellido.Name = "lblPrimerApellido";
            this.lblPrimerApellido.Size = new System.Drawing.Size(86, 13);
            this.lblPrimerApellido.TabIndex = 12;
            this.lblPrimerApellido.Text = "* Primer Apellido:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblPrimerApellido, "Introduzca su Primer Apellido.");
            // 
            // txtDireccion
            // 
            this.txtDireccion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDireccion.Location = new System.Drawing.Point(117, 84);
            this.txtDireccion.MaxLength = 151;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(570, 20);
            this.txtDireccion.TabIndex = 6;
            this.toolTipWizardUsuarios.SetToolTip(this.txtDireccion, "Introduzca la Dirección de su domicilio.");
            this.txtDireccion.TextChanged += new System.EventHandler(this.txtDireccion_TextChanged);
            this.txtDireccion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDireccion_KeyPress);
            // 
            // txtCorreo
            // 
            this.txtCorreo.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtCorreo.Location = new System.Drawing.Point(404, 110);
            this.txtCorreo.MaxLength = 60;
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new System.Drawing.Size(283, 20);
            this.txtCorreo.TabIndex = 8;
            this.toolTipWizardUsuarios.SetToolTip(this.txtCorreo, resources.GetString("txtCorreo.ToolTip"));
            // 
            // txtPrimerApellido
            // 
            this.txtPrimerApellido.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPrimerApellido.Location = new System.Drawing.Point(117, 32);
            this.txtPrimerApellido.MaxLength = 31;
            this.txtPrimerApellido.Name = "txtPrimerApellido";
            this.txtPrimerApellido.Size = new System.Drawing.Size(154, 20);
            this.txtPrimerApellido.TabIndex = 2;
            this.toolTipWizardUsuarios.SetToolTip(this.txtPrimerApellido, "Introduzca su Primer Apellido.");
            this.txtPrimerApellido.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPrimerApellidoKeyPress);
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(117, 110);
            this.txtTelefono.MaxLength = 8;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(139, 20);
            this.txtTelefono.TabIndex = 7;
            this.toolTipWizardUsuarios.SetToolTip(this.txtTelefono, resources.GetString("txtTelefono.ToolTip"));
            this.txtTelefono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtTelefonoKeyPress);
            // 
            // lblSegundoApellido
            // 
            this.lblSegundoApellido.AutoSize = true;
            this.lblSegundoApellido.Location = new System.Drawing.Point(304, 36);
            this.lblSegundoApellido.Name = "lblSegundoApellido";
            this.lblSegundoApellido.Size = new System.Drawing.Size(93, 13);
            this.lblSegundoApellido.TabIndex = 13;
            this.lblSegundoApellido.Text = "Segundo Apellido:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblSegundoApellido, "Introduzca su Segundo Apellido.");
            // 
            // lblDirDependiente
            // 
            this.lblDirDependiente.AutoSize = true;
            this.lblDirDependiente.Location = new System.Drawing.Point(49, 88);
            this.lblDirDependiente.Name = "lblDirDependiente";
            this.lblDirDependiente.Size = new System.Drawing.Size(62, 13);
            this.lblDirDependiente.TabIndex = 24;
            this.lblDirDependiente.Text = "* Dirección:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblDirDependiente, "Introduzca la Dirección de su domicilio.");
            // 
            // lblPasswordDependiente
            // 
            this.lblPasswordDependiente.AutoSize = true;
            this.lblPasswordDependiente.Location = new System.Drawing.Point(36, 163);
            this.lblPasswordDependiente.Name = "lblPasswordDependiente";
            this.lblPasswordDependiente.Size = new System.Drawing.Size(75, 13);
            this.lblPasswordDependiente.TabIndex = 16;
            this.lblPasswordDependiente.Text = "** Contraseña:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblPasswordDependiente, resources.GetString("lblPasswordDependiente.ToolTip"));
            // 
            // txtDocumento
            // 
            this.txtDocumento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDocumento.Location = new System.Drawing.Point(117, 5);
            this.txtDocumento.MaxLength = 12;
            this.txtDocumento.Name = "txtDocumento";
            this.txtDocumento.Size = new System.Drawing.Size(154, 20);
            this.txtDocumento.TabIndex = 0;
            this.toolTipWizardUsuarios.SetToolTip(this.txtDocumento, "Introduzca el Número de su\r\nDocumento de Identificación.");
            this.txtDocumento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtDocumentoKeyPress);
            // 
            // txtSegundoApellido
            // 
            this.txtSegundoApellido.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSegundoApellido.Location = new System.Drawing.Point(404, 32);
            this.txtSegundoApellido.MaxLength = 31;
            this.txtSegundoApellido.Name = "txtSegundoApellido";
            this.txtSegundoApellido.Size = new System.Drawing.Size(154, 20);
            this.txtSegundoApellido.TabIndex = 3;
            this.toolTipWizardUsuarios.SetToolTip(this.txtSegundoApellido, "Introduzca su Segundo Apellido.");
            this.txtSegundoApellido.TextChanged += new System.EventHandler(this.txtSegundoApellido_TextChanged);
            this.txtSegundoApellido.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSegundoApellidoKeyPress);
            // 
            // lblEmailDependiente
            // 
            this.lblEmailDependiente.AutoSize = true;
            this.lblEmailDependiente.Location = new System.Drawing.Point(285, 114);
            this.lblEmailDependiente.Name = "lblEmailDependiente";
            this.lblEmailDependiente.Size = new System.Drawing.Size(112, 13);
            this.lblEmailDependiente.TabIndex = 23;
            this.lblEmailDependiente.Text = "*** Correo Electrónico:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblEmailDependiente, resources.GetString("lblEmailDependiente.ToolTip"));
            // 
            // lblRepetirPasswordDependiente
            // 
            this.lblRepetirPasswordDependiente.AutoSize = true;
            this.lblRepetirPasswordDependiente.Location = new System.Drawing.Point(11, 189);
            this.lblRepetirPasswordDependiente.Name = "lblRepetirPasswordDependiente";
            this.lblRepetirPasswordDependiente.Size = new System.Drawing.Size(101, 13);
            this.lblRepetirPasswordDependiente.TabIndex = 17;
            this.lblRepetirPasswordDependiente.Text = "Repetir Contraseña:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblRepetirPasswordDependiente, "Vuelva a digitar la Contraseña introducida previamente.");
            // 
            // lblTelDependiente
            // 
            this.lblTelDependiente.AutoSize = true;
            this.lblTelDependiente.Location = new System.Drawing.Point(14, 114);
            this.lblTelDependiente.Name = "lblTelDependiente";
            this.lblTelDependiente.Size = new System.Drawing.Size(97, 13);
            this.lblTelDependiente.TabIndex = 22;
            this.lblTelDependiente.Text = "*** Nº de Teléfono:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblTelDependiente, resources.GetString("lblTelDependiente.ToolTip"));
            // 
            // lblApellidoCasada
            // 
            this.lblApellidoCasada.AutoSize = true;
            this.lblApellidoCasada.Location = new System.Drawing.Point(25, 62);
            this.lblApellidoCasada.Name = "lblApellidoCasada";
            this.lblApellidoCasada.Size = new System.Drawing.Size(86, 13);
            this.lblApellidoCasada.TabIndex = 14;
            this.lblApellidoCasada.Text = "Apellido Casada:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblApellidoCasada, "Introduzca su Apellido de Casada.");
            // 
            // lblLugarExp
            // 
            this.lblLugarExp.AutoSize = true;
            this.lblLugarExp.Location = new System.Drawing.Point(283, 9);
            this.lblLugarExp.Name = "lblLugarExp";
            this.lblLugarExp.Size = new System.Drawing.Size(114, 13);
            this.lblLugarExp.TabIndex = 21;
            this.lblLugarExp.Text = "* Lugar de Expedición:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblLugarExp, "Seleccione el Lugar de Expedición\r\nde su Documento de Identificación.");
            // 
            // txtClaveDependienteConfirmacion
            // 
            this.txtClaveDependienteConfirmacion.Location = new System.Drawing.Point(119, 185);
            this.txtClaveDependienteConfirmacion.MaxLength = 16;
            this.txtClaveDependienteConfirmacion.Name = "txtClaveDependienteConfirmacion";
            this.txtClaveDependienteConfirmacion.Size = new System.Drawing.Size(140, 20);
            this.txtClaveDependienteConfirmacion.TabIndex = 11;
            this.toolTipWizardUsuarios.SetToolTip(this.txtClaveDependienteConfirmacion, "Vuelva a digitar la Contraseña introducida previamente.");
            this.txtClaveDependienteConfirmacion.UseSystemPasswordChar = true;
            // 
            // lblNoDoc
            // 
            this.lblNoDoc.AutoSize = true;
            this.lblNoDoc.Location = new System.Drawing.Point(9, 9);
            this.lblNoDoc.Name = "lblNoDoc";
            this.lblNoDoc.Size = new System.Drawing.Size(102, 13);
            this.lblNoDoc.TabIndex = 20;
            this.lblNoDoc.Text = "* Nº de Documento:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblNoDoc, "Introduzca el Número de su\r\nDocumento de Identificación.");
            // 
            // lblNombres
            // 
            this.lblNombres.AutoSize = true;
            this.lblNombres.Location = new System.Drawing.Point(338, 62);
            this.lblNombres.Name = "lblNombres";
            this.lblNombres.Size = new System.Drawing.Size(59, 13);
            this.lblNombres.TabIndex = 15;
            this.lblNombres.Text = "* Nombres:";
            this.toolTipWizardUsuarios.SetToolTip(this.lblNombres, "Introduzca sus Nombres.");
            // 
            // txtClaveDependiente
            // 
            this.txtClaveDependiente.Location = new System.Drawing.Point(119, 159);
            this.txtClaveDependiente.MaxLength = 16;
            this.txtClaveDependiente.Name = "txtClaveDependiente";
            this.txtClaveDependiente.Size = new System.Drawing.Size(140, 20);
            this.txtClaveDependiente.TabIndex = 10;
            this.toolTipWizardUsuarios.SetToolTip(this.txtClaveDependiente, resources.GetString("txtClaveDependiente.ToolTip"));
            this.txtClaveDependiente.UseSystemPasswordChar = true;
            // 
            // txtNombres
            // 
            this.txtNombres.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombres.Location = new System.Drawing.Point(404, 58);
            this.txtNombres.MaxLength = 31;
            this.txtNombres.Name = "txtNombres";
            this.txtNombres.Size = new System.Drawing.Size(283, 20);
            this.txtNombres.TabIndex = 5;
            this.toolTipWizardUsuarios.SetToolTip(this.txtNombres, "Introduzca sus Nombres.");
            this.txtNombres.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNombresKeyPress);
            // 
            // cmbTipoDocumento
            // 
            this.cmbTipoDocumento.BackColor = System.Drawing.SystemColors.Window;
            this.cmbTipoDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoDocumento.FormattingEnabled = true;
            this.cmbTipoDocumento.Location = new System.Drawing.Point(120, 12);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.Size = new System.Drawing.Size(154, 21);
            this.cmbTipoDocumento.TabIndex = 0;
            this.toolTipWizardUsuarios.SetToolTip(this.cmbTipoDocumento, "Seleccione el tipo de documento  \r\ncon el cual usted se identifica ante la\r\nAdministración Tributaria.");
            this.cmbTipoDocumento.SelectedIndexChanged += new System.EventHandler(this.cmbTipoDocumento_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(22, 258);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(671, 56);
            this.label21.TabIndex = 18;
            this.label21.Text = resources.GetString("label21.Text");
            // 
            // lblTipoDoc
            // 
            this.lblTipoDoc.AutoSize = true;
            this.lblTipoDoc.Location = new System.Drawing.Point(22, 16);
            this.lblTipoDoc.Name = "lblTipoDoc";
            this.lblTipoDoc.Size = new System.Drawing.Size(89, 13);
            this.lblTipoDoc.TabIndex = 19;
            this.lblTipoDoc.Text = "Tipo Documento:";
            this.lblTipoDoc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTipWizardUsuarios.SetToolTip(this.lblTipoDoc, "Seleccione el tipo de documento  \r\ncon el cual usted se identifica ante la\r\nAdministración Tributaria.");
            // 
            // errorProviderWizard
            // 
            this.errorProviderWizard.ContainerControl = this;
            // 
            // Wizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 486);
            this.ControlBox = false;
            this.Controls.Add(this.wizardControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Wizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asistente de Creación de Usuarios";
            this.Load += new System.EventHandler(this.Wizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInicio)).EndInit();
            this.completionWizardPage.ResumeLayout(false);
            this.completionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.wizardPageRegistro.ResumeLayout(false);
            this.panelDependiente.ResumeLayout(false);
            this.panelDependiente.PerformLayout();
            this.PnlIndependiente.ResumeLayout(false);
            this.PnlIndependiente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomicilio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRazon.Properties)).EndInit();
            this.PnlDependiente.ResumeLayout(false);
            this.PnlDependiente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWizard)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
        private DevExpress.XtraWizard.WizardPage wizardPageRegistro;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pictureBoxInicio;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel panelDependiente;
        private System.Windows.Forms.Panel PnlIndependiente;
        private DevExpress.XtraEditors.TextEdit txtDomicilio;
        private DevExpress.XtraEditors.TextEdit TxtRazon;
        private System.Windows.Forms.Label LblDomicilio;
        private System.Windows.Forms.Label LblRazon;
        private System.Windows.Forms.CheckBox checkBoxPasswordInde;
        private System.Windows.Forms.Label lblRepetirPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.TextBox txtClaveIndependienteConfirmacion;
        private System.Windows.Forms.TextBox txtClaveIndependiente;
        private System.Windows.Forms.TextBox txtCorreoInde;
        private System.Windows.Forms.TextBox txtTelefonoInde;
        private System.Windows.Forms.TextBox txtNit;
        private System.Windows.Forms.Label lblNit;
        private System.Windows.Forms.Panel PnlDependiente;
        private System.Windows.Forms.ComboBox cmbExpedicion;
        private System.Windows.Forms.CheckBox checkBoxPassword;
        private System.Windows.Forms.TextBox txtApellidoCasada;
        private System.Windows.Forms.Label lblPrimerApellido;
        private System.Windows.Forms.TextBox txtDireccion;
        private System.Windows.Forms.TextBox txtCorreo;
        private System.Windows.Forms.TextBox txtPrimerApellido;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label lblSegundoApellido;
        private System.Windows.Forms.Label lblDirDependiente;
        private System.Windows.Forms.Label lblPasswordDependiente;
        private System.Windows.Forms.TextBox txtDocumento;
        private System.Windows.Forms.TextBox txtSegundoApellido;
        private System.Windows.Forms.Label lblEmailDependiente;
        private System.Windows.Forms.Label lblRepetirPasswordDependiente;
        private System.Windows.Forms.Label lblTelDependiente;
        private System.Windows.Forms.Label lblApellidoCasada;
        private System.Windows.Forms.Label lblLugarExp;
        private System.Windows.Forms.TextBox txtClaveDependienteConfirmacion;
        private System.Windows.Forms.Label lblNoDoc;
        private System.Windows.Forms.Label lblNombres;
        private System.Windows.Forms.TextBox txtClaveDependiente;
        private System.Windows.Forms.TextBox txtNombres;
        private System.Windows.Forms.ComboBox cmbTipoDocumento;
        private System.Windows.Forms.Label lblTipoDoc;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ToolTip toolTipWizardUsuarios;
        private System.Windows.Forms.ErrorProvider errorProviderWizard;
    }
}
