#region Librerías utilizadas en la clase.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.ZENTALIA.General.Facilito.Manejador.CN;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
#endregion

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    /// <summary>
    /// CLASE: Wizard - Implementa las funcionalidades visuales del manejador de usuarios.
    /// </summary>
    public partial class Wizard : Form, IAplicativos
    {
        #region Atributos utilizados en la clase.
        /// <summary>
        /// Shared by all validators during one page validation and emptied at its start. Each
        /// validator shows errores.FirstOrDefault(), so when two messages pile up in one pass
        /// (Telefono after a failed Numerico), the earlier one is the one shown.
        /// </summary>
        List<string> errores = new List<string>();
        /// <summary>
        /// Atributo que contiene todo el diálogo que Implementan la Interfaz de Control(Programador1) para el Controlador de Usuarios.
        /// </summary>
        private UsuariosCp usuariosCp;
        /// <summary>
        /// Atributo que contiene información referente a la Conexión.
        /// </summary>
        private bool conexion;
        /// <summary>
        /// Atributo que contiene información referente a la Actualización Manual.
        /// </summary>
        private bool actualizacionManualExitosa;
        /// <summary>
        /// Atributo que contiene información referente a la Actualización Automática.
        /// </summary>
        private bool actualizacionAutomaticaExitosa;
        /// <summary>
        /// Atributo que contiene información referente al Número de Identificación Tributaria.
        /// </summary>
        private string nit;

        #endregion

        #region Constructor - Constructor por defecto de la clase.
        /// <summary>
        /// Constructor por defecto de la Clase Wizard.
        /// </summary>
        public Wizard()
        {
            /* Inicia todos los componentes que están en el formulario:*/
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Método heredado desde la Interfaz "IAplicativos" que Inicializa los componentes.
        /// </summary>
        public void Inicializar()
        {
            // Clears any result left on the form from an earlier run.
            this.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Método heredado desde la Interfaz "IAplicativos" que Inicializa los componentes.
        /// </summary>
        /// <param name="opcion">Opción del acceso rápido a una funcionalidad.</param>
        public void Inicializar(OpcionMenu opcion)
        {

        }

        /// <summary>
        /// Método heredado desde la Interfaz "IAplicativos" que Muestra el Formulario del sub-sistema (modo ventana).
        /// </summary>
        public void Mostrar()
        {
            usuariosCp = new UsuariosCp();
            actualizacionManualExitosa = false;
            actualizacionAutomaticaExitosa = false;
            this.Show();
        }

        /// <summary>
        /// Método heredado desde la Interfaz "IAplicativos" que Muestra el Formulario del sub-sistema (modo diálogo).
        /// </summary>
        /// <returns>Estado de la creación de un NIT o una CI.</returns>
        public DialogResult MostrarDialogo()
        {
            // The lists on OperacionesUsuario are emptied before each modal run so that entries
            // from an earlier run do not carry over. Mostrar does not empty them.
            OperacionesUsuario.ListaIndependientes.Clear();
            OperacionesUsuario.ListaDependientes.Clear();
            // usuariosCp is created only here and in Mostrar. The Next, validation and Finish
            // handlers all use it, so the form must be opened through one of these two methods.
            usuariosCp = new UsuariosCp();
            actualizacionManualExitosa = false;
            actualizacionAutomaticaExitosa = false;
            return this.ShowDialog();
        }

        /// <summary>
        /// Cierra el formulario invocado.
        /// </summary>
        public void Cerrar()
        {
            this.Close();
        }

        /// <summary>
        /// Función que valida que en la entrada sólo se puedan ingresar letras y números.
        /// </summary>
        /// <param name="e">Argumentos de evento de presionar una tecla.</param>
        /// <returns>Valor booleano para la validación de un carácter.</returns>
        public bool Caracter(KeyPressEventArgs e)
        {
            // Si el caracter no es una letra o no es un caracter de control o
            // no es un espacio.
            if (!Char.IsLetter(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsSeparator(e.KeyChar))
            {
                // Tecla.
                return true;
            }
            // En caso contrario.
            return false;
        }

        /// <summary>
        /// Función que valida que en la entrada sólo se puedan ingresar números.
        /// </summary>
        /// <param name="e">Argumentos de evento de presionar una tecla.</param>
        /// <returns>Valor booleano para la validación de un número.</returns>
        public bool Numero(KeyPressEventArgs e)
        {
            // Si el caracter no es un número y no tiene el código de borrado (Backspace).
            if ((e.KeyChar < 48 && e.KeyChar != 8) || e.KeyChar > 57)
            {
                // Tecla.
                return true;
            }
            // En caso contrario.
            return false;
        }

        /// <summary>
        /// Función que valida que la contraseña cumpla con los requisitos de Mayúsculas, Minúsculas, Numérico y Especiales.
        /// </summary>
        /// <param name="control">Campo de inserción de datos.</param>
        /// <param name="requerido">Parámetro que indica si el campo es requerido.</param>
        /// <param name="longitud">Parámetro que indica la longitud máxima del campo.</param>
        /// <param name="campo">Nombre del texto de la etiqueta que identifica al campo dado.</param>
        /// <param name="control2">Campo de inserción de datos de repetir la contraseña.</param>
        /// <param name="campo2">Nombre del texto de la etiqueta que identifica al campo dado de repetir la contraseña.</param>
        /// <returns>           
        ///     True : Indica que la contraseña ingresada es correcta de acuerdo a los requisitos dados.
        ///     False : Indica que la contraseña ingresada es incorrecta. Lo cual implica un mensaje de error al Agente.
        /// </returns>
        public bool ValidarContraseña(Control control, bool requerido, int longitud, string campo, Control control2, string campo2)
        {
            // Obtener los datos ingresados.
            string valor = control.Text.Trim();
            // Expresiones regulares.
            Regex pattern1 = new Regex("[A-Z]");   //Busca coincidencia incluyendo mayúsculas.
            // Together the four patterns require one ASCII capital, one ASCII small letter, one
            // digit and one other character. Accented letters, Ñ and inner spaces count only as
            // that other character. For example, "Abc12345" fails for lack of one, while
            // "Abc1234!" passes.
            Regex pattern2 = new Regex("[a-z]");   //Busca coincidencia incluyendo minúsculas.
            Regex pattern3 = new Regex("[0-9]");    //Busca coincidencia incluyendo números.
            Regex pattern4 = new Regex("[^a-zA-Z0-9]");    //Busca coincidencia no alfanumérica (Caracteres especiales).
            // Verifica que el campo contenga algún valor.
            if (string.IsNullOrEmpty(valor))
            {
                errores.Add("El campo " + campo + " deben contener algun valor.");
                errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                control.Focus();
                return false;
            }
            // Verifica que la longitud de la contraseña sea mayor a 7.
            if (valor.Length <= 7)
            {
                // Length is counted after the trim and must be from 8 up to longitud characters
                // (both callers pass 16). The checks run in this order, and only the first failure
                // is reported.
                errores.Add("El campo " + campo + " no es válido, su longitud debe ser mayor a 7 caracteres.");
                errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                control.Focus();
                return false;
            }
            // Verifica que la longitud de la contraseña sea menor o igual al máximo establecido.
            if (valor.Length > longitud)
            {
                errores.Add("El campo " + campo + " no es válido, su longitud debe ser menor a " + longitud + " caracteres.");
                errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                control.Focus();
                return false;
            }
            // Verifica que la combinación contenga mayúsculas, minúsculas, números y caracteres especiales.
            // Verifica si la contraseña contiene caracteres en mayúsculas.
            if (pattern1.Matches(valor).Count < 1)
            {
                errores.Add("El campo " + campo + " no es válido, debe contener una combinación de al menos un caracter en Mayúscula.");
                errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                control.Focus();
                return false;
            }
            // Verifica si la contraseña contiene caracteres en minúsculas.
            if (pattern2.Matches(valor).Count < 1)
            {
                errores.Add("El campo " + campo + " no es válido, debe contener una combinación de al menos un caracter en Minúscula.");
                errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                control.Focus();
                return false;
            }
            // Verifica si la contraseña contiene caracteres numéricos.
            if (pattern3.Matches(valor).Count < 1)
            {
                errores.Add("El campo " + campo + " no es válido, debe contener una combinación de al menos un caracter Numérico.");
                errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                control.Focus();
                return false;
            }
            // Verifica si la contraseña contiene caracteres especiales.
            if (pattern4.Matches(valor).Count < 1)
            {
                errores.Add("El campo " + campo + " no es válido, debe contener una combinación de al menos un caracter Especial.");
                errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                control.Focus();
                return false;
            }
            // Verifica que la contraseña a repetir sea igual a la ingresada.
            if (control.Text != control2.Text)
            {
                // The comparison uses the untrimmed text of both boxes, so leading and trailing
                // spaces must match too.
                errores.Add("El valor del campo " + campo2 + " debe coincidir con el valor ingresado en el campo " + campo + ".");
                errorProviderWizard.SetError(control2, errores.FirstOrDefault().ToString());
                control2.Focus();
                return false;
            }
            // En caso contrario true.
            return true;
        }

        /// <summary>
        /// Método que responde a la verificación de la selección de "Siguiente" del Asistente.
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Argumentos de evento de selección de "Siguiente".</param>
        private void WizardControlNextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // Parametrics are loaded when leaving the welcome page, so the combos are rebuilt each
            // time the user returns and goes forward.
            if (e.Page == welcomeWizardPage)
            {
                // Obtiene todas las paramétricas del sistema Agente.
                List<ParametricaFacilito> parametricaAgente = usuariosCp.RecuperarParametricasGenerales();

                #region Inicialización del control combo de expedición.
                // Single throws InvalidOperationException if there are no or several parametrics
                // of this type. The combos are cleared before refilling, so going Back to the
                // welcome page and forward again does not duplicate items.
                var parametrica = parametricaAgente.Single(p => p.Tipo == TipoParametrica.LugarExpedicion);
                // Limpia el combo.
                cmbExpedicion.Items.Clear();
                // Recorre todos los items de la paramétrica.
                foreach (var item in parametrica.Items)
                {
                    // Obtiene el parámetro de la paramétrica.
                    object[] paramParametrica = (object[])item.Parametro;
                    // Agrega un ItemComboBox al combo.
                    cmbExpedicion.Items.Add(new ItemComboBox(paramParametrica[parametrica.IndiceText].ToString(),
                        paramParametrica[parametrica.IndiceValue].ToString()));
                }
                #endregion

                #region Inicialización del combo del tipo de documento.
                var parametricaDocumento = parametricaAgente.Single(p => p.Tipo == TipoParametrica.TipoDocumentoIdentificacion);
                // Limpia el combo
                cmbTipoDocumento.Items.Clear();
                // Recorre todos los items de la paramétrica.
                foreach (var item in parametricaDocumento.Items)
                {
                    // Obtiene el parámetro de la paramétrica.
                    object[] paramParametrica = (object[])item.Parametro;
                    // Agrega un ItemComboBox al combo.
                    cmbTipoDocumento.Items.Add(new ItemComboBox(paramParametrica[parametricaDocumento.IndiceText].ToString(),
                        paramParametrica[parametricaDocumento.IndiceValue].ToString()));
                }
                // Hace que el primer elemento del combo esté seleccionado
                cmbTipoDocumento.SelectedIndex = 0;
                #endregion
                PnlIndependiente.Visible = true;
                PnlDependiente.Visible = false;
            }
        }

        /// <summary>
        /// Evento de "Aceptación" realizado en el Asistente.
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Argumentos de evento de selección.</param>
        private void WizardControlFinishClick(object sender, CancelEventArgs e)
        {
            // DialogResult is reset first so that only a successful save leaves OK. Close is
            // called on both paths because DialogResult alone closes only a modal form, and
            // Mostrar shows the form modelessly.
            DialogResult = DialogResult.None;
            if (usuariosCp.PersistirContribuyente())
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // On a failed save the form still closes, and the caller gets a result other than
                // OK.
                XtraMessageBox.Show("Ocurrió un error al intentar crear al Usuario. Cierre el aplicativo e intentelo nuevamente.",
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Evento de "Cancelación" realizado en el Asistente.
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Argumentos de evento de selección.</param>
        private void WizardControlCancelClick(object sender, CancelEventArgs e)
        {
            // Setting Cancel closes a modal form; Close handles the modeless case.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Evento del página con respecto a la seleccion del boton Atras o Siguiente.
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Argumentos de evento de selección.</param>
        private void WizardPageRegistroPageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            // Messages and error icons from the previous attempt are removed before checking
            // again. Going Back skips both the checks and the registration.
            errorProviderWizard.Clear();
            errores.Clear();
            if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                ItemComboBox tipoDocumento = (ItemComboBox)cmbTipoDocumento.SelectedItem;

                // The Value taken from the IndiceValue element chooses the company or person
                // branch. cmbTipoDocumento_SelectedIndexChanged uses the same "NIT" test to choose
                // the panel, so the two must change together.
                if (tipoDocumento.Value == "NIT")
                {
                    // Seed for VersionArchivo is the NIT text, or "0" when the box is empty. The
                    // stored value is EncriptarClave of the seed followed by "01". For example,
                    // NIT 1020304050 gives EncriptarClave("1020304050") + "01".
                    String VersionDeArchivoBase = "0";
                    if (txtNit.Text != string.Empty)
                    {
                        VersionDeArchivoBase = txtNit.Text;
                    }
                    if (Parametricas(cmbTipoDocumento, "Tipo Documento", true, "TipoDocumento"))
                    {
                        if (Numerico(txtNit, "NIT", true, 12))
                        {
                            if (ValidarNIT(txtNit))
                            {
                                if (ValidarDocumentoRepetido(txtNit, "NIT"))
                                {
                                    // The Razón Social and Dirección boxes accept 151 characters,
                                    // one more than the limit checked here. An overlong text is
                                    // therefore stopped by this message.
                                    if (Alfanumerico(TxtRazon, "Razón Social", true, 150))
                                    {
                                        if (Alfanumerico(txtDomicilio, "Dirección", true, 150))
                                        {
                                            // With the password box ticked, phone and e-mail are
                                            // required. Unticked, they are checked only when
                                            // something was typed.
                                            if (checkBoxPasswordInde.Checked)
                                            {
                                                if (ValidarContraseña(txtClaveIndependiente, true, 16, "Contraseña", txtClaveIndependienteConfirmacion, "Repetir Contraseña"))
                                                {
                                                    if (Telefono(txtTelefonoInde, "N° de Telefono", true, 8))
                                                    {
                                                        if (Correo(txtCorreoInde, "Correo", true, 60))
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (Telefono(txtTelefonoInde, "N° de Telefono", false, 8))
                                                {
                                                    if (Correo(txtCorreoInde, "Correo", false, 60))
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Validity comes only from the shared errores list, not from the return
                    // values, so every check that fails must add a message. The nested ifs stop at
                    // the first failing check, and that message becomes the page's error text.
                    e.Valid = errores.Count > 0 ? false : true;
                    if (!e.Valid)
                    {
                        e.ErrorText = errores.First();
                    }
                    else
                    {
                        // Password, phone and e-mail go through usuariosCp before being stored.
                        // When the password box is unticked, its handler has emptied the password
                        // text, so an empty string is encrypted here. An empty phone or e-mail is
                        // encrypted as it stands.
                        Contribuyente usuarioIndependiente = new Contribuyente
                        {
                            ClaveFacilito = usuariosCp.EncriptarClave(txtClaveIndependiente.Text),
                            Telefono = usuariosCp.EncriptarCadena(txtTelefonoInde.Text),
                            CorreoElectronico = usuariosCp.EncriptarCadena(txtCorreoInde.Text),
                            Nit = txtNit.Text,
                            DescripcionContribuyente = "INDEPENDIENTE",
                            Direccion = txtDomicilio.Text,
                            Razon = TxtRazon.Text,
                            IdContribuyente = 1,
                            VersionArchivo = usuariosCp.EncriptarClave(VersionDeArchivoBase) + "01",
                        };

                        nit = usuarioIndependiente.Nit;

                        // This runs on every forward validation of the registration page that
                        // passes. Nothing is written out until the Finish button calls
                        // PersistirContribuyente.
                        usuariosCp.AdicionarContribuyente(usuarioIndependiente);
                    }
                }
                else
                {
                    if (Parametricas(cmbTipoDocumento, "Tipo Documento", true, "TipoDocumento"))
                    {
                        if (Numerico(txtDocumento, "Nro de Documento", true, 12))
                        {
                            if (ValidarDocumentoRepetido(txtDocumento, "CI"))
                            {
                                // The length of the combo's text is checked before its membership
                                // in LugarExpedicion.
                                if (Alfanumerico(cmbExpedicion, "Expedición", true, 50))
                                {
                                    if (Parametricas(cmbExpedicion, "Expedición", true, "LugarExpedicion"))
                                    {
                                        if (Alfanumerico(txtPrimerApellido, "Primer Apellido", true, 30))
                                        {
                                            // The second surname and married surname are optional:
                                            // empty passes, and the length may be up to 30.
                                            if (Alfanumerico(txtSegundoApellido, "Segundo Apellido", false, 30))
                                            {
                                                if (Alfanumerico(txtApellidoCasada, "Apellido Casada", false, 30))
                                                {
                                                    if (Alfanumerico(txtNombres, "Nombres", true, 30))
                                                    {
                                                        if (Alfanumerico(txtDireccion, "Dirección", true, 150))
                                                        {
                                                            if (checkBoxPassword.Checked)
                                                            {
                                                                if (ValidarContraseña(txtClaveDependiente, true, 16, "Contraseña", txtClaveDependienteConfirmacion, "Repetir Contraseña"))
                                                                {
                                                                    if (Telefono(txtTelefono, "N° de Telefono", true, 8))
                                                                    {
                                                                        if (Correo(txtCorreo, "Correo", true, 60))
                                                                        {
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (Telefono(txtTelefono, "N° de Telefono", false, 8))
                                                                {
                                                                    if (Correo(txtCorreo, "Correo", false, 60))
                                                                    {
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    e.Valid = errores.Count > 0 ? false : true;
                    if (!e.Valid)
                    {
                        e.ErrorText = errores.First();
                    }
                    else
                    {
                        // Same validity rule as the company branch. Here VersionArchivo is the
                        // document number joined with the selected ItemComboBox, which enters the
                        // string through its ToString(); the result is encrypted and then suffixed
                        // with "01".
                        Dependiente usuarioDependiente = new Dependiente
                            {
                                ApellidoCasada = txtApellidoCasada.Text,
                                ClaveFacilito = usuariosCp.EncriptarClave(txtClaveDependiente.Text),
                                Telefono = usuariosCp.EncriptarCadena(txtTelefono.Text),
                                CorreoElectronico = usuariosCp.EncriptarCadena(txtCorreo.Text),
                                DescripcionContribuyente = "DEPENDIENTE",
                                DocumentoIdentidad = txtDocumento.Text,
                                Direccion = txtDireccion.Text,
                                IdContribuyente = 1,
                                LugarExpedicion = ((ItemComboBox) cmbExpedicion.SelectedItem).Name,
                                Nombres = txtNombres.Text,
                                TipoDocumento = ((ItemComboBox) cmbTipoDocumento.SelectedItem).Name,
                                PrimerApellido = txtPrimerApellido.Text,
                                SegundoApellido = txtSegundoApellido.Text,
                                VersionArchivo =
                                    usuariosCp.EncriptarClave(txtDocumento.Text +
                                                              ((ItemComboBox) cmbTipoDocumento.SelectedItem)) +
                                    "01",
                            };
                        usuariosCp.AdicionarContribuyente(usuarioDependiente);
                    }
                }
            }
        }

        /// <summary>
        /// Función que valida que el Número de Identificación Tributaria sea Válido utilizando la Clase ValidaNIT.
        /// </summary>
        /// <param name="control">Campo de inserción de datos.</param>
        /// <returns>           
        ///     True : Indica que el Número de Identificación Tributaria es Válido.
        ///     False : Indica que el Número de Identificación Tributaria No es Válido. Lo cual implica un mensaje de error al Agente.
        /// </returns>
        private bool ValidarNIT(Control control)
        {
            string valor = control.Text.Trim();
            // Se crea la instancia de la clase ValidaNIT
            ValidaNIT validador = new ValidaNIT();
            // si el validador es incorrecto
            if (validador.ValidaDigitoVerificador(valor) == 0)
            {
                errores.Add("El Número de NIT introducido no es valido.");
                errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                control.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Función que valida que en la entrada se pueda ingresar un campo Alfanumérico.
        /// </summary>
        /// <param name="control">Campo de inserción de datos.</param>
        /// <param name="campo">Nombre del texto de la Etiqueta que identifica al Control dado.</param>
        /// <param name="requerido">Parámetro que indica si el Control es Requerido.</param>
        /// <param name="longitud">Parámetro que indica la longitud máxima del campo.</param>
        /// <returns>           
        ///     True : Indica que el campo Alfanumérico es correcto de acuerdo a los requisitos dados.
        ///     False : Indica que el campo Alfanumérico es incorrecto. Lo cual implica un mensaje de error al Agente.
        /// </returns>
        private bool Alfanumerico(Control control, string campo, bool requerido, int longitud)
        {
            // A required field must be non-empty after the trim and no longer than longitud. An
            // optional field only has the length rule and does not take focus. The label
            // "Contraseña" switches a required field to a minimum of 6 and no maximum, so any
            // field passed with that label gets those rules instead.
            string valor = control.Text.Trim();
            // Verifica si el campo es requerido.
            if (requerido)
            {
                if (valor.Length <= 0)
                {
                    errores.Add("El campo " + campo + " es requerido.");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                // Verifica que la longitud de la contraseña sea mayor a 6.
                if (campo == "Contraseña" && valor.Length < 6)
                {
                    errores.Add("El campo " + campo + " no es válido, su longitud debe ser mayor a 6 caracteres.");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                // Verifica que campo introducido no exceda la cantidad de caracteres conocidos.
                if (campo != "Contraseña" && valor.Length > longitud)
                {
                    errores.Add("El campo " + campo + " no es válido, su longitud no debe ser mayor a " + longitud + " caracteres.");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                return true;
            }
            // Verifica que campo introducido no exceda la cantidad de caracteres conocidos.
            if (!requerido)
            {
                if (valor.Length > longitud)
                {
                    errores.Add("El campo " + campo + " no es válido, su longitud no debe ser mayor a " + longitud + " caracteres.");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Función que valida que en la entrada se pueda ingresar un campo de tipo Paramétrica.
        /// </summary>
        /// <param name="control">Campo de inserción de datos.</param>
        /// <param name="campo">Nombre del texto de la Etiqueta que identifica al Control dado.</param>
        /// <param name="requerido">Parámetro que indica si el Control es Requerido.</param>
        /// <param name="tipoParametrica">Parámetro que indica el Tipo de Paramétrica al cual pertenece los valores a evaluar.</param>
        /// <returns>           
        ///     True : Indica que el campo Paramétrica es correcto de acuerdo a los requisitos dados.
        ///     False : Indica que el campo Paramétrica es incorrecto. Lo cual implica un mensaje de error al Agente.
        /// </returns>    
        private bool Parametricas(Control control, string campo, bool requerido, string tipoParametrica)
        {
            string valor = control.Text.Trim();
            // Obtiene todas las paramétricas del sistema Agente.
            List<ParametricaFacilito> parametricaAgente = usuariosCp.RecuperarParametricasGenerales();
            // Verifica si el campo es requerido.
            if (requerido)
            {
                // Both Single calls run whichever type is asked for. Each validation therefore
                // needs exactly one LugarExpedicion and exactly one TipoDocumento parametric;
                // Single throws InvalidOperationException when there are none or several.
                var parametricaLugarExp = parametricaAgente.Single(p => p.Tipo == TipoParametrica.LugarExpedicion);
                var parametricaDoc = parametricaAgente.Single(p => p.Tipo == TipoParametrica.TipoDocumentoIdentificacion);
                // Any tipoParametrica other than these two labels falls through and passes, so
                // callers must use these exact strings.
                switch (tipoParametrica)
                {
                    case "LugarExpedicion":
                        if (!VerificarParametrica(control, campo, parametricaLugarExp))
                            return false;
                        break;
                    case "TipoDocumento":
                        if (!VerificarParametrica(control, campo, parametricaDoc))
                            return false;
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Función que verifica que el parámetro a evaluar se encuentre dentro de la Paramétrica.
        /// </summary>
        /// <param name="control">Campo de inserción de datos.</param>
        /// <param name="campo">Nombre del texto de la Etiqueta que identifica al Control dado.</param>
        /// <param name="parametricaAgente">Paramétrica con la cual se verifica el parámetro.</param>
        /// <returns>           
        ///     True : Indica que el campo Paramétrica es correcto de acuerdo a la Paramétrica dada.
        ///     False : Indica que el campo Paramétrica es incorrecto. Lo cual implica un mensaje de error al Agente.
        /// </returns>   
        private bool VerificarParametrica(Control control, string campo, ParametricaFacilito parametricaAgente)
        {
            string valor = control.Text.Trim();
            List<string> parametrosExpedicion = new List<string>();
            #region Inicialización de la Lista "Parámetros".
            foreach (Item parametrica in parametricaAgente.Items)
            {
                // Element 2 of each Parametro array is compared with the combo's displayed text.
                // For every item, that element must therefore equal the text the combo shows. This
                // loop serves both parametric types.
                parametrosExpedicion.Add(((Object[])parametrica.Parametro)[2].ToString());

            }
            #endregion
            // List.Contains compares strings ordinally, so case and accents must match exactly
            // after the trim.
            if (!parametrosExpedicion.Contains(valor))
            {
                errores.Add("El campo " + campo + " no es válido, seleccione un valor de la lista.");
                errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                control.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Función que valida que en la entrada sólo se puedan introducir valores numéricos.
        /// </summary>
        /// <param name="control">Campo de inserción de datos.</param>
        /// <param name="campo">Nombre del texto de la Etiqueta que identifica al Control dado.</param>
        /// <param name="requerido">Parámetro que indica si el Control es Requerido.</param>
        /// <param name="longitud">Parámetro que indica la longitud máxima del campo.</param>
        /// <returns>           
        ///     True : Indica que el campo Telefónico es correcto de acuerdo a los requisitos dados.
        ///     False : Indica que el campo Telefónico es incorrecto. Lo cual implica un mensaje de error al Agente.
        /// </returns>  
        private bool Telefono(Control control, string campo, bool requerido, long longitud)
        {
            // Accepts a 7-digit landline starting with 2, 3 or 4, or an 8-digit mobile starting
            // with 6 or 7; any other length is rejected. An empty field passes only when not
            // required. For example, "2212345" and "71234567" pass, while "51234567" fails.
            string valor = control.Text.Trim();
            if (valor != string.Empty || requerido)
            {
                if (valor.Length == 7)
                {
                    // Substring(0, 1) needs no guard because the length is already known. The &&
                    // skips Numerico when the first digit is wrong. When the first digit is right
                    // but Numerico fails, both Numerico's message and this one are added, and
                    // Numerico's is shown.
                    if ((valor.Substring(0, 1) == "2" | valor.Substring(0, 1) == "3" | valor.Substring(0, 1) == "4") && Numerico(control, "Teléfono", true, 7))
                    {
                        return true;
                    }
                    else
                    {
                        errores.Add("Número de Teléfono fijo inexistente, el valor introducido debe empezar por 2, 3 o 4.");
                        errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                        control.Focus();
                        return false;
                    }
                }
                else if (valor.Length == 8)
                {
                    if ((valor.Substring(0, 1) == "6" | valor.Substring(0, 1) == "7") && Numerico(control, "Teléfono", true, 8))
                    {
                        return true;
                    }
                    else
                    {
                        errores.Add("Número de Teléfono celular inexistente, el valor introducido debe empezar por 6 o 7.");
                        errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                        control.Focus();
                        return false;
                    }
                }
                else
                {
                    errores.Add("Número de Teléfono inexistente o el campo Nº de Télefono no fue introducido. Para Teléfonos Fijos la longitud del número debe ser 7, para Teléfonos Celulares la longitud del número debe ser 8.");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Función que valida que el campo sólo exista valores numéricos.
        /// </summary>
        /// <param name="control">Campo de inserción de datos.</param>
        /// <param name="campo">Nombre del texto de la Etiqueta que identifica al Control dado.</param>
        /// <param name="requerido">Parámetro que indica si el Control es Requerido.</param>
        /// <param name="longitud">Parámetro que indica la longitud máxima del campo.</param>
        /// <returns>           
        ///     True : Indica que el campo Numérico es correcto de acuerdo a los requisitos dados.
        ///     False : Indica que el campo Numérico es incorrecto. Lo cual implica un mensaje de error al Agente.
        /// </returns>   
        private bool Numerico(Control control, string campo, bool requerido, long longitud)
        {
            // An empty field passes only when not required. The length check runs before TryParse,
            // so with the 12-digit limits used here the value stays far below long.MaxValue
            // (999999999999 against 9223372036854775807) and parsing cannot overflow.
            long numerico;
            string valor = control.Text.Trim();
            if (valor != string.Empty || requerido)
            {
                // Verifica si el campo es requerido.
                if (valor.Length <= 0)
                {
                    errores.Add("El campo " + campo + " es requerido.");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                // Verifica que el valor introducido no sea mayor a la cantidad de dígitos válidos.
                if (valor.Length > longitud)
                {
                    errores.Add("El campo " + campo + " no es válido, su longitud no debe ser  mayor a " + longitud + " dígitos.");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                // Verifica que la conversión de dato es posible, asegurando su pertinencia con los datos esperados.
                if (!long.TryParse(valor.ToString(), out numerico))
                {
                    errores.Add("El campo " + campo + " no es válido, introduzca valores numéricos.");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Función que valida que un campo de tipo correo contenga el formato de un email válido.
        /// </summary>
        /// <param name="control">Campo de inserción de datos.</param>
        /// <param name="campo">Nombre del texto de la Etiqueta que identifica al Control dado.</param>
        /// <param name="requerido">Parámetro que indica si el Control es Requerido.</param>
        /// <param name="longitud">Parámetro que indica la longitud máxima del campo.</param>
        /// <returns>           
        ///     True : Indica que el campo Correo es correcto de acuerdo a los requisitos dados.
        ///     False : Indica que el campo Correo es incorrecto. Lo cual implica un mensaje de error al Agente.
        /// </returns>   
        private bool Correo(Control control, string campo, bool requerido, int longitud)
        {
            string valor = control.Text.Trim();
            // This test uses the untrimmed text. An optional field holding only spaces therefore
            // enters the branch and is reported as required by the empty check below.
            if (!string.IsNullOrEmpty(control.Text) || requerido)
            {
                // Verifica si el campo es requerido.
                if (valor.Length <= 0)
                {
                    errores.Add("El campo " + campo + " es requerido.");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                // Expresión regular del fomato del correo.
                string pattern =
                    @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
                if (Regex.IsMatch(valor, pattern))
                {
                    if (Regex.Replace(valor, pattern, String.Empty).Length != 0)
                    {
                        errores.Add("El campo " + campo + " no es un dato válido, introduzca un correo real.");
                        errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                        control.Focus();
                        return false;
                    }
                }
                else
                {
                    errores.Add("El campo " + campo + " no es un dato válido, introduzca un correo real.");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                // Verifica que campo introducido no exceda la cantidad de caracteres conocidos.
                if (valor.Length > longitud)
                {
                    errores.Add("El campo " + campo + " no es válido, su longitud debe ser de " + longitud + " dígitos.");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Función que verifica que el documento no exista en el Sistema.
        /// </summary>
        /// <param name="control">Campo de inserción de datos.</param>
        /// <param name="tipo">Nombre del texto de la Etiqueta que identifica al Control dado.</param>
        /// <returns>           
        ///     True : Indica que el campo Documento es correcto de acuerdo a los requisitos dados.
        ///     False : Indica que el campo Documento es incorrecto. Lo cual implica un mensaje de error al Agente.
        /// </returns>   
        private bool ValidarDocumentoRepetido(Control control, string tipo)
        {
            string valor = control.Text.Trim();
            if (valor != string.Empty)
            {
                // NIT and identity document numbers are looked up among the same keys, so a CI
                // equal to an already registered NIT also counts as repeated. An empty value is
                // reported as required, with tipo as the label.
                Dictionary<string, string> diccionarioContribuyentes = usuariosCp.ListarContribuyentes();
                // Verifica si el documento introducido por el usuario se encuentra dentro de los documentos existentes en el Sistema.
                if (diccionarioContribuyentes.Keys.Contains(valor))
                {
                    // Verifica qué tipo de documento es.
                    if (tipo == "NIT")
                    {
                        errores.Add("Ya existe un usuario registrado con el mismo NIT");
                        errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                        control.Focus();
                        return false;
                    }
                    errores.Add("Ya existe un usuario registrado con el mismo Número de Documento");
                    errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
            }
            else
            {
                errores.Add("El campo " + tipo + " es requerido.");
                errorProviderWizard.SetError(control, errores.FirstOrDefault().ToString());
                control.Focus();
                return false;
            }
            return true;
        }

        #region Funciones.
        #region Campos Dependiente
        /// <summary>
        /// Función que permite capturar letras para el campo Primer Apellido
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Eventos generados por un KeyPress.</param>
        private void TxtPrimerApellidoKeyPress(object sender, KeyPressEventArgs e)
        {
            // Caracter returns true for anything that is not a letter, control key or separator,
            // and a true Handled drops the key. Digits and punctuation are refused; accented
            // letters, backspace and space go through.
            e.Handled = Caracter(e);
        }

        /// <summary>
        /// Función que permite capturar letras para el campo Segundo Apellido
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Eventos generados por un KeyPress.</param>
        private void TxtSegundoApellidoKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Caracter(e);
        }

        /// <summary>
        /// Función que permite capturar letras para el campo de Apellido Casada
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Eventos generados por un KeyPress.</param>
        private void TxtApellidoCasadaKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Caracter(e);
        }

        /// <summary>
        /// Función que permite capturar letras para el campo de Nombre
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Eventos generados por un KeyPress.</param>
        private void TxtNombresKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Caracter(e);
        }

        /// <summary>
        /// Función que permite capturar números para el campo Teléfono
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Eventos generados por un KeyPress.</param>
        private void TxtTelefonoKeyPress(object sender, KeyPressEventArgs e)
        {
            // Numero lets through only '0' to '9' (codes 48 to 57) and backspace (8). Every other
            // key, including other control keys below 48, is dropped.
            e.Handled = Numero(e);
        }
        #endregion

        #region Campos Independiente
        /// <summary>
        /// Función que permite capturar números para el campo Teléfono del Contribuyente
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Eventos generados por un KeyPress.</param>
        private void TxtTelefonoIndeKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Numero(e);
        }
        /// <summary>
        /// Función que permite capturar números para el campo Nit
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Eventos generados por un KeyPress.</param>
        private void TxtNitKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Numero(e);
        }

        /// <summary>
        /// Función que permite capturar Numeros para el campo Documento
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Eventos generados por un KeyPress.</param>
        private void TxtDocumentoKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Numero(e);
        }
        #endregion
        #endregion

        #region Vacio
        private void txtDireccion_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;

            // Setting Text raises TextChanged again; the nested call finds nothing left to
            // replace, so the recursion stops. This also covers pasted text, which never passes
            // through the KeyPress filter. Only these six characters are replaced.
            textBox.Text = textBox.Text.Replace('#', ' ');
            textBox.Text = textBox.Text.Replace('?', ' ');
            textBox.Text = textBox.Text.Replace('¿', ' ');
            textBox.Text = textBox.Text.Replace('*', ' ');
            textBox.Text = textBox.Text.Replace('!', ' ');
            textBox.Text = textBox.Text.Replace('¡', ' ');
        }

        private void txtDireccion_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            // Backspace (8) is let through before the pattern, which would otherwise refuse it.
            if (key == (char)8)
            { return; }
            else
            {
                // Each key is tested on its own against the whole-string pattern. Only the capital
                // accented vowels and Ñ are listed, so á or ñ typed in lower case is refused even
                // though the box upper-cases its text.
                string pattern = @"^[A-Z0-9a-z .,ÁÉÍÓÚÜ()\+&@\-_/:°\""'Ñ]*$";
                Regex regex = new Regex(pattern);
                Match match = regex.Match(key.ToString());

                if (!match.Success)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Unticking shows a warning, then empties and disables both password boxes. As a result,
        /// ValidarContraseña is skipped and the phone and e-mail checks become optional. Ticking
        /// again re-enables the boxes, still empty.
        /// </summary>
        private void CheckBoxPasswordCheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPassword.Checked)
            {
                txtClaveDependiente.Enabled = true;
                txtClaveDependienteConfirmacion.Enabled = true;
            }
            else
            {
                XtraMessageBox.Show(this, "Considere que su información personal estará vulnerable a plagio por personas inescrupulosas si su sesión no cuenta con una contraseña segura.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtClaveDependiente.Text = string.Empty;
                txtClaveDependienteConfirmacion.Text = string.Empty;
                txtClaveDependiente.Enabled = false;
                txtClaveDependienteConfirmacion.Enabled = false;
            }
        }

        #endregion

        #region metodo de  Independiente

        /// <summary>
        /// Same rules as CheckBoxPasswordCheckedChanged, applied to the company panel.
        /// </summary>
        private void CheckBoxPasswordIndeCheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPasswordInde.Checked)
            {
                txtClaveIndependiente.Enabled = true;
                txtClaveIndependienteConfirmacion.Enabled = true;
            }
            else
            {
                MessageBox.Show(
                    "Considere que su información personal estará vulnerable a plagio por personas inescrupulosas si su sesión no cuenta con una contraseña segura.",
                    "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtClaveIndependiente.Text = string.Empty;
                txtClaveIndependienteConfirmacion.Text = string.Empty;
                txtClaveIndependiente.Enabled = false;
                             
                txtClaveIndependienteConfirmacion.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Método que determina qué panel de llenado de datos tipo contribuyente le aparece en pantalla
        /// tanto cuando es independiente como dependiente sirviendose del combo.
        /// </summary>
        /// <param name="sender">Instancia del objeto asistente.</param>
        /// <param name="e">Eventos generados por un SelectedIndexChanged.</param>
        private void cmbTipoDocumento_SelectedIndexChanged(object sender, EventArgs e)
        {
            ItemComboBox tipoDocumento = (ItemComboBox)cmbTipoDocumento.SelectedItem;
            
            // Same "NIT" test as in the page validation; keep the two in step.
            if (tipoDocumento.Value == "NIT")
            {
                PnlIndependiente.Visible = true;
                PnlDependiente.Visible = false;

            }
            else
            {
                PnlDependiente.Visible = true;
                PnlIndependiente.Visible = false;

            }
        }


        private void Wizard_Load(object sender, EventArgs e)
        {
        }

        private void LblRazon_Click(object sender, EventArgs e)
        {

        }

        private void TxtRazon_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void txtSegundoApellido_TextChanged(object sender, EventArgs e)
        {

        }

        private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            // Pages are matched by their designer Name strings, so renaming a page changes which
            // caption it gets. The registration page shows "Guardar" because passing it forward
            // validates and adds the record. The "&" makes the following letter the Alt shortcut.
            if (wizardControl.SelectedPage.Name.Equals("welcomeWizardPage"))
            {
                wizardControl.NextText = "&Siguiente";
            }
            else if (wizardControl.SelectedPage.Name.Equals("wizardPageRegistro"))
            {
                wizardControl.NextText = "&Guardar";
            }
            else
            {
                wizardControl.NextText = "&Finalizar";
                
            }
        }
        
    }
}
