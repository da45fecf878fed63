namespace EVRITEC.Elsavan.Facilito.Usuarios.IU.UCUsuarios
{
    using System;
    using System.Windows.Forms;

    using EVRITEC.Elsavan.ControlFacilito.EN;
    using EVRITEC.Elsavan.Facilito.Usuarios.CP;
    using System.Text.RegularExpressions;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Clase que representa el control de usuario del modificar contraseña
    /// </summary>
    public partial class UCModificarContrasena : UserControl
    {
        #region Atributos

        /// <summary>
        /// Atributo del tipo de dato Usuarios de la clase de la capa de presentacion
        /// </summary>
        private UsuariosCp usuariosCp;

        /// <summary>
        /// Atributo del tipo de dato Usuario de la clase de la capa aplicacion
        /// </summary>
        private Usuario usuario;

        #endregion Atributos
        #region Constructores

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="UCModificarContrasena"/>
        /// </summary>
        public UCModificarContrasena()
        {
            InitializeComponent();
        }

        #endregion Constructores
        #region Métodos

        /// <summary>
        /// Metodo que inicializa los campos del formulario
        /// </summary>
        public void Inicializar()
        {
            // Setting Checked raises CheckedChanged only if the value changes; Limpiar below runs
            // either way.
            CheckBoxContraseña.Checked = true;
            txtAntiguoPassword.Text = string.Empty;
            this.Limpiar();
            this.HabilitarCampos();
            this.MostrarAnteriorContraseña();
        }
        /// <summary>
        /// Limpia los campos
        /// </summary>
        public void Limpiar()
        {
            errorProvider.Clear();
            txtNuevoPassword.Text = string.Empty;
            txtRepiteNuevoPassword.Text = string.Empty;

            txtTelefono.Text = string.Empty;
            txtCorreo.Text = string.Empty;
        }

        /// <summary>
        /// Método para habilitar los campos
        /// </summary>
        public void HabilitarCampos()
        {
            txtNuevoPassword.Enabled = true;
            txtRepiteNuevoPassword.Enabled = true;

            txtTelefono.Enabled = true;
            txtCorreo.Enabled = true;
        }

        /// <summary>
        /// Método para deshabilitar los campos evritec password
        /// </summary>
        public void DeshabilitarCampos()
        {
            txtNuevoPassword.Enabled = false;
            txtRepiteNuevoPassword.Enabled = false;

            txtTelefono.Enabled = false;
            txtCorreo.Enabled = false;
        }

        /// <summary>
        /// Método para Mostrar o Ocultar el password anterior
        /// </summary>
        public void MostrarAnteriorContraseña()
        {
            // The old-password box and its label are enabled only when VerificarHash rejects blank
            // input for the stored ClaveFacilito; otherwise both stay disabled.
            if (!usuariosCp.VerificarHash("", usuario.ClaveFacilito))
            {
                txtAntiguoPassword.Enabled = true;
                lblAnterior.Enabled = true;
            }
            else
            {
                txtAntiguoPassword.Enabled = false;
                lblAnterior.Enabled = false;
            }
        }

        /// <summary>
        /// Método que muestra los controles en la ventana de cambio de password
        /// </summary>
        public void Mostrar()
        {
            // Mostrar must run before Inicializar or btnLimpiar, since MostrarAnteriorContraseña
            // and Validar read usuariosCp and usuario, which stay null until this point.
            usuariosCp = new UsuariosCp();
            usuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado);

            Inicializar();
        }

        #endregion Métodos
        #region Eventos
        #region Controles

        /// <summary>
        /// Evento que se inicia cuando se hace clic en el boton btnAceptar
        /// </summary>
        /// <param name="sender">Objeto que hace referencia al boton btnAceptar</param>
        /// <param name="e">Evento</param>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string mensaje;
            if (this.Validar(out mensaje))
            {
                // Runs whether or not CheckBoxContraseña is checked; when it is unchecked the
                // new-password box has been cleared and disabled, and only the phone and e-mail
                // updates are skipped.
                string claveAnterior = usuario.ClaveFacilito;
                usuario.ClaveFacilito = usuariosCp.EncriptarClave(txtNuevoPassword.Text);
                if (CheckBoxContraseña.Checked)
                {
                    usuario.Telefono = usuariosCp.EncriptarCadena(txtTelefono.Text);
                    usuario.CorreoElectronico = usuariosCp.EncriptarCadena(txtCorreo.Text);
                }
                // The fields are reset and the old-password state re-read only when the save
                // succeeds; on false the previous hash is restored in memory.
                if (usuariosCp.PersistirContribuyente(usuario))
                {
                    XtraMessageBox.Show(this, "Contraseña cambiada exitosamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                    this.Inicializar();
                    // Re-reads usuario.ClaveFacilito, which now holds the key just saved, to decide
                    // whether the old-password box is enabled.
                    this.verificaSiContraseña();
                }
                else
                {
                    usuario.ClaveFacilito = claveAnterior;
                    XtraMessageBox.Show(this, "Ocurrió un error al tratar de cambiar la contraseña.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                XtraMessageBox.Show(this, "Ocurrió un error al tratar de cambiar la contraseña. \n(" + mensaje + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }      
        }

        /// <summary>
        /// Método que valida los campos del formulario
        /// </summary>
        /// <param name="mensaje">Contiene la dirección de memoria de la ubicación del dato a ser
        /// modificado como referencia, en lugar de un valor específico.</param>
        /// <returns>valor booleano</returns>
        private bool Validar(out string mensaje)
        {
            // Clears earlier errors so that only the field that fails now is flagged.
            errorProvider.Clear();

            // The old password is checked before anything else, even when CheckBoxContraseña is
            // unchecked.
            if (!usuariosCp.VerificarHash(txtAntiguoPassword.Text, usuario.ClaveFacilito))
            {
                mensaje = "Contraseña antigua invalida.";
                errorProvider.SetError(txtAntiguoPassword, mensaje);
                txtAntiguoPassword.Focus();
                return false;
            }


            if (CheckBoxContraseña.Checked)
            {
                // Each lookahead must hold from some position: at least 8 characters, a digit, a
                // lowercase and an uppercase letter. "Abcdefg1" passes, while "abcdefg1" (no
                // uppercase) and "Abc1" (too short) fail.
                Regex regex = new Regex(@"^.*(?=.{8,})(?=.*\d)(?=.*[a-z])(?=.*[A-Z]).*$");
                if (!regex.IsMatch(txtNuevoPassword.Text))
                {
                    mensaje = "Contraseña inválida. Agrege caracteres, números y mayúsculas con una longitud de 8 caracteres.";
                    errorProvider.SetError(txtNuevoPassword, mensaje);
                    txtNuevoPassword.Focus();
                    return false;
                }

                // Both sides are trimmed, so "Abc12345 " and "Abc12345" count as the same password
                // and are rejected here; the same trimming applies to the confirmation check
                // below.
                if (txtAntiguoPassword.Text.Trim() == txtNuevoPassword.Text.Trim())
                {
                    mensaje = "La nueva contraseña debe ser diferente a la antigua.";
                    errorProvider.SetError(txtNuevoPassword, mensaje);
                    txtNuevoPassword.Focus();
                    return false;
                }

                if (txtNuevoPassword.Text.Trim() != txtRepiteNuevoPassword.Text.Trim())
                {
                    mensaje = "La nueva contraseña es diferente.";
                    errorProvider.SetError(txtRepiteNuevoPassword, mensaje);
                    txtRepiteNuevoPassword.Focus();
                    return false;
                }



                string mensajeEmpteza;

                // A 7-digit number must start with 2, 3 or 4 and an 8-digit number with 6 or 7;
                // any other length is rejected. txtTelefono.MaxLength is 8, so longer input cannot
                // be typed.
                if (txtTelefono.Text.Length == 7)
                {
                    if (txtTelefono.Text.Substring(0, 1) == "2" | txtTelefono.Text.Substring(0, 1) == "3" | txtTelefono.Text.Substring(0, 1) == "4")
                    {
                        this.Telefono(txtTelefono.Text, "Teléfono", true, 7);
                    }
                    else
                    {
                        mensaje = "Número de Teléfono fijo inexistente, el valor introducido debe empezar por 2, 3 o 4.";
                        errorProvider.SetError(txtTelefono, mensaje);
                        txtTelefono.Focus();
                        return false;
                    }
                }
                else if (txtTelefono.Text.Length == 8)
                {
                    if (txtTelefono.Text.Substring(0, 1) == "6" | txtTelefono.Text.Substring(0, 1) == "7")
                    {
                        this.Telefono(txtTelefono.Text, "Teléfono", true, 8);
                    }
                    else
                    {
                        mensaje = "Número de Teléfono celular inexistente, el valor introducido debe empezar por 6 o 7.";
                        errorProvider.SetError(txtTelefono, mensaje);
                        txtTelefono.Focus();
                        return false;
                    }
                }
                else
                {
                    mensaje = "Número de Teléfono inexistente o el campo Nº de Télefono no fue introducido. Para Teléfonos Fijos la longitud del número debe ser 7, para Teléfonos Celulares la longitud del número debe ser 8.";
                    errorProvider.SetError(txtTelefono, mensaje);
                    txtTelefono.Focus();
                    return false;
                }



                // Correo returns an empty string when the address is valid; the limit of 60
                // matches txtCorreo.MaxLength.
                mensajeEmpteza = this.Correo(txtCorreo.Text, "Correo", true, 60);
                if (mensajeEmpteza == string.Empty)
                {
                    mensaje = string.Empty;
                    return true;
                }
                else
                {
                    mensaje = mensajeEmpteza;
                    errorProvider.SetError(txtCorreo, mensaje);
                    txtCorreo.Focus();
                    return false;
                }
            }
            else
            {
                // With no password wanted, the strength, confirmation, phone and e-mail checks are
                // all skipped.
                mensaje = string.Empty;
                return true;
            }
        }

        /// <summary>
        /// Metodo que valida el campo teléfono
        /// </summary>
        /// <param name="valor">Valor del texto</param>
        /// <param name="campo">Nombre del campo </param>
        /// <param name="requerido">Si es requerido</param>
        /// <param name="longitud">Longitud de caracteres</param>
        /// <returns>un string</returns>
        private string Telefono(string valor, string campo, bool requerido, int longitud)
        {
            long valorNumerico;
            string mensaje = string.Empty;

            if (requerido)
            {

                if (valor.Length <= 0)
                {
                    mensaje = "El campo " + campo + " es requerido.";
                    return mensaje;
                }

                if (!long.TryParse(valor, out valorNumerico))
                {
                    mensaje = "El campo " + campo + " no es válido, introduzca valores numéricos.";
                    return mensaje;
                }

                if (long.TryParse(valor, out valorNumerico))
                {
                    // The first digit is read from the parsed number, so leading zeros are dropped
                    // first: "0712" parses to 712 and is checked as "7".
                    if (valorNumerico.ToString().Substring(0, 1) != "2" && valorNumerico.ToString().Substring(0, 1) != "3" && valorNumerico.ToString().Substring(0, 1) != "4" && valorNumerico.ToString().Substring(0, 1) != "6" && valorNumerico.ToString().Substring(0, 1) != "7")
                    {
                        mensaje = "El campo " + campo + " no es válido, introduzca un dato válido.";
                        return mensaje;
                    }
                }

                // Runs after the first-digit check, so a number with a valid first digit but the
                // wrong length reports the length error.
                if (valor.Length != longitud)
                {
                    mensaje = "El campo " + campo + " no es válido, su longitud debe ser de " + longitud + " dígitos.";
                    return mensaje;
                }
            }
            
            if (!long.TryParse(valor, out valorNumerico))
            {
                mensaje = "El campo " + campo + " no es válido, introduzca valores numéricos.";
                return mensaje;
            }

            if (long.TryParse(valor, out valorNumerico))
            {
                if (valorNumerico.ToString().Substring(0, 1) != "2" && valorNumerico.ToString().Substring(0, 1) != "3" && valorNumerico.ToString().Substring(0, 1) != "4" && valorNumerico.ToString().Substring(0, 1) != "6" && valorNumerico.ToString().Substring(0, 1) != "7")
                {
                    mensaje = "El campo " + campo + " no es válido, introduzca valores numéricos.";
                    return mensaje;
                }
            }

            return mensaje;
        }

        /// <summary>
        /// Metodo que valida el campo correo
        /// </summary>
        /// <param name="valor">Valor del texto</param>
        /// <param name="campo">Nombre del campo </param>
        /// <param name="requerido">Si es requerido</param>
        /// <param name="longitud">Longitud de caracteres</param>
        /// <returns>un string</returns>
        private string Correo(string valor, string campo, bool requerido, int longitud)
        {
            string mensaje = string.Empty;
            if (requerido)
            {
                if (valor.Length <= 0)
                {
                    if (campo == "Direccion")
                        campo = "Dirección";
                    if (campo == "Telefono")
                        campo = "Teléfono";

                    mensaje = "El campo " + campo + " es requerido.";
                }
                else
                {
                    //valida los correos
                    //una letra o palabra seguida de cualquier caracter excepto el salto de linea repetido cero o mas veces, seguido de una letra , una @ una letra (una palabra) un punto o mas y finalmente una palabra o letra .
                    string pattern = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
                    if (Regex.IsMatch(valor, pattern))
                    {
                        if (Regex.Replace(valor, pattern, String.Empty).Length != 0)
                        {
                            mensaje = "El campo " + campo + " no es un dato válido, introduzca un correo real.";
                        }
                    }
                    else
                    {
                        mensaje = "El campo " + campo + " no es un dato válido, introduzca un correo real.";
                    }
                }

                // This runs after the format checks and replaces any message they set, so an
                // address over the limit always reports the length error.
                if (valor.Length > longitud)
                {
                    mensaje = "El campo " + campo + " no es válido, su longitud debe ser de " + longitud + " dígitos.";
                    return mensaje;
                }
            }
            return mensaje;
        }

        /// <summary>
        /// Evento txtTelefono_KeyPress
        /// </summary>
        /// <param name="sender">Objeto que hace referencia al textbox txtTelefono</param>
        /// <param name="e">Evento</param>
        private void txtTelefono_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0 to 9 and backspace (character 8) reach the box; setting Handled to
            // true discards any other key.
            if ((e.KeyChar >= '0' & e.KeyChar <= '9') | e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Metodo que se inicia cuando se hace clic en el boton btnLimpiar
        /// </summary>
        /// <param name="sender">Objeto que hace referencia al boton btnLimpiar</param>
        /// <param name="e">Evento</param>
        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            this.Inicializar();
        }

        /// <summary>
        /// Evento CheckedChanged
        /// </summary>
        /// <param name="sender">Objeto que hace referencia al check CheckBoxContraseña</param>
        /// <param name="e">Evento</param>
        private void CheckBoxContraseña_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxContraseña.Checked == true)
            {
                this.HabilitarCampos();
                this.Limpiar();
            }
            else
            {
                // Unchecking clears and disables the new-password, phone and e-mail boxes, then
                // warns the user.
                this.DeshabilitarCampos();
                this.Limpiar();
                
                XtraMessageBox.Show(this, "Considere que su información personal estará vulnerable a plagio por personas inescrupulosas si su sesión no cuenta con una contraseña segura.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion Controles
        #region Controles User Control

        /// <summary>
        /// Evento Load
        /// </summary>
        /// <param name="sender">Objeto que hace referencia al user control UCModificarContrasena</param>
        /// <param name="e">Evento</param>
        private void UCModificarContrasena_Load(object sender, EventArgs e)
        {
        }

        #endregion Controles User Control
        #endregion Eventos

        private void verificaSiContraseña() 
        {
            bool verdadero = false;
            if (verdadero = !usuariosCp.VerificarHash("", usuario.ClaveFacilito))
            {
                txtAntiguoPassword.Enabled = true;
                lblAnterior.Enabled = true;
            }
            else
            {
                txtAntiguoPassword.Enabled = false;
                lblAnterior.Enabled = false;
            }
        }
    }
}
