namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    partial class DatosUsuario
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.lblNit = new System.Windows.Forms.Label();
            this.lblRazon = new System.Windows.Forms.Label();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.lblMesCierre = new System.Windows.Forms.Label();
            this.lblCaracteristica = new System.Windows.Forms.Label();
            this.lblGranActividad = new System.Windows.Forms.Label();
            this.lblActividadEconomica = new System.Windows.Forms.Label();
            this.lblActividadEconomicaSec = new System.Windows.Forms.Label();
            this.lblTelefonoCont = new System.Windows.Forms.Label();
            this.lblCorreoElectronicoCont = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.txtCorreo = new System.Windows.Forms.TextBox();
            this.txtNit = new System.Windows.Forms.TextBox();
            this.txtMesCierre = new System.Windows.Forms.TextBox();
            this.lblSectorEconomico = new System.Windows.Forms.Label();
            this.txtSectorEconomico = new System.Windows.Forms.TextBox();
            this.listBoxCaracteristicas = new System.Windows.Forms.ListBox();
            this.txtGranActividad = new System.Windows.Forms.TextBox();
            this.txtActividadEcoPrincipal = new System.Windows.Forms.TextBox();
            this.listBoxActividadesEcoSecundarias = new System.Windows.Forms.ListBox();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.tabControlDatosGenerales = new System.Windows.Forms.TabControl();
            this.tabPageDependiente = new System.Windows.Forms.TabPage();
            this.TxtDireccionDependiente = new DevExpress.XtraEditors.TextEdit();
            this.txtNombres = new System.Windows.Forms.TextBox();
            this.txtApellidoCasada = new System.Windows.Forms.TextBox();
            this.txtSegundoApellido = new System.Windows.Forms.TextBox();
            this.txtPrimerApellido = new System.Windows.Forms.TextBox();
            this.cmbExpedicion = new System.Windows.Forms.ComboBox();
            this.cmbTipoDocumento = new System.Windows.Forms.ComboBox();
            this.pbDatosDependiente = new System.Windows.Forms.PictureBox();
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
            this.txtDireccionIndependiente = new DevExpress.XtraEditors.TextEdit();
            this.TxtRazon = new DevExpress.XtraEditors.TextEdit();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.tabControlDatosGenerales.SuspendLayout();
            this.tabPageDependiente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDireccionDependiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDatosDependiente)).BeginInit();
            this.tabPageContribuyente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccionIndependiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRazon.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNit
            // 
            this.lblNit.AutoSize = true;
            this.lblNit.Location = new System.Drawing.Point(34, 24);
            this.lblNit.Name = "lblNit";
            this.lblNit.Size = new System.Drawing.Size(175, 13);
            this.lblNit.TabIndex = 1;
            this.lblNit.Text = "Número de Identificación Tributaria:";
            // 
            // lblRazon
            // 
            this.lblRazon.AutoSize = true;
            this.lblRazon.Location = new System.Drawing.Point(34, 50);
            this.lblRazon.Name = "lblRazon";
            this.lblRazon.Size = new System.Drawing.Size(175, 13);
            this.lblRazon.TabIndex = 2;
            this.lblRazon.Text = "Nombre y Apellidos o Razón Social:";
            // 
            // lblDireccion
            // 
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.Location = new System.Drawing.Point(34, 76);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(55, 13);
            this.lblDireccion.TabIndex = 3;
            this.lblDireccion.Text = "Dirección:";
            // 
            // lblMesCierre
            // 
            this.lblMesCierre.AutoSize = true;
            this.lblMesCierre.Location = new System.Drawing.Point(34, 121);
            this.lblMesCierre.Name = "lblMesCierre";
            this.lblMesCierre.Size = new System.Drawing.Size(75, 13);
            this.lblMesCierre.TabIndex = 4;
            this.lblMesCierre.Text = "Mes de Cierre:";
            // 
            // lblCaracteristica
            // 
            this.lblCaracteristica.AutoSize = true;
            this.lblCaracteristica.Location = new System.Drawing.Point(34, 165);
            this.lblCaracteristica.Name = "lblCaracteristica";
            this.lblCaracteristica.Size = new System.Drawing.Size(133, 13);
            this.lblCaracteristica.TabIndex = 5;
            this.lblCaracteristica.Text = "Características Tributarias:";
            // 
            // lblGranActividad
            // 
            this.lblGranActividad.AutoSize = true;
            this.lblGranActividad.Location = new System.Drawing.Point(34, 234);
            this.lblGranActividad.Name = "lblGranActividad";
            this.lblGranActividad.Size = new System.Drawing.Size(80, 13);
            this.lblGranActividad.TabIndex = 6;
            this.lblGranActividad.Text = "Gran Actividad:";
            // 
            // lblActividadEconomica
            // 
            this.lblActividadEconomica.AutoSize = true;
            this.lblActividadEconomica.Location = new System.Drawing.Point(34, 261);
            this.lblActividadEconomica.Name = "lblActividadEconomica";
            this.lblActividadEconomica.Size = new System.Drawing.Size(153, 13);
            this.lblActividadEconomica.TabIndex = 7;
            this.lblActividadEconomica.Text = "Actividad Económica Principal:";
            // 
            // lblActividadEconomicaSec
            // 
            this.lblActividadEconomicaSec.AutoSize = true;
            this.lblActividadEconomicaSec.Location = new System.Drawing.Point(34, 304);
            this.lblActividadEconomicaSec.Name = "lblActividadEconomicaSec";
            this.lblActividadEconomicaSec.Size = new System.Drawing.Size(188, 13);
            this.lblActividadEconomicaSec.TabIndex = 8;
            this.lblActividadEconomicaSec.Text = "Actividades Económicas Secundarias:";
            // 
            // lblTelefonoCont
            // 
            this.lblTelefonoCont.AutoSize = true;
            this.lblTelefonoCont.Location = new System.Drawing.Point(34, 359);
            this.lblTelefonoCont.Name = "lblTelefonoCont";
            this.lblTelefonoCont.Size = new System.Drawing.Size(82, 13);
            this.lblTelefonoCont.TabIndex = 9;
            this.lblTelefonoCont.Text = "Nº de Teléfono:";
            // 
            // lblCorreoElectronicoCont
            // 
            this.lblCorreoElectronicoCont.AutoSize = true;
            this.lblCorreoElectronicoCont.Location = new System.Drawing.Point(397, 359);
            this.lblCorreoElectronicoCont.Name = "lblCorreoElectronicoCont";
            this.lblCorreoElectronicoCont.Size = new System.Drawing.Size(97, 13);
            this.lblCorreoElectronicoCont.TabIndex = 10;
            this.lblCorreoElectronicoCont.Text = "Correo Electrónico:";
            // 
            // txtTelefono
            // 
            this.txtTelefono.BackColor = System.Drawing.Color.White;
            this.txtTelefono.Location = new System.Drawing.Point(243, 356);
            this.txtTelefono.MaxLength = 8;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(143, 20);
            this.txtTelefono.TabIndex = 11;
            this.txtTelefono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefonoKeyPress);
            // 
            // txtCorreo
            // 
            this.txtCorreo.BackColor = System.Drawing.Color.White;
            this.txtCorreo.Location = new System.Drawing.Point(497, 356);
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new System.Drawing.Size(231, 20);
            this.txtCorreo.TabIndex = 12;
            // 
            // txtNit
            // 
            this.txtNit.BackColor = System.Drawing.Color.Gainsboro;
            this.txtNit.Enabled = false;
            this.txtNit.Location = new System.Drawing.Point(243, 21);
            this.txtNit.Name = "txtNit";
            this.txtNit.ReadOnly = true;
            this.txtNit.Size = new System.Drawing.Size(143, 20);
            this.txtNit.TabIndex = 13;
            // 
            // txtMesCierre
            // 
            this.txtMesCierre.BackColor = System.Drawing.Color.Gainsboro;
            this.txtMesCierre.Enabled = false;
            this.txtMesCierre.Location = new System.Drawing.Point(243, 118);
            this.txtMesCierre.Name = "txtMesCierre";
            this.txtMesCierre.ReadOnly = true;
            this.txtMesCierre.Size = new System.Drawing.Size(143, 20);
            this.txtMesCierre.TabIndex = 16;
            // 
            // lblSectorEconomico
            // 
            this.lblSectorEconomico.AutoSize = true;
            this.lblSectorEconomico.Location = new System.Drawing.Point(397, 124);
            this.lblSectorEconomico.Name = "lblSectorEconomico";
            this.lblSectorEconomico.Size = new System.Drawing.Size(97, 13);
            this.lblSectorEconomico.TabIndex = 17;
            this.lblSectorEconomico.Text = "Sector Económico:";
            // 
            // txtSectorEconomico
            // 
            this.txtSectorEconomico.BackColor = System.Drawing.Color.Gainsboro;
            this.txtSectorEconomico.Enabled = false;
            this.txtSectorEconomico.Location = new System.Drawing.Point(497, 121);
            this.txtSectorEconomico.Name = "txtSectorEconomico";
            this.txtSectorEconomico.ReadOnly = true;
            this.txtSectorEconomico.Size = new System.Drawing.Size(231, 20);
            this.txtSectorEconomico.TabIndex = 18;
            // 
            // listBoxCaracteristicas
            // 
            this.listBoxCaracteristicas.BackColor = System.Drawing.Color.Gainsboro;
            this.listBoxCaracteristicas.FormattingEnabled = true;
            this.listBoxCaracteristicas.HorizontalScrollbar = true;
            this.listBoxCaracteristicas.Location = new System.Drawing.Point(243, 155);
            this.listBoxCaracteristicas.Name = "listBoxCaracteristicas";
            this.listBoxCaracteristicas.ScrollAlwaysVisible = true;
            this.listBoxCaracteristicas.Size = new System.Drawing.Size(485, 56);
            this.listBoxCaracteristicas.TabIndex = 19;
            // 
            // txtGranActividad
            // 
            this.txtGranActividad.BackColor = System.Drawing.Color.Gainsboro;
            this.txtGranActividad.Enabled = false;
            this.txtGranActividad.Location = new System.Drawing.Point(243, 231);
            this.txtGranActividad.Name = "txtGranActividad";
            this.txtGranActividad.ReadOnly = true;
            this.txtGranActividad.Size = new System.Drawing.Size(485, 20);
            this.txtGranActividad.TabIndex = 20;
            // 
            // txtActividadEcoPrincipal
            // 
            this.txtActividadEcoPrincipal.BackColor = System.Drawing.Color.Gainsboro;
            this.txtActividadEcoPrincipal.Enabled = false;
            this.txtActividadEcoPrincipal.Location = new System.Drawing.Point(243, 258);
            this.txtActividadEcoPrincipal.Name = "txtActividadEcoPrincipal";
            this.txtActividadEcoPrincipal.ReadOnly = true;
            this.txtActividadEcoPrincipal.Size = new System.Drawing.Size(485, 20);
            this.txtActividadEcoPrincipal.TabIndex = 21;
            // 
            // listBoxActividadesEcoSecundarias
            // 
            this.listBoxActividadesEcoSecundarias.BackColor = System.Drawing.Color.Gainsboro;
            this.listBoxActividadesEcoSecundarias.FormattingEnabled = true;
            this.listBoxActividadesEcoSecundarias.HorizontalScrollbar = true;
            this.listBoxActividadesEcoSecundarias.Location = new System.Drawing.Point(243, 294);
            this.listBoxActividadesEcoSecundarias.Name = "listBoxActividadesEcoSecundarias";
            this.listBoxActividadesEcoSecundarias.ScrollAlwaysVisible = true;
            this.listBoxActividadesEcoSecundarias.Size = new System.Drawing.Size(485, 56);
            this.listBoxActividadesEcoSecundarias.TabIndex = 22;
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.btnCerrar.Location = new System.Drawing.Point(707, 438);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 23);
            this.btnCerrar.TabIndex = 23;
            this.btnCerrar.Text = "&Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // tabControlDatosGenerales
            // 
            this.tabControlDatosGenerales.Controls.Add(this.tabPageDependiente);
            this.tabControlDatosGenerales.Controls.Add(this.tabPageContribuyente);
            this.tabControlDatosGenerales.Location = new System.Drawing.Point(12, 12);
            this.tabControlDatosGenerales.Name = "tabControlDatosGenerales";
            this.tabControlDatosGenerales.SelectedIndex = 0;
            this.tabControlDatosGenerales.Size = new System.Drawing.Size(770, 424);
            this.tabControlDatosGenerales.TabIndex = 24;
            // 
            // tabPageDependiente
            // 
            this.tabPageDependiente.Controls.Add(this.TxtDireccionDependiente);
            this.tabPageDependiente.Controls.Add(this.txtNombres);
            this.tabPageDependiente.Controls.Add(this.txtApellidoCasada);
            this.tabPageDependiente.Controls.Add(this.txtSegundoApellido);
            this.tabPageDependiente.Controls.Add(this.txtPrimerApellido);
            this.tabPageDependiente.Controls.Add(this.cmbExpedicion);
            this.tabPageDependiente.Controls.Add(this.cmbTipoDocumento);
            this.tabPageDependiente.Controls.Add(this.pbDatosDependiente);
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
            this.tabPageDependiente.Location = new System.Drawing.Point(4, 22);
            this.tabPageDependiente.Name = "tabPageDependiente";
            this.tabPageDependiente.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDependiente.Size = new System.Drawing.Size(762, 398);
            this.tabPageDependiente.TabIndex = 0;
            this.tabPageDependiente.Text = "DATOS GENERALES DEPENDIENTE";
            this.tabPageDependiente.UseVisualStyleBackColor = true;
            // 
            // TxtDireccionDependiente
            // 
            this.TxtDireccionDependiente.Location = new System.Drawing.Point(156, 251);
            this.TxtDireccionDependiente.Name = "TxtDireccionDependiente";
            this.TxtDireccionDependiente.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.TxtDireccionDependiente.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.TxtDireccionDependiente.Properties.Mask.EditMask = "[A-Z0-9 .,ÁÉÍÓÚÜ()\\\\+&@\\-_/:°\"'Ñ]+";
            this.TxtDireccionDependiente.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TxtDireccionDependiente.Size = new System.Drawing.Size(550, 20);
            this.TxtDireccionDependiente.TabIndex = 25;
            // 
            // txtNombres
            // 
            this.txtNombres.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombres.Location = new System.Drawing.Point(157, 137);
            this.txtNombres.Name = "txtNombres";
            this.txtNombres.Size = new System.Drawing.Size(550, 20);
            this.txtNombres.TabIndex = 22;
            // 
            // txtApellidoCasada
            // 
            this.txtApellidoCasada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtApellidoCasada.Location = new System.Drawing.Point(500, 84);
            this.txtApellidoCasada.Name = "txtApellidoCasada";
            this.txtApellidoCasada.Size = new System.Drawing.Size(207, 20);
            this.txtApellidoCasada.TabIndex = 21;
            // 
            // txtSegundoApellido
            // 
            this.txtSegundoApellido.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSegundoApellido.Location = new System.Drawing.Point(157, 110);
            this.txtSegundoApellido.Name = "txtSegundoApellido";
            this.txtSegundoApellido.Size = new System.Drawing.Size(205, 20);
            this.txtSegundoApellido.TabIndex = 20;
            // 
            // txtPrimerApellido
            // 
            this.txtPrimerApellido.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPrimerApellido.Location = new System.Drawing.Point(157, 84);
            this.txtPrimerApellido.Name = "txtPrimerApellido";
            this.txtPrimerApellido.Size = new System.Drawing.Size(205, 20);
            this.txtPrimerApellido.TabIndex = 19;
            // 
            // cmbExpedicion
            // 
            this.cmbExpedicion.BackColor = System.Drawing.SystemColors.Window;
            this.cmbExpedicion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpedicion.Enabled = false;
            this.cmbExpedicion.FormattingEnabled = true;
            this.cmbExpedicion.Location = new System.Drawing.Point(156, 215);
            this.cmbExpedicion.Name = "cmbExpedicion";
            this.cmbExpedicion.Size = new System.Drawing.Size(206, 21);
            this.cmbExpedicion.TabIndex = 7;
            // 
            // cmbTipoDocumento
            // 
            this.cmbTipoDocumento.BackColor = System.Drawing.SystemColors.Window;
            this.cmbTipoDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoDocumento.Enabled = false;
            this.cmbTipoDocumento.FormattingEnabled = true;
            this.cmbTipoDocumento.Location = new System.Drawing.Point(517, 182);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.Size = new System.Drawing.Size(192, 21);
            this.cmbTipoDocumento.TabIndex = 6;
            // 
            // pbDatosDependiente
            // 
            this.pbDatosDependiente.BackgroundImage = global::EVRITEC.Elsavan.Facilito.Usuarios.IU.Properties.Resources.MisDatos_icon;
            this.pbDatosDependiente.Location = new System.Drawing.Point(91, 15);
            this.pbDatosDependiente.Name = "pbDatosDependiente";
            this.pbDatosDependiente.Size = new System.Drawing.Size(48, 50);
            this.pbDatosDependiente.TabIndex = 18;
            this.pbDatosDependiente.TabStop = false;
            // 
            // txtCorreoElectronicoDep
            // 
            this.txtCorreoElectronicoDep.BackColor = System.Drawing.Color.White;
            this.txtCorreoElectronicoDep.Location = new System.Drawing.Point(500, 308);
            this.txtCorreoElectronicoDep.MaxLength = 60;
            this.txtCorreoElectronicoDep.Name = "txtCorreoElectronicoDep";
            this.txtCorreoElectronicoDep.Size = new System.Drawing.Size(206, 20);
            this.txtCorreoElectronicoDep.TabIndex = 10;
            // 
            // txtTelefonoDep
            // 
            this.txtTelefonoDep.BackColor = System.Drawing.Color.White;
            this.txtTelefonoDep.Location = new System.Drawing.Point(156, 308);
            this.txtTelefonoDep.MaxLength = 8;
            this.txtTelefonoDep.Name = "txtTelefonoDep";
            this.txtTelefonoDep.Size = new System.Drawing.Size(206, 20);
            this.txtTelefonoDep.TabIndex = 9;
            this.txtTelefonoDep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefonoDep_KeyPress);
            // 
            // txtDcoumento
            // 
            this.txtDcoumento.BackColor = System.Drawing.Color.Gainsboro;
            this.txtDcoumento.Enabled = false;
            this.txtDcoumento.Location = new System.Drawing.Point(157, 183);
            this.txtDcoumento.Name = "txtDcoumento";
            this.txtDcoumento.ReadOnly = true;
            this.txtDcoumento.Size = new System.Drawing.Size(206, 20);
            this.txtDcoumento.TabIndex = 5;
            // 
            // lblCorreoElectronicoDep
            // 
            this.lblCorreoElectronicoDep.AutoSize = true;
            this.lblCorreoElectronicoDep.Location = new System.Drawing.Point(397, 311);
            this.lblCorreoElectronicoDep.Name = "lblCorreoElectronicoDep";
            this.lblCorreoElectronicoDep.Size = new System.Drawing.Size(97, 13);
            this.lblCorreoElectronicoDep.TabIndex = 8;
            this.lblCorreoElectronicoDep.Text = "Correo Electrónico:";
            // 
            // lblTelefonoDep
            // 
            this.lblTelefonoDep.AutoSize = true;
            this.lblTelefonoDep.Location = new System.Drawing.Point(58, 311);
            this.lblTelefonoDep.Name = "lblTelefonoDep";
            this.lblTelefonoDep.Size = new System.Drawing.Size(82, 13);
            this.lblTelefonoDep.TabIndex = 7;
            this.lblTelefonoDep.Text = "Nº de Teléfono:";
            // 
            // lblLugarExpedicion
            // 
            this.lblLugarExpedicion.AutoSize = true;
            this.lblLugarExpedicion.Location = new System.Drawing.Point(48, 215);
            this.lblLugarExpedicion.Name = "lblLugarExpedicion";
            this.lblLugarExpedicion.Size = new System.Drawing.Size(92, 13);
            this.lblLugarExpedicion.TabIndex = 6;
            this.lblLugarExpedicion.Text = "Lugar Expedición:";
            // 
            // lblDocumento
            // 
            this.lblDocumento.AutoSize = true;
            this.lblDocumento.Location = new System.Drawing.Point(20, 186);
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Size = new System.Drawing.Size(120, 13);
            this.lblDocumento.TabIndex = 5;
            this.lblDocumento.Text = "Número de Documento:";
            // 
            // lblDireccionDependiente
            // 
            this.lblDireccionDependiente.AutoSize = true;
            this.lblDireccionDependiente.Location = new System.Drawing.Point(85, 254);
            this.lblDireccionDependiente.Name = "lblDireccionDependiente";
            this.lblDireccionDependiente.Size = new System.Drawing.Size(55, 13);
            this.lblDireccionDependiente.TabIndex = 3;
            this.lblDireccionDependiente.Text = "Dirección:";
            // 
            // lblTipoDocumento
            // 
            this.lblTipoDocumento.AutoSize = true;
            this.lblTipoDocumento.Location = new System.Drawing.Point(405, 186);
            this.lblTipoDocumento.Name = "lblTipoDocumento";
            this.lblTipoDocumento.Size = new System.Drawing.Size(89, 13);
            this.lblTipoDocumento.TabIndex = 4;
            this.lblTipoDocumento.Text = "Tipo Documento:";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Location = new System.Drawing.Point(88, 140);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(52, 13);
            this.lblNombre.TabIndex = 3;
            this.lblNombre.Text = "Nombres:";
            // 
            // lblApellidoCasada
            // 
            this.lblApellidoCasada.AutoSize = true;
            this.lblApellidoCasada.Location = new System.Drawing.Point(408, 87);
            this.lblApellidoCasada.Name = "lblApellidoCasada";
            this.lblApellidoCasada.Size = new System.Drawing.Size(86, 13);
            this.lblApellidoCasada.TabIndex = 2;
            this.lblApellidoCasada.Text = "Apellido Casada:";
            // 
            // lblSegundoApellido
            // 
            this.lblSegundoApellido.AutoSize = true;
            this.lblSegundoApellido.Location = new System.Drawing.Point(47, 113);
            this.lblSegundoApellido.Name = "lblSegundoApellido";
            this.lblSegundoApellido.Size = new System.Drawing.Size(93, 13);
            this.lblSegundoApellido.TabIndex = 1;
            this.lblSegundoApellido.Text = "Segundo Apellido:";
            // 
            // lblPrimerApellido
            // 
            this.lblPrimerApellido.AutoSize = true;
            this.lblPrimerApellido.Location = new System.Drawing.Point(61, 87);
            this.lblPrimerApellido.Name = "lblPrimerApellido";
            this.lblPrimerApellido.Size = new System.Drawing.Size(79, 13);
            this.lblPrimerApellido.TabIndex = 0;
            this.lblPrimerApellido.Text = "Primer Apellido:";
            // 
            // tabPageContribuyente
            // 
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
            this.tabPageContribuyente.Location = new System.Drawing.Point(4, 22);
            this.tabPageContribuyente.Name = "tabPageContribuyente";
            this.tabPageContribuyente.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageContribuyente.Size = new System.Drawing.Size(762, 398);
            this.tabPageContribuyente.TabIndex = 1;
            this.tabPageContribuyente.Text = "DATOS GENERALES CONTRIBUYENTE";
            this.tabPageContribuyente.UseVisualStyleBackColor = true;
            // 
            // txtDireccionIndependiente
            // 
            this.txtDireccionIndependiente.Location = new System.Drawing.Point(243, 76);
            this.txtDireccionIndependiente.Name = "txtDireccionIndependiente";
            this.txtDireccionIndependiente.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtDireccionIndependiente.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtDireccionIndependiente.Properties.Mask.EditMask = "[A-Z0-9 .,ÁÉÍÓÚÜ()\\\\+&@\\-_/:°\"'Ñ]+";
            this.txtDireccionIndependiente.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDireccionIndependiente.Size = new System.Drawing.Size(485, 20);
            this.txtDireccionIndependiente.TabIndex = 24;
            // 
            // TxtRazon
            // 
            this.TxtRazon.EditValue = "";
            this.TxtRazon.Location = new System.Drawing.Point(243, 47);
            this.TxtRazon.Name = "TxtRazon";
            this.TxtRazon.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.TxtRazon.Properties.Appearance.Options.UseFont = true;
            this.TxtRazon.Properties.Mask.EditMask = "[A-Z0-9 .,ÁáÉéÍíÓóÚúÄäËëÏïÖöÜü()\\\\+&@\\-_/:°\\ (\"\")'Ñ]+";
            this.TxtRazon.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TxtRazon.Properties.MaxLength = 150;
            this.TxtRazon.Size = new System.Drawing.Size(485, 20);
            this.TxtRazon.TabIndex = 23;
            this.TxtRazon.Tag = "Phone (Regular)";
            // 
            // btnGuardar
            // 
            this.btnGuardar.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuardar.Location = new System.Drawing.Point(598, 438);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(103, 23);
            this.btnGuardar.TabIndex = 25;
            this.btnGuardar.Text = "&Guardar Cambios";
            this.btnGuardar.UseVisualStyleBackColor = false;
            this.btnGuardar.Click += new System.EventHandler(this.BtnGuardar_Click);
            // 
            // DatosUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.Text = "Datos Usuario";
            this.ClientSize = new System.Drawing.Size(794, 462);
            this.ControlBox = false;
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.tabControlDatosGenerales);
            this.Controls.Add(this.btnCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DatosUsuario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tabControlDatosGenerales.ResumeLayout(false);
            this.tabPageDependiente.ResumeLayout(false);
            this.tabPageDependiente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDireccionDependiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDatosDependiente)).EndInit();
            this.tabPageContribuyente.ResumeLayout(false);
            this.tabPageContribuyente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccionIndependiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRazon.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblNit;
        private System.Windows.Forms.Label lblRazon;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.Label lblMesCierre;
        private System.Windows.Forms.Label lblCaracteristica;
        private System.Windows.Forms.Label lblGranActividad;
        private System.Windows.Forms.Label lblActividadEconomica;
        private System.Windows.Forms.Label lblActividadEconomicaSec;
        private System.Windows.Forms.Label lblTelefonoCont;
        private System.Windows.Forms.Label lblCorreoElectronicoCont;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.TextBox txtCorreo;
        private System.Windows.Forms.TextBox txtNit;
        private System.Windows.Forms.TextBox txtMesCierre;
        private System.Windows.Forms.Label lblSectorEconomico;
        private System.Windows.Forms.TextBox txtSectorEconomico;
        private System.Windows.Forms.ListBox listBoxCaracteristicas;
        private System.Windows.Forms.TextBox txtGranActividad;
        private System.Windows.Forms.TextBox txtActividadEcoPrincipal;
        private System.Windows.Forms.ListBox listBoxActividadesEcoSecundarias;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.TabControl tabControlDatosGenerales;
        private System.Windows.Forms.TabPage tabPageDependiente;
        private System.Windows.Forms.TabPage tabPageContribuyente;
        private System.Windows.Forms.Label lblLugarExpedicion;
        private System.Windows.Forms.Label lblDocumento;
        private System.Windows.Forms.Label lblTipoDocumento;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Label lblApellidoCasada;
        private System.Windows.Forms.Label lblSegundoApellido;
        private System.Windows.Forms.Label lblPrimerApellido;
        private System.Windows.Forms.Label lblCorreoElectronicoDep;
        private System.Windows.Forms.Label lblTelefonoDep;
        private System.Windows.Forms.TextBox txtCorreoElectronicoDep;
        private System.Windows.Forms.TextBox txtTelefonoDep;
        private System.Windows.Forms.TextBox txtDcoumento;
        private System.Windows.Forms.Label lblDireccionDependiente;
        private System.Windows.Forms.PictureBox pbDatosDependiente;
        private System.Windows.Forms.ComboBox cmbExpedicion;
        private System.Windows.Forms.ComboBox cmbTipoDocumento;
        private System.Windows.Forms.Button btnGuardar;
        private DevExpress.XtraEditors.TextEdit TxtRazon;
        private System.Windows.Forms.TextBox txtPrimerApellido;
        private System.Windows.Forms.TextBox txtSegundoApellido;
        private System.Windows.Forms.TextBox txtApellidoCasada;
        private System.Windows.Forms.TextBox txtNombres;
        private DevExpress.XtraEditors.TextEdit TxtDireccionDependiente;
        private DevExpress.XtraEditors.TextEdit txtDireccionIndependiente;
    }
}
