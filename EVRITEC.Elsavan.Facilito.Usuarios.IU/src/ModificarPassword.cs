namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using EVRITEC.Elsavan.Facilito.Usuarios.CP;
    using EVRITEC.Elsavan.ControlFacilito.EN;
    using EVRITEC.Elsavan.ControlFacilito.CP;

    using System.Text.RegularExpressions;
    using System.Drawing.Imaging;
    /// <summary>
    /// Clase que modifica el password del usuario.
    /// </summary>
    public class ModificarPassword : Form , IAplicativos
    {
        /// <summary>
        /// Procesos de usuarios.
        /// </summary>
        private UsuariosCp usuariosCp;
        /// <summary>
        /// Usuario.
        /// </summary>
        private Usuario usuario;

        private Label lblAnterior;
        private Label lblNueva;
        private Label lblNuevaRepetida;
        private TextBox txtAntiguoPassword;
        private TextBox txtNuevoPassword;
        private TextBox txtRepiteNuevoPassword;
        private Button btnAceptar;
        private Button btnCancelar;
        private ErrorProvider errorProvider;
        private Panel panelMensaje;
        private Label label1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private Button btnCerrar;
        private CheckBox CheckBoxContraseña;
        private Label label12;
        private Label label11;
        private TextBox txtCorreo;
        private TextBox txtTelefono;
        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ModificarPassword()
        {
            InitializeComponent();
            usuariosCp = new UsuariosCp();
            txtAntiguoPassword.Text = string.Empty;
            txtNuevoPassword.Text = string.Empty;
            txtRepiteNuevoPassword.Text = string.Empty;
        }

        public void Inicializar()
        {
            this.errorProvider.Clear();
        }

        public void Inicializar(OpcionMenu opcion)
        {
            
        }

        public void Mostrar()
        {
            usuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado);
            // CheckedChanged fires only when the value changes. Setting the box to true re-enables
            // fields that were disabled by an earlier uncheck.
            CheckBoxContraseña.Checked = true;
            Show();
        }

        public DialogResult MostrarDialogo()
        {
            usuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado);
            CheckBoxContraseña.Checked = true;
            return ShowDialog();
        }

        public void Cerrar()
        {
            Close();
        }


        void BtnAceptarClick(object sender, EventArgs e)
        {
            string mensaje;
            if (Validar(out mensaje))
            {
                // When CheckBoxContraseña is unchecked, Validar succeeds after only the
                // old-password check. The handler then cleared txtNuevoPassword, so the empty text
                // is what gets encrypted here.
                string claveAnterior = usuario.ClaveFacilito;
                usuario.ClaveFacilito = usuariosCp.EncriptarClave(this.txtNuevoPassword.Text);
                if (CheckBoxContraseña.Checked)
                {
                    usuario.Telefono = usuariosCp.EncriptarCadena(this.txtTelefono.Text);
                    usuario.CorreoElectronico = usuariosCp.EncriptarCadena(this.txtCorreo.Text);
                }
                // On false the previous hash is restored in memory and the form stays open.
                if (usuariosCp.PersistirContribuyente(usuario))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, "Contraseña cambiada exitosamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // After ShowDialog, Close hides the form without disposing it, so the fields
                    // are cleared in case it is shown again.
                    txtAntiguoPassword.Text = string.Empty;
                    txtNuevoPassword.Text = string.Empty;
                    txtRepiteNuevoPassword.Text = string.Empty;
                    Close();
                }
                else
                {
                    usuario.ClaveFacilito = claveAnterior;
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, "Ocurrió un error al tratar de cambiar la contraseña.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Ocurrió un error al tratar de cambiar la contraseña. \n(" + mensaje + ")", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Método que valida los campos.
        /// </summary>
        /// <returns>Si los campos estan validados.</returns>
        bool Validar(out string mensaje)
        {
            errorProvider.Clear();

            // usuario is loaded only by Mostrar or MostrarDialogo, so one of them must run before
            // Aceptar is clicked. The old password is checked first, before any other field.
            if (!usuariosCp.VerificarHash(txtAntiguoPassword.Text, usuario.ClaveFacilito))
            {
                mensaje = "Contraseña antigua invalida.";
                errorProvider.SetError(this.txtAntiguoPassword, mensaje);
                return false;
            }
            //Verifico si existe la CheckBox pregunta por la contraseña.
            else if (CheckBoxContraseña.Checked)
            {
                // Lookaheads require at least 8 characters, one digit, one lowercase and one
                // uppercase ASCII letter, in any order. For example, "Clave2024" passes, but
                // "clave2024" fails because it has no uppercase letter.
                Regex regex = new Regex("^.*(?=.{8,})(?=.*\\d)(?=.*[a-z])(?=.*[A-Z]).*$");// 8 caracter de largo y letras mayúsculas minúsculas y números.
                if (!regex.IsMatch(this.txtNuevoPassword.Text))
                {
                    mensaje = "Contraseña invalida. Agrege caracteres, numeros y mayusculas con una longitud de 8 caracteres.";
                    errorProvider.SetError(this.txtNuevoPassword, mensaje);
                    return false;
                }
                else if (txtAntiguoPassword.Text.Trim() == txtNuevoPassword.Text.Trim())
                {
                    mensaje = "La nueva contraseña debe ser diferente a la antigua.";
                    errorProvider.SetError(this.txtNuevoPassword, mensaje);
                    return false;
                }
                else if (txtNuevoPassword.Text.Trim() != txtRepiteNuevoPassword.Text.Trim())
                {
                    mensaje = "La nueva contraseña es diferente.";
                    errorProvider.SetError(this.txtRepiteNuevoPassword, mensaje);
                    return false;
                }

                //Validando el numero de telefonos
                string Telf = txtTelefono.Text; //Agarro el numero de telefono.
                string mTelf = string.Empty;

                // The length picks the kind of number: 7 digits is fixed and must start with 2, 3
                // or 4; 8 digits is mobile and must start with 6 or 7. Substring(0, 1) is reached
                // only after the length check, so it cannot run on empty text.
                if (Telf.Length == 7)
                {
                    // The non-short-circuit | evaluates all three comparisons, which is harmless
                    // here.
                    if (Telf.Substring(0, 1) == "2" | Telf.Substring(0, 1) == "3" | Telf.Substring(0, 1) == "4")
                    {
                        //Valido el telefono
                        mTelf = this.Telefono(this.txtTelefono.Text, "Teléfono", true, 7);
                    }
                    else
                    {
                        // Phone and e-mail failures set only mensaje, not errorProvider, so the
                        // message box is the only feedback.
                        mensaje = "Número de Teléfono fijo inexistente, el valor introducido debe empezar por 2, 3 o 4.";
                        return false;
                    }
                }
                else if (Telf.Length == 8)
                {
                    if (Telf.Substring(0, 1) == "6" | Telf.Substring(0, 1) == "7")
                    {
                        //Valido el telefono
                        mTelf = this.Telefono(this.txtTelefono.Text, "Teléfono", true, 8);
                    }
                    else
                    {
                        mensaje = "Número de Teléfono celular inexistente, el valor introducido debe empezar por 6 o 7.";
                        return false;
                    }
                }
                else
                {
                    mensaje = "Número de Teléfono inexistente o el campo Nº de Télefono no fue introducido. Para Teléfonos Fijos la longitud del número debe ser 7, para Teléfonos Celulares la longitud del número debe ser 8.";
                    return false;
                }

                // Telefono returns empty text on success and the error message otherwise.
                if (mTelf != string.Empty)
                { mensaje = mTelf; return false; }

                // The limit of 60 matches txtCorreo.MaxLength.
                string m3 = this.Correo(this.txtCorreo.Text, "Correo", true, 60);

                if (m3 == string.Empty)
                { mensaje = string.Empty; return true; }
                else { mensaje = m3; return false; 
                }
            }
            else { mensaje = string.Empty; return true; }
        }




        /// <summary>
        /// Returns empty text when valid. long.TryParse accepts a leading sign, but "-1234567" is
        /// still rejected because its first character is "-".
        /// </summary>
        string Telefono(string valor, string campo, bool requerido, int longitud)
        {
            long Number;
            string m = string.Empty;
            if (requerido)
            {
                if (valor.Length <= 0) { m = "El campo " + campo + " es requerido."; return m; }
                if (!long.TryParse(valor, out Number)) { m = "El campo " + campo + " no es válido, introduzca valores numéricos."; return m; }

                if (long.TryParse(valor, out Number))
                {
                    if (Number.ToString().Substring(0, 1) != "2" && Number.ToString().Substring(0, 1) != "3" && Number.ToString().Substring(0, 1) != "4" && Number.ToString().Substring(0, 1) != "6" && Number.ToString().Substring(0, 1) != "7")
                    { m = "El campo " + campo + " no es válido, introduzca un dato válido."; return m; }
                }

                if (valor.Length != longitud) { m = "El campo " + campo + " no es válido, su longitud debe ser de " + longitud + " dígitos."; return m; }
            }
            if (!long.TryParse(valor, out Number)) { m = "El campo " + campo + " no es válido, introduzca valores numéricos."; return m; }
            else
            {
                if (long.TryParse(valor, out Number))
                {
                    if (Number.ToString().Substring(0, 1) != "2" && Number.ToString().Substring(0, 1) != "3" && Number.ToString().Substring(0, 1) != "4" && Number.ToString().Substring(0, 1) != "6" && Number.ToString().Substring(0, 1) != "7")
                    { m = "El campo " + campo + " no es válido, introduzca valores numéricos."; return m; }
                }
                return m;
            }
        }

        string Correo(string valor, string campo, bool requerido, int longitud)
        {
            string mensaje = string.Empty;
            if (requerido)
            {
                if (valor.Length <= 0) { if (campo == "Direccion") { campo = "Dirección"; } if (campo == "Telefono") { campo = "Teléfono"; } mensaje = "El campo " + campo + " es requerido."; }
                else
                {
                    //Verifico que sea un correo.
                    string pattern2 = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
                    if (System.Text.RegularExpressions.Regex.IsMatch(valor, pattern2))
                    {
                        if (System.Text.RegularExpressions.Regex.Replace(valor, pattern2, string.Empty).Length != 0)
                        {
                            mensaje = "El campo " + campo + " no es un dato válido, introduzca un correo real.";
                        }
                    }
                    else
                    {
                        mensaje = "El campo " + campo + " no es un dato válido, introduzca un correo real.";
                    }
                }

                // The length check runs last and replaces any earlier message.
                if (valor.Length > longitud) { mensaje = "El campo " + campo + " no es válido, su longitud debe ser de " + longitud + " dígitos."; return mensaje; }
            }
            return mensaje;
        }


        void BtnCancelarClick(object sender, EventArgs e)
        {
            this.Cerrar();
        }

        void CheckBoxContraseñaCheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxContraseña.Checked)//Si se quiere modificar la contraseña se comprueban los TextBox
            {
                this.txtNuevoPassword.Enabled = true;
                this.txtRepiteNuevoPassword.Enabled = true;
                this.txtTelefono.Enabled = true;
                this.txtCorreo.Enabled = true;
            }
            else
            {
                // Unchecking disables and clears every new-value field and shows the warning each
                // time.
                this.txtNuevoPassword.Enabled = false;
                this.txtRepiteNuevoPassword.Enabled = false;
                this.txtTelefono.Enabled = false;
                this.txtCorreo.Enabled = false;

                txtNuevoPassword.Text = string.Empty;
                txtRepiteNuevoPassword.Text = string.Empty;
                txtCorreo.Text = string.Empty;
                txtTelefono.Text = string.Empty;

                MessageBox.Show("Considere que su información personal estará vulnerable a plagio por personas inescrupulosas si su sesión no cuenta con una contraseña segura.", "Advertencia",
                              MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void txtTelefono_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace ('\b') is let through so digits can be erased. This filter does not cover
            // pasted text, so Telefono still checks that the value is numeric.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAnterior = new Label();
            this.lblNueva = new Label();
            this.lblNuevaRepetida = new Label();
            this.txtAntiguoPassword = new TextBox();
            this.txtNuevoPassword = new TextBox();
            this.txtRepiteNuevoPassword = new TextBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            this.panelMensaje = new Panel();
            this.label1 = new Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCerrar = new Button();
            this.CheckBoxContraseña = new CheckBox();
            this.label12 = new Label();
            this.label11 = new Label();
            this.txtCorreo = new TextBox();
            this.txtTelefono = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panelMensaje.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAnterior
            // 
            this.lblAnterior.AutoSize = true;
            this.lblAnterior.Location = new Point(71, 32);
            this.lblAnterior.Name = "lblAnterior";
            this.lblAnterior.Size = new Size(103, 13);
            this.lblAnterior.TabIndex = 14;
            this.lblAnterior.Text = "Anterior Contraseña:";
            // 
            // lblNueva
            // 
            this.lblNueva.AutoSize = true;
            this.lblNueva.Location = new Point(71, 78);
            this.lblNueva.Name = "lblNueva";
            this.lblNueva.Size = new Size(99, 13);
            this.lblNueva.TabIndex = 15;
            this.lblNueva.Text = "Nueva Contraseña:";
            // 
            // lblNuevaRepetida
            // 
            this.lblNuevaRepetida.AutoSize = true;
            this.lblNuevaRepetida.Location = new Point(71, 110);
            this.lblNuevaRepetida.Name = "lblNuevaRepetida";
            this.lblNuevaRepetida.Size = new Size(133, 13);
            this.lblNuevaRepetida.TabIndex = 16;
            this.lblNuevaRepetida.Text = "Repita Nueva Contraseña:";
            // 
            // txtAntiguoPassword
            // 
            this.txtAntiguoPassword.Location = new Point(215, 29);
            this.txtAntiguoPassword.Name = "txtAntiguoPassword";
            this.txtAntiguoPassword.Size = new Size(140, 20);
            this.txtAntiguoPassword.TabIndex = 0;
            this.txtAntiguoPassword.UseSystemPasswordChar = true;
            // 
            // txtNuevoPassword
            // 
            this.txtNuevoPassword.Location = new Point(215, 78);
            this.txtNuevoPassword.Name = "txtNuevoPassword";
            this.txtNuevoPassword.Size = new Size(140, 20);
            this.txtNuevoPassword.TabIndex = 2;
            this.txtNuevoPassword.UseSystemPasswordChar = true;
            // 
            // txtRepiteNuevoPassword
            // 
            this.txtRepiteNuevoPassword.Location = new Point(215, 107);
            this.txtRepiteNuevoPassword.Name = "txtRepiteNuevoPassword";
            this.txtRepiteNuevoPassword.Size = new Size(140, 20);
            this.txtRepiteNuevoPassword.TabIndex = 3;
            this.txtRepiteNuevoPassword.UseSystemPasswordChar = true;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(153, 213);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(75, 23);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.BtnAceptarClick);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(239, 213);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(75, 23);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.BtnCancelarClick);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // panelMensaje
            // 
            this.panelMensaje.BackColor = Color.FromArgb(0, 0, 64);
            this.panelMensaje.BorderStyle = BorderStyle.Fixed3D;
            this.panelMensaje.Controls.Add(this.label1);
            this.panelMensaje.Controls.Add(this.simpleButton1);
            this.panelMensaje.Controls.Add(this.btnCerrar);
            this.panelMensaje.Dock = DockStyle.Bottom;
            this.panelMensaje.Location = new Point(0, 248);
            this.panelMensaje.Name = "panelMensaje";
            this.panelMensaje.Size = new Size(479, 36);
            this.panelMensaje.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(222, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Modificar Contraseña del aplicativo FACILITO";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(896, 5);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(56, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "Cerrar";
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new Point(625, 5);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(55, 23);
            this.btnCerrar.TabIndex = 5;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            // 
            // CheckBoxContraseña
            // 
            this.CheckBoxContraseña.AutoSize = true;
            this.CheckBoxContraseña.Checked = true;
            this.CheckBoxContraseña.CheckState = CheckState.Checked;
            this.CheckBoxContraseña.Location = new Point(372, 58);
            this.CheckBoxContraseña.Name = "CheckBoxContraseña";
            this.CheckBoxContraseña.Size = new Size(102, 17);
            this.CheckBoxContraseña.TabIndex = 1;
            this.CheckBoxContraseña.Text = "Con Contraseña";
            this.CheckBoxContraseña.UseVisualStyleBackColor = true;
            this.CheckBoxContraseña.CheckedChanged += new EventHandler(this.CheckBoxContraseñaCheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(70, 173);
            this.label12.Name = "label12";
            this.label12.Size = new Size(41, 13);
            this.label12.TabIndex = 34;
            this.label12.Text = "Correo:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(70, 147);
            this.label11.Name = "label11";
            this.label11.Size = new Size(82, 13);
            this.label11.TabIndex = 33;
            this.label11.Text = "Nº de Teléfono:";
            // 
            // txtCorreo
            // 
            this.txtCorreo.Location = new Point(160, 173);
            this.txtCorreo.MaxLength = 60;
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new Size(283, 20);
            this.txtCorreo.TabIndex = 5;
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new Point(215, 140);
            this.txtTelefono.MaxLength = 8;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new Size(140, 20);
            this.txtTelefono.TabIndex = 4;
            this.txtTelefono.KeyPress += new KeyPressEventHandler(this.txtTelefono_KeyPress);
            // 
            // ModificarPassword
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Text = "Modificar Contraseña";
            this.ClientSize = new Size(479, 284);
            this.ControlBox = false;
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtCorreo);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.CheckBoxContraseña);
            this.Controls.Add(this.panelMensaje);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtRepiteNuevoPassword);
            this.Controls.Add(this.txtNuevoPassword);
            this.Controls.Add(this.txtAntiguoPassword);
            this.Controls.Add(this.lblNuevaRepetida);
            this.Controls.Add(this.lblNueva);
            this.Controls.Add(this.lblAnterior);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ModificarPassword";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panelMensaje.ResumeLayout(false);
            this.panelMensaje.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
