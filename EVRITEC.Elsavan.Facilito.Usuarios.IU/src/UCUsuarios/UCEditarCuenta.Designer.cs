namespace EVRITEC.Elsavan.Facilito.Usuarios.IU.UCUsuarios
{
    partial class UCEditarCuenta
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEditarCuenta));
            this.btnGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.tabControlDatosGenerales = new System.Windows.Forms.TabControl();
            this.tabPageDependiente = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtDireccionDependiente = new DevExpress.XtraEditors.TextEdit();
            this.txtNombres = new System.Windows.Forms.TextBox();
            this.txtApellidoCasada = new System.Windows.Forms.TextBox();
            this.txtSegundoApellido = new System.Windows.Forms.TextBox();
            this.txtPrimerApellido = new System.Windows.Forms.TextBox();
            this.cmbExpedicion = new System.Windows.Forms.ComboBox();
            this.cmbTipoDocumento = new System.Windows.Forms.ComboBox();
            this.txtCorreoElectronicoDep = new System.Windows.Forms.TextBox();
            this.txtTelefonoDep = new System.Windows.Forms.TextBox();
            this.txtDcoumento = new System.Windows.Forms.TextBox();
            this.lblCorreoElectronicoDep = new System.Windows.Forms.Label();
            this.lblTelefonoDep = new System.Windows.Forms.Label();
            this.lblLugarExpedicion = new System.Windows.Forms.Label();
            this.lblDocumento = new System.Windows.Forms.Label();
            this.lblDireccionDependiente = new System.Windows.Forms.Label();
            this.lblTipoDocumento = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.lblApellidoCasada = new System.Windows.Forms.Label();
            this.lblSegundoApellido = new System.Windows.Forms.Label();
            this.lblPrimerApellido = new System.Windows.Forms.Label();
            this.tabPageContribuyente = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.txtDireccionIndependiente = new DevExpress.XtraEditors.TextEdit();
            this.TxtRazon = new DevExpress.XtraEditors.TextEdit();
            this.lblRazon = new System.Windows.Forms.Label();
            this.txtNit = new System.Windows.Forms.TextBox();
            this.lblNit = new System.Windows.Forms.Label();
            this.listBoxActividadesEcoSecundarias = new System.Windows.Forms.ListBox();
            this.txtCorreo = new System.Windows.Forms.TextBox();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.lblCorreoElectronicoCont = new System.Windows.Forms.Label();
            this.txtActividadEcoPrincipal = new System.Windows.Forms.TextBox();
            this.lblTelefonoCont = new System.Windows.Forms.Label();
            this.lblMesCierre = new System.Windows.Forms.Label();
            this.txtGranActividad = new System.Windows.Forms.TextBox();
            this.lblCaracteristica = new System.Windows.Forms.Label();
            this.listBoxCaracteristicas = new System.Windows.Forms.ListBox();
            this.lblGranActividad = new System.Windows.Forms.Label();
            this.txtSectorEconomico = new System.Windows.Forms.TextBox();
            this.lblActividadEconomica = new System.Windows.Forms.Label();
            this.lblSectorEconomico = new System.Windows.Forms.Label();
            this.lblActividadEconomicaSec = new System.Windows.Forms.Label();
            this.txtMesCierre = new System.Windows.Forms.TextBox();
            this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTipUCEditarCuenta = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderUCEditarCuenta = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControlDatosGenerales.SuspendLayout();
            this.tabPageDependiente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDireccionDependiente.Properties)).BeginInit();
            this.tabPageContribuyente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccionIndependiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRazon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderUCEditarCuenta)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(533, 471);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(122, 23);
            this.btnGuardar.TabIndex = 21;
            this.btnGuardar.Text = "&Guardar Cambios";
            this.btnGuardar.Click += new System.EventHandler(this.BtnGuardar_Click);
            // 
            // tabControlDatosGenerales
            // 
            this.tabControlDatosGenerales.Controls.Add(this.tabPageDependiente);
            this.tabControlDatosGenerales.Controls.Add(this.tabPageContribuyente);
            this.tabControlDatosGenerales.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlDatosGenerales.Location = new System.Drawing.Point(15, 45);
            this.tabControlDatosGenerales.Name = "tabControlDatosGenerales";
            this.tabControlDatosGenerales.SelectedIndex = 0;
            this.tabControlDatosGenerales.Size = new System.Drawing.Size(770, 420);
            this.tabControlDatosGenerales.TabIndex = 27;
            // 
            // tabPageDependiente
            // 
            this.tabPageDependiente.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDependiente.Controls.Add(this.label1);
            this.tabPageDependiente.Controls.Add(this.TxtDireccionDependiente);
            this.tabPageDependiente.Controls.Add(this.txtNombres);
            this.tabPageDependiente.Controls.Add(this.txtApellidoCasada);
            this.tabPageDependiente.Controls.Add(this.txtSegundoApellido);
            this.tabPageDependiente.Controls.Add(this.txtPrimerApellido);
            this.tabPageDependiente.Controls.Add(this.cmbExpedicion);
            this.tabPageDependiente.Controls.Add(this.cmbTipoDocumento);
            this.tabPageDependiente.Controls.Add(this.txtCorreoElectronicoDep);
            this.tabPageDependiente.Controls.Add(this.txtTelefonoDep);
            this.tabPageDependiente.Controls.Add(this.txtDcoumento);
            this.tabPageDependiente.Controls.Add(this.lblCorreoElectronicoDep);
            this.tabPageDependiente.Controls.Add(this.lblTelefonoDep);
            this.tabPageDependiente.Controls.Add(this.lblLugarExpedicion);
            this.tabPageDependiente.Controls.Add(this.lblDocumento);
            this.tabPageDependiente.Controls.Add(this.lblDireccionDependiente);
            this.tabPageDependiente.Controls.Add(this.lblTipoDocumento);
            this.tabPageDependiente.Controls.Add(this.lblNombre);
            this.tabPageDependiente.Controls.Add(this.lblApellidoCasada);
            this.tabPageDependiente.Controls.Add(this.lblSegundoApellido);
            this.tabPageDependiente.Controls.Add(this.lblPrimerApellido);
            this.tabPageDependiente.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageDependiente.Location = new System.Drawing.Point(4, 23);
            this.tabPageDependiente.Name = "tabPageDependiente";
            this.tabPageDependiente.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDependiente.Size = new System.Drawing.Size(762, 393);
            this.tabPageDependiente.TabIndex = 0;
            this.tabPageDependiente.Text = "Datos generales - DEPENDIENTE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(66, 356);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(576, 28);
            this.label1.TabIndex = 26;
            this.label1.Text = "(*) Campos que deben ser llenados obligatoriamente.\r\n(**) Los campos Nº de Teléfo" +
    "no y Correo deben ser llenados en caso de establecer una contraseña para el usu" +
    "ario.";
            // 
            // TxtDireccionDependiente
            // 
            this.TxtDireccionDependiente.Location = new System.Drawing.Point(155, 212);
            this.TxtDireccionDependiente.Name = "TxtDireccionDependiente";
            this.TxtDireccionDependiente.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.TxtDireccionDependiente.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.TxtDireccionDependiente.Properties.Mask.EditMask = "[A-Z0-9 .,ÁÉÍÓÚÜ()\\\\+&@\\-_/:°\"\'Ñ]+";
            this.TxtDireccionDependiente.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TxtDireccionDependiente.Properties.MaxLength = 151;
            this.TxtDireccionDependiente.Size = new System.Drawing.Size(570, 20);
            this.TxtDireccionDependiente.TabIndex = 7;
            this.toolTipUCEditarCuenta.SetToolTip(this.TxtDireccionDependiente, "Introduzca la Dirección de su domicilio.");
            this.TxtDireccionDependiente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDireccionDependiente_KeyPress);
            // 
            // txtNombres
            // 
            this.txtNombres.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombres.Location = new System.Drawing.Point(443, 186);
            this.txtNombres.MaxLength = 31;
            this.txtNombres.Name = "txtNombres";
            this.txtNombres.Size = new System.Drawing.Size(283, 20);
            this.txtNombres.TabIndex = 6;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtNombres, "Introduzca sus nombres");
            this.txtNombres.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNombres_KeyPress);
            // 
            // txtApellidoCasada
            // 
            this.txtApellidoCasada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtApellidoCasada.Location = new System.Drawing.Point(155, 186);
            this.txtApellidoCasada.MaxLength = 31;
            this.txtApellidoCasada.Name = "txtApellidoCasada";
            this.txtApellidoCasada.Size = new System.Drawing.Size(154, 20);
            this.txtApellidoCasada.TabIndex = 5;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtApellidoCasada, "Introduzca su Apellido de Casada");
            this.txtApellidoCasada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtApellidoCasada_KeyPress);
            // 
            // txtSegundoApellido
            // 
            this.txtSegundoApellido.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSegundoApellido.Location = new System.Drawing.Point(443, 160);
            this.txtSegundoApellido.MaxLength = 31;
            this.txtSegundoApellido.Name = "txtSegundoApellido";
            this.txtSegundoApellido.Size = new System.Drawing.Size(154, 20);
            this.txtSegundoApellido.TabIndex = 4;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtSegundoApellido, "Introduzca su Segundo Apellido");
            this.txtSegundoApellido.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSegundoApellido_KeyPress);
            // 
            // txtPrimerApellido
            // 
            this.txtPrimerApellido.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPrimerApellido.Location = new System.Drawing.Point(156, 160);
            this.txtPrimerApellido.MaxLength = 31;
            this.txtPrimerApellido.Name = "txtPrimerApellido";
            this.txtPrimerApellido.Size = new System.Drawing.Size(154, 20);
            this.txtPrimerApellido.TabIndex = 3;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtPrimerApellido, "Introduzca su Primer Apellido");
            this.txtPrimerApellido.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrimerApellido_KeyPress);
            // 
            // cmbExpedicion
            // 
            this.cmbExpedicion.BackColor = System.Drawing.SystemColors.Window;
            this.cmbExpedicion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpedicion.Enabled = false;
            this.cmbExpedicion.FormattingEnabled = true;
            this.cmbExpedicion.Location = new System.Drawing.Point(443, 123);
            this.cmbExpedicion.Name = "cmbExpedicion";
            this.cmbExpedicion.Size = new System.Drawing.Size(154, 22);
            this.cmbExpedicion.TabIndex = 2;
            this.toolTipUCEditarCuenta.SetToolTip(this.cmbExpedicion, "Seleccione el Lugar de Expedición\r\nde su Documento de Identificación");
            // 
            // cmbTipoDocumento
            // 
            this.cmbTipoDocumento.BackColor = System.Drawing.SystemColors.Window;
            this.cmbTipoDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoDocumento.Enabled = false;
            this.cmbTipoDocumento.FormattingEnabled = true;
            this.cmbTipoDocumento.Location = new System.Drawing.Point(156, 97);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.Size = new System.Drawing.Size(154, 22);
            this.cmbTipoDocumento.TabIndex = 0;
            this.toolTipUCEditarCuenta.SetToolTip(this.cmbTipoDocumento, "Seleccione el tipo de documento  \r\n con el cual usted se identifica ante la\r\nAdmi" +
        "nistración Tributaria Ejemplo");
            // 
            // txtCorreoElectronicoDep
            // 
            this.txtCorreoElectronicoDep.BackColor = System.Drawing.Color.White;
            this.txtCorreoElectronicoDep.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtCorreoElectronicoDep.Location = new System.Drawing.Point(155, 264);
            this.txtCorreoElectronicoDep.MaxLength = 60;
            this.txtCorreoElectronicoDep.Name = "txtCorreoElectronicoDep";
            this.txtCorreoElectronicoDep.Size = new System.Drawing.Size(283, 20);
            this.txtCorreoElectronicoDep.TabIndex = 9;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtCorreoElectronicoDep, "Introduzca su dirección de correo \r\nelectrónico (se le solicitará este \r\ndato en ca" +
        "so de requerir un cambio \r\nde contraseña).");
            // 
            // txtTelefonoDep
            // 
            this.txtTelefonoDep.BackColor = System.Drawing.Color.White;
            this.txtTelefonoDep.Location = new System.Drawing.Point(155, 238);
            this.txtTelefonoDep.MaxLength = 8;
            this.txtTelefonoDep.Name = "txtTelefonoDep";
            this.txtTelefonoDep.Size = new System.Drawing.Size(154, 20);
            this.txtTelefonoDep.TabIndex = 8;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtTelefonoDep, "Introduzca su número de teléfono\r\n (se le solicitará este dato en caso\r\nde requeri" +
        "r un cambio de contraseña).");
            this.txtTelefonoDep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefonoDep_KeyPress);
            // 
            // txtDcoumento
            // 
            this.txtDcoumento.BackColor = System.Drawing.Color.Gainsboro;
            this.txtDcoumento.Enabled = false;
            this.txtDcoumento.Location = new System.Drawing.Point(156, 124);
            this.txtDcoumento.Name = "txtDcoumento";
            this.txtDcoumento.ReadOnly = true;
            this.txtDcoumento.Size = new System.Drawing.Size(154, 20);
            this.txtDcoumento.TabIndex = 1;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtDcoumento, "Introduzca el Número de su\r\nDocumento de Identificación");
            // 
            // lblCorreoElectronicoDep
            // 
            this.lblCorreoElectronicoDep.AutoSize = true;
            this.lblCorreoElectronicoDep.Location = new System.Drawing.Point(42, 267);
            this.lblCorreoElectronicoDep.Name = "lblCorreoElectronicoDep";
            this.lblCorreoElectronicoDep.Size = new System.Drawing.Size(110, 14);
            this.lblCorreoElectronicoDep.TabIndex = 8;
            this.lblCorreoElectronicoDep.Text = "** Correo Electrónico:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblCorreoElectronicoDep, "Introduzca su dirección de correo \r\nelectrónico (se le solicitará este \r\ndato en ca" +
        "so de requerir un cambio \r\nde contraseña).");
            // 
            // lblTelefonoDep
            // 
            this.lblTelefonoDep.AutoSize = true;
            this.lblTelefonoDep.Location = new System.Drawing.Point(60, 241);
            this.lblTelefonoDep.Name = "lblTelefonoDep";
            this.lblTelefonoDep.Size = new System.Drawing.Size(92, 14);
            this.lblTelefonoDep.TabIndex = 7;
            this.lblTelefonoDep.Text = "** Nº de Teléfono:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblTelefonoDep, "Introduzca su número de teléfono\r\n (se le solicitará este dato en caso\r\nde requeri" +
        "r un cambio de contraseña).");
            // 
            // lblLugarExpedicion
            // 
            this.lblLugarExpedicion.AutoSize = true;
            this.lblLugarExpedicion.Location = new System.Drawing.Point(346, 127);
            this.lblLugarExpedicion.Name = "lblLugarExpedicion";
            this.lblLugarExpedicion.Size = new System.Drawing.Size(93, 14);
            this.lblLugarExpedicion.TabIndex = 6;
            this.lblLugarExpedicion.Text = "Lugar Expedición:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblLugarExpedicion, "Seleccione el Lugar de Expedición\r\nde su Documento de Identificación");
            // 
            // lblDocumento
            // 
            this.lblDocumento.AutoSize = true;
            this.lblDocumento.Location = new System.Drawing.Point(31, 127);
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Size = new System.Drawing.Size(119, 14);
            this.lblDocumento.TabIndex = 5;
            this.lblDocumento.Text = "Número de Documento:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblDocumento, "Introduzca el Número de su\r\nDocumento de Identificación");
            // 
            // lblDireccionDependiente
            // 
            this.lblDireccionDependiente.AutoSize = true;
            this.lblDireccionDependiente.Location = new System.Drawing.Point(90, 215);
            this.lblDireccionDependiente.Name = "lblDireccionDependiente";
            this.lblDireccionDependiente.Size = new System.Drawing.Size(62, 14);
            this.lblDireccionDependiente.TabIndex = 3;
            this.lblDireccionDependiente.Text = "* Dirección:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblDireccionDependiente, "Introduzca la Dirección de su domicilio.");
            // 
            // lblTipoDocumento
            // 
            this.lblTipoDocumento.AutoSize = true;
            this.lblTipoDocumento.Location = new System.Drawing.Point(62, 101);
            this.lblTipoDocumento.Name = "lblTipoDocumento";
            this.lblTipoDocumento.Size = new System.Drawing.Size(87, 14);
            this.lblTipoDocumento.TabIndex = 4;
            this.lblTipoDocumento.Text = "Tipo Documento:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblTipoDocumento, "Seleccione el tipo de documento  \r\n con el cual usted se identifica ante la\r\nAdmi" +
        "nistración Tributaria Ejemplo");
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Location = new System.Drawing.Point(378, 189);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(60, 14);
            this.lblNombre.TabIndex = 3;
            this.lblNombre.Text = "* Nombres:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblNombre, "Introduzca sus nombres");
            // 
            // lblApellidoCasada
            // 
            this.lblApellidoCasada.AutoSize = true;
            this.lblApellidoCasada.Location = new System.Drawing.Point(64, 189);
            this.lblApellidoCasada.Name = "lblApellidoCasada";
            this.lblApellidoCasada.Size = new System.Drawing.Size(88, 14);
            this.lblApellidoCasada.TabIndex = 2;
            this.lblApellidoCasada.Text = "Apellido Casada:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblApellidoCasada, "Introduzca su Apellido de Casada");
            // 
            // lblSegundoApellido
            // 
            this.lblSegundoApellido.AutoSize = true;
            this.lblSegundoApellido.Location = new System.Drawing.Point(345, 163);
            this.lblSegundoApellido.Name = "lblSegundoApellido";
            this.lblSegundoApellido.Size = new System.Drawing.Size(93, 14);
            this.lblSegundoApellido.TabIndex = 1;
            this.lblSegundoApellido.Text = "Segundo Apellido:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblSegundoApellido, "Introduzca su Segundo Apellido");
            // 
            // lblPrimerApellido
            // 
            this.lblPrimerApellido.AutoSize = true;
            this.lblPrimerApellido.Location = new System.Drawing.Point(65, 163);
            this.lblPrimerApellido.Name = "lblPrimerApellido";
            this.lblPrimerApellido.Size = new System.Drawing.Size(87, 14);
            this.lblPrimerApellido.TabIndex = 0;
            this.lblPrimerApellido.Text = "* Primer Apellido:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblPrimerApellido, "Introduzca su Primer Apellido");
            // 
            // tabPageContribuyente
            // 
            this.tabPageContribuyente.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageContribuyente.Controls.Add(this.label21);
            this.tabPageContribuyente.Controls.Add(this.txtDireccionIndependiente);
            this.tabPageContribuyente.Controls.Add(this.TxtRazon);
            this.tabPageContribuyente.Controls.Add(this.lblRazon);
            this.tabPageContribuyente.Controls.Add(this.txtNit);
            this.tabPageContribuyente.Controls.Add(this.lblNit);
            this.tabPageContribuyente.Controls.Add(this.listBoxActividadesEcoSecundarias);
            this.tabPageContribuyente.Controls.Add(this.txtCorreo);
            this.tabPageContribuyente.Controls.Add(this.txtTelefono);
            this.tabPageContribuyente.Controls.Add(this.lblDireccion);
            this.tabPageContribuyente.Controls.Add(this.lblCorreoElectronicoCont);
            this.tabPageContribuyente.Controls.Add(this.txtActividadEcoPrincipal);
            this.tabPageContribuyente.Controls.Add(this.lblTelefonoCont);
            this.tabPageContribuyente.Controls.Add(this.lblMesCierre);
            this.tabPageContribuyente.Controls.Add(this.txtGranActividad);
            this.tabPageContribuyente.Controls.Add(this.lblCaracteristica);
            this.tabPageContribuyente.Controls.Add(this.listBoxCaracteristicas);
            this.tabPageContribuyente.Controls.Add(this.lblGranActividad);
            this.tabPageContribuyente.Controls.Add(this.txtSectorEconomico);
            this.tabPageContribuyente.Controls.Add(this.lblActividadEconomica);
            this.tabPageContribuyente.Controls.Add(this.lblSectorEconomico);
            this.tabPageContribuyente.Controls.Add(this.lblActividadEconomicaSec);
            this.tabPageContribuyente.Controls.Add(this.txtMesCierre);
            this.tabPageContribuyente.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageContribuyente.Location = new System.Drawing.Point(4, 23);
            this.tabPageContribuyente.Name = "tabPageContribuyente";
            this.tabPageContribuyente.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageContribuyente.Size = new System.Drawing.Size(762, 393);
            this.tabPageContribuyente.TabIndex = 1;
            this.tabPageContribuyente.Text = "Datos generales - CONTRIBUYENTE";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(66, 355);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(576, 28);
            this.label21.TabIndex = 25;
            this.label21.Text = "(*) Campos que deben ser llenados obligatoriamente.\r\n(**) Los campos Nº de Teléfo" +
    "no y Correo deben ser llenados en caso de establecer una contraseña para el usu" +
    "ario.";
            // 
            // txtDireccionIndependiente
            // 
            this.txtDireccionIndependiente.Location = new System.Drawing.Point(234, 91);
            this.txtDireccionIndependiente.Name = "txtDireccionIndependiente";
            this.txtDireccionIndependiente.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtDireccionIndependiente.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtDireccionIndependiente.Properties.Mask.EditMask = "[A-Z0-9 .,ÁÉÍÓÚÜ()\\\\+&@\\-_/:°\"\'Ñ]+";
            this.txtDireccionIndependiente.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDireccionIndependiente.Properties.MaxLength = 151;
            this.txtDireccionIndependiente.Size = new System.Drawing.Size(485, 20);
            this.txtDireccionIndependiente.TabIndex = 12;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtDireccionIndependiente, "Introduzca el Domicilio de su\r\nRazón Social");
            this.txtDireccionIndependiente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDireccionDependiente_KeyPress);
            // 
            // TxtRazon
            // 
            this.TxtRazon.EditValue = "";
            this.TxtRazon.Location = new System.Drawing.Point(234, 65);
            this.TxtRazon.Name = "TxtRazon";
            this.TxtRazon.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.TxtRazon.Properties.Appearance.Options.UseFont = true;
            this.TxtRazon.Properties.Mask.EditMask = "[A-Z0-9 .,ÁáÉéÍíÓóÚúÄäËëÏïÖöÜü()\\\\+&@\\-_/:°\\ (\"\")\'Ñ]+";
            this.TxtRazon.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TxtRazon.Properties.MaxLength = 151;
            this.TxtRazon.Size = new System.Drawing.Size(485, 20);
            this.TxtRazon.TabIndex = 11;
            this.TxtRazon.Tag = "Phone (Regular)";
            this.toolTipUCEditarCuenta.SetToolTip(this.TxtRazon, "Introduzca su Razón Social ");
            // 
            // lblRazon
            // 
            this.lblRazon.AutoSize = true;
            this.lblRazon.Location = new System.Drawing.Point(142, 68);
            this.lblRazon.Name = "lblRazon";
            this.lblRazon.Size = new System.Drawing.Size(80, 14);
            this.lblRazon.TabIndex = 2;
            this.lblRazon.Text = "* Razón Social:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblRazon, "Introduzca su Razón Social ");
            // 
            // txtNit
            // 
            this.txtNit.BackColor = System.Drawing.Color.Gainsboro;
            this.txtNit.Enabled = false;
            this.txtNit.Location = new System.Drawing.Point(234, 39);
            this.txtNit.Name = "txtNit";
            this.txtNit.ReadOnly = true;
            this.txtNit.Size = new System.Drawing.Size(154, 20);
            this.txtNit.TabIndex = 10;
            this.txtNit.TabStop = false;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtNit, "Número de identificación  Tributaria\r\nque la Administración Tributaria\r\nEjemplo le " +
        "entrega al momento\r\nde empadronarse o cuando viene de\r\notro Sistema y se enmarc" +
        "a\r\ndentro de los estándares de la\r\nAdministración.");
            // 
            // lblNit
            // 
            this.lblNit.AutoSize = true;
            this.lblNit.Location = new System.Drawing.Point(46, 42);
            this.lblNit.Name = "lblNit";
            this.lblNit.Size = new System.Drawing.Size(176, 14);
            this.lblNit.TabIndex = 1;
            this.lblNit.Text = "Número de Identificación Tributaria:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblNit, "Número de identificación  Tributaria\r\nque la Administración Tributaria\r\nEjemplo le " +
        "entrega al momento\r\nde empadronarse o cuando viene de\r\notro Sistema y se enmarc" +
        "a\r\ndentro de los estándares de la\r\nAdministración.");
            // 
            // listBoxActividadesEcoSecundarias
            // 
            this.listBoxActividadesEcoSecundarias.BackColor = System.Drawing.Color.Gainsboro;
            this.listBoxActividadesEcoSecundarias.FormattingEnabled = true;
            this.listBoxActividadesEcoSecundarias.HorizontalScrollbar = true;
            this.listBoxActividadesEcoSecundarias.ItemHeight = 14;
            this.listBoxActividadesEcoSecundarias.Location = new System.Drawing.Point(234, 247);
            this.listBoxActividadesEcoSecundarias.Name = "listBoxActividadesEcoSecundarias";
            this.listBoxActividadesEcoSecundarias.ScrollAlwaysVisible = true;
            this.listBoxActividadesEcoSecundarias.Size = new System.Drawing.Size(485, 46);
            this.listBoxActividadesEcoSecundarias.TabIndex = 18;
            this.listBoxActividadesEcoSecundarias.TabStop = false;
            this.toolTipUCEditarCuenta.SetToolTip(this.listBoxActividadesEcoSecundarias, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // txtCorreo
            // 
            this.txtCorreo.BackColor = System.Drawing.Color.White;
            this.txtCorreo.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtCorreo.Location = new System.Drawing.Point(234, 325);
            this.txtCorreo.MaxLength = 60;
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new System.Drawing.Size(283, 20);
            this.txtCorreo.TabIndex = 20;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtCorreo, "Introduzca su dirección de correo\r\nelectrónico (se le solicitará este\r\ndato en cas" +
        "o de requerir un cambio\r\nde contraseña).");
            // 
            // txtTelefono
            // 
            this.txtTelefono.BackColor = System.Drawing.Color.White;
            this.txtTelefono.Location = new System.Drawing.Point(234, 299);
            this.txtTelefono.MaxLength = 8;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(154, 20);
            this.txtTelefono.TabIndex = 19;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtTelefono, "Introduzca su número de teléfono\r\n(se le solicitará este dato en caso\r\nde requeri" +
        "r un cambio de contraseña).");
            this.txtTelefono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefonoDep_KeyPress);
            // 
            // lblDireccion
            // 
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.Location = new System.Drawing.Point(160, 94);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(62, 14);
            this.lblDireccion.TabIndex = 3;
            this.lblDireccion.Text = "* Dirección:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblDireccion, "Introduzca el Domicilio de su \r\nRazón Social");
            // 
            // lblCorreoElectronicoCont
            // 
            this.lblCorreoElectronicoCont.AutoSize = true;
            this.lblCorreoElectronicoCont.Location = new System.Drawing.Point(112, 328);
            this.lblCorreoElectronicoCont.Name = "lblCorreoElectronicoCont";
            this.lblCorreoElectronicoCont.Size = new System.Drawing.Size(110, 14);
            this.lblCorreoElectronicoCont.TabIndex = 10;
            this.lblCorreoElectronicoCont.Text = "** Correo Electrónico:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblCorreoElectronicoCont, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // txtActividadEcoPrincipal
            // 
            this.txtActividadEcoPrincipal.BackColor = System.Drawing.Color.Gainsboro;
            this.txtActividadEcoPrincipal.Enabled = false;
            this.txtActividadEcoPrincipal.Location = new System.Drawing.Point(234, 221);
            this.txtActividadEcoPrincipal.Name = "txtActividadEcoPrincipal";
            this.txtActividadEcoPrincipal.ReadOnly = true;
            this.txtActividadEcoPrincipal.Size = new System.Drawing.Size(485, 20);
            this.txtActividadEcoPrincipal.TabIndex = 17;
            this.txtActividadEcoPrincipal.TabStop = false;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtActividadEcoPrincipal, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // lblTelefonoCont
            // 
            this.lblTelefonoCont.AutoSize = true;
            this.lblTelefonoCont.Location = new System.Drawing.Point(130, 302);
            this.lblTelefonoCont.Name = "lblTelefonoCont";
            this.lblTelefonoCont.Size = new System.Drawing.Size(92, 14);
            this.lblTelefonoCont.TabIndex = 9;
            this.lblTelefonoCont.Text = "** Nº de Teléfono:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblTelefonoCont, "Introduzca su número de teléfono\r\n(se le solicitará este dato en caso\r\nde requeri" +
        "r un cambio de contraseña).");
            // 
            // lblMesCierre
            // 
            this.lblMesCierre.AutoSize = true;
            this.lblMesCierre.Location = new System.Drawing.Point(145, 120);
            this.lblMesCierre.Name = "lblMesCierre";
            this.lblMesCierre.Size = new System.Drawing.Size(77, 14);
            this.lblMesCierre.TabIndex = 4;
            this.lblMesCierre.Text = "Mes de Cierre:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblMesCierre, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // txtGranActividad
            // 
            this.txtGranActividad.BackColor = System.Drawing.Color.Gainsboro;
            this.txtGranActividad.Enabled = false;
            this.txtGranActividad.Location = new System.Drawing.Point(234, 195);
            this.txtGranActividad.Name = "txtGranActividad";
            this.txtGranActividad.ReadOnly = true;
            this.txtGranActividad.Size = new System.Drawing.Size(485, 20);
            this.txtGranActividad.TabIndex = 16;
            this.txtGranActividad.TabStop = false;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtGranActividad, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // lblCaracteristica
            // 
            this.lblCaracteristica.AutoSize = true;
            this.lblCaracteristica.Location = new System.Drawing.Point(85, 153);
            this.lblCaracteristica.Name = "lblCaracteristica";
            this.lblCaracteristica.Size = new System.Drawing.Size(137, 14);
            this.lblCaracteristica.TabIndex = 5;
            this.lblCaracteristica.Text = "Características Tributarias:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblCaracteristica, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // listBoxCaracteristicas
            // 
            this.listBoxCaracteristicas.BackColor = System.Drawing.Color.Gainsboro;
            this.listBoxCaracteristicas.FormattingEnabled = true;
            this.listBoxCaracteristicas.HorizontalScrollbar = true;
            this.listBoxCaracteristicas.ItemHeight = 14;
            this.listBoxCaracteristicas.Location = new System.Drawing.Point(234, 143);
            this.listBoxCaracteristicas.Name = "listBoxCaracteristicas";
            this.listBoxCaracteristicas.ScrollAlwaysVisible = true;
            this.listBoxCaracteristicas.Size = new System.Drawing.Size(485, 46);
            this.listBoxCaracteristicas.TabIndex = 15;
            this.listBoxCaracteristicas.TabStop = false;
            this.toolTipUCEditarCuenta.SetToolTip(this.listBoxCaracteristicas, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // lblGranActividad
            // 
            this.lblGranActividad.AutoSize = true;
            this.lblGranActividad.Location = new System.Drawing.Point(141, 198);
            this.lblGranActividad.Name = "lblGranActividad";
            this.lblGranActividad.Size = new System.Drawing.Size(81, 14);
            this.lblGranActividad.TabIndex = 6;
            this.lblGranActividad.Text = "Gran Actividad:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblGranActividad, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // txtSectorEconomico
            // 
            this.txtSectorEconomico.BackColor = System.Drawing.Color.Gainsboro;
            this.txtSectorEconomico.Enabled = false;
            this.txtSectorEconomico.Location = new System.Drawing.Point(565, 117);
            this.txtSectorEconomico.Name = "txtSectorEconomico";
            this.txtSectorEconomico.ReadOnly = true;
            this.txtSectorEconomico.Size = new System.Drawing.Size(154, 20);
            this.txtSectorEconomico.TabIndex = 14;
            this.txtSectorEconomico.TabStop = false;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtSectorEconomico, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // lblActividadEconomica
            // 
            this.lblActividadEconomica.AutoSize = true;
            this.lblActividadEconomica.Location = new System.Drawing.Point(69, 224);
            this.lblActividadEconomica.Name = "lblActividadEconomica";
            this.lblActividadEconomica.Size = new System.Drawing.Size(153, 14);
            this.lblActividadEconomica.TabIndex = 7;
            this.lblActividadEconomica.Text = "Actividad Económica Principal:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblActividadEconomica, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // lblSectorEconomico
            // 
            this.lblSectorEconomico.AutoSize = true;
            this.lblSectorEconomico.Location = new System.Drawing.Point(465, 120);
            this.lblSectorEconomico.Name = "lblSectorEconomico";
            this.lblSectorEconomico.Size = new System.Drawing.Size(97, 14);
            this.lblSectorEconomico.TabIndex = 17;
            this.lblSectorEconomico.Text = "Sector Económico:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblSectorEconomico, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // lblActividadEconomicaSec
            // 
            this.lblActividadEconomicaSec.AutoSize = true;
            this.lblActividadEconomicaSec.Location = new System.Drawing.Point(30, 257);
            this.lblActividadEconomicaSec.Name = "lblActividadEconomicaSec";
            this.lblActividadEconomicaSec.Size = new System.Drawing.Size(192, 14);
            this.lblActividadEconomicaSec.TabIndex = 8;
            this.lblActividadEconomicaSec.Text = "Actividades Económicas Secundarias:";
            this.toolTipUCEditarCuenta.SetToolTip(this.lblActividadEconomicaSec, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // txtMesCierre
            // 
            this.txtMesCierre.BackColor = System.Drawing.Color.Gainsboro;
            this.txtMesCierre.Enabled = false;
            this.txtMesCierre.Location = new System.Drawing.Point(234, 117);
            this.txtMesCierre.Name = "txtMesCierre";
            this.txtMesCierre.ReadOnly = true;
            this.txtMesCierre.Size = new System.Drawing.Size(154, 20);
            this.txtMesCierre.TabIndex = 13;
            this.txtMesCierre.TabStop = false;
            this.toolTipUCEditarCuenta.SetToolTip(this.txtMesCierre, "Esta información se actualiza de\r\nmanera automática al conectar \r\nel aplicativo  " +
        "a la Oficina Virtual");
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(661, 471);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(122, 23);
            this.btnCerrar.TabIndex = 22;
            this.btnCerrar.Text = "&Restaurar";
            this.btnCerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(0, 45, 88);
            this.label2.Location = new System.Drawing.Point(278, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(215, 36);
            this.label2.TabIndex = 40;
            this.label2.Text = "Editar Usuario";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // errorProviderUCEditarCuenta
            // 
            this.errorProviderUCEditarCuenta.ContainerControl = this;
            // 
            // UCEditarCuenta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.tabControlDatosGenerales);
            this.Controls.Add(this.btnCerrar);
            this.Name = "UCEditarCuenta";
            this.Size = new System.Drawing.Size(800, 500);
            this.tabControlDatosGenerales.ResumeLayout(false);
            this.tabPageDependiente.ResumeLayout(false);
            this.tabPageDependiente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDireccionDependiente.Properties)).EndInit();
            this.tabPageContribuyente.ResumeLayout(false);
            this.tabPageContribuyente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccionIndependiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRazon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderUCEditarCuenta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnGuardar;
        private System.Windows.Forms.TabControl tabControlDatosGenerales;
        private System.Windows.Forms.TabPage tabPageDependiente;
        private DevExpress.XtraEditors.TextEdit TxtDireccionDependiente;
        private System.Windows.Forms.TextBox txtNombres;
        private System.Windows.Forms.TextBox txtApellidoCasada;
        private System.Windows.Forms.TextBox txtSegundoApellido;
        private System.Windows.Forms.TextBox txtPrimerApellido;
        private System.Windows.Forms.ComboBox cmbExpedicion;
        private System.Windows.Forms.ComboBox cmbTipoDocumento;
        private System.Windows.Forms.TextBox txtCorreoElectronicoDep;
        private System.Windows.Forms.TextBox txtTelefonoDep;
        private System.Windows.Forms.TextBox txtDcoumento;
        private System.Windows.Forms.Label lblCorreoElectronicoDep;
        private System.Windows.Forms.Label lblTelefonoDep;
        private System.Windows.Forms.Label lblLugarExpedicion;
        private System.Windows.Forms.Label lblDocumento;
        private System.Windows.Forms.Label lblDireccionDependiente;
        private System.Windows.Forms.Label lblTipoDocumento;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Label lblApellidoCasada;
        private System.Windows.Forms.Label lblSegundoApellido;
        private System.Windows.Forms.Label lblPrimerApellido;
        private System.Windows.Forms.TabPage tabPageContribuyente;
        private DevExpress.XtraEditors.TextEdit txtDireccionIndependiente;
        private DevExpress.XtraEditors.TextEdit TxtRazon;
        private System.Windows.Forms.Label lblRazon;
        private System.Windows.Forms.TextBox txtNit;
        private System.Windows.Forms.Label lblNit;
        private System.Windows.Forms.ListBox listBoxActividadesEcoSecundarias;
        private System.Windows.Forms.TextBox txtCorreo;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.Label lblCorreoElectronicoCont;
        private System.Windows.Forms.TextBox txtActividadEcoPrincipal;
        private System.Windows.Forms.Label lblTelefonoCont;
        private System.Windows.Forms.Label lblMesCierre;
        private System.Windows.Forms.TextBox txtGranActividad;
        private System.Windows.Forms.Label lblCaracteristica;
        private System.Windows.Forms.ListBox listBoxCaracteristicas;
        private System.Windows.Forms.Label lblGranActividad;
        private System.Windows.Forms.TextBox txtSectorEconomico;
        private System.Windows.Forms.Label lblActividadEconomica;
        private System.Windows.Forms.Label lblSectorEconomico;
        private System.Windows.Forms.Label lblActividadEconomicaSec;
        private System.Windows.Forms.TextBox txtMesCierre;
        private DevExpress.XtraEditors.SimpleButton btnCerrar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTipUCEditarCuenta;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ErrorProvider errorProviderUCEditarCuenta;
    }
}
