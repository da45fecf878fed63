/*
 * Lets the logged-in user view and edit their own account data in one of two tabs, chosen by the
 * user's kind. MostrarDatosGenerales loads the user through UsuariosCp and shows either the
 * dependiente tab or the contribuyente tab. It fills the fields and decrypts the stored phone and
 * e-mail. BtnGuardar_Click runs a chain of validators that share the errores list and the error
 * provider. It then asks for confirmation, copies the edited values back into the loaded object
 * with the contact data encrypted again, and persists it. Mostrar or MostrarDialogo must run
 * before a save, because only MostrarDatosGenerales sets the usuario field that the save reads.
 */
namespace EVRITEC.Elsavan.Facilito.Usuarios.IU.UCUsuarios
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using EVRITEC.Elsavan.ControlFacilito.CP;
    using EVRITEC.Elsavan.ControlFacilito.EN;
    using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
    using DevExpress.XtraEditors;
    
    using EVRITEC.Elsavan.Facilito.Usuarios.CP;

    public partial class UCEditarCuenta : UserControl
    {
        /// <summary>
        /// Created by Inicializar, or lazily on the first MostrarDatosGenerales call, so the
        /// control also works when Inicializar() is never called.
        /// </summary>
        private UsuariosCp usuariosCp;
 
        /// <summary>
        /// Set on every MostrarDatosGenerales call. BtnGuardar_Click reads its
        /// DescripcionContribuyente and ClaveFacilito, so it is null until data has been loaded
        /// once.
        /// </summary>
        private Usuario usuario;
        /// <summary>
        /// Shared by every validator: each failure appends a message here. It is cleared at the
        /// start of Mostrar and of each save attempt, and only the first entry is ever shown to the
        /// user.
        /// </summary>
        private List<string> errores = new List<string>();

        /// <summary>
        /// Replaced by a cast of the loaded usuario when the user is not a dependiente. The save
        /// copies the edited Razon, Direccion, Telefono and CorreoElectronico into this same object
        /// before persisting it.
        /// </summary>
        public Contribuyente contribuyente = new Contribuyente();
        /// <summary>
        /// Replaced by a cast of the loaded usuario when DescripcionContribuyente is "DEPENDIENTE".
        /// The save writes the edited names, document data, address and contact data back into it.
        /// </summary>
        public Dependiente dependiente = new Dependiente();
        
        #region metodos de eventos
        public UCEditarCuenta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Indica si el carácter pulsado debe rechazarse por no ser letra, carácter de control ni separador
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool Caracter(KeyPressEventArgs e)
        {
            // Returns true to reject the key. For example, '5' or '-' is rejected, while 'Ñ', a
            // space (a separator) and backspace (a control char) are accepted.
            if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar)
                && !char.IsSeparator(e.KeyChar))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Indica si el carácter pulsado debe rechazarse por no ser un dígito ni la tecla de retroceso
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool Numero(KeyPressEventArgs e)
        {
            // Compares the key's char code against the '0' to '9' range, letting only backspace
            // through below it. For example, '-' (below '0') and 'a' (above '9') return true and
            // are dropped, while '\b' returns false. Other control keys such as Ctrl+V also fall
            // below '0' and are rejected.
            if ((e.KeyChar < '0' && e.KeyChar != '\b') || e.KeyChar > '9')
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each Replace reassigns Text with one more character turned into a space. For example,
        /// "CALLE #5!" becomes "CALLE  5 ".
        /// </summary>
        private void txtDireccionDependiente_TextChanged(object sender, System.EventArgs e)
        {
            TextBox txt = sender as TextBox;
            txt.Text = txt.Text.Replace('#', ' ');
            txt.Text = txt.Text.Replace('?', ' ');
            txt.Text = txt.Text.Replace('¿', ' ');
            txt.Text = txt.Text.Replace('*', ' ');
            txt.Text = txt.Text.Replace('!', ' ');
            txt.Text = txt.Text.Replace('¡', ' ');
        }

        private void txtDireccionDependiente_KeyPress(object sender, KeyPressEventArgs e)
        {
            char caracter = e.KeyChar;

            // Char code 8 is backspace; it returns early so deleting is never blocked by the
            // pattern below.
            if (caracter == 8)
            {
                return;
            }
            else
            {
                // The pattern is anchored with ^ and $, so the single typed character must be one
                // of the listed ones. This handler is attached to both address editors, the
                // dependiente one and the contribuyente one.
                string Formato = "^[A-Z0-9a-z .,ÁÉÍÓÚÜ()\\+&@\\-_/:°\"'Ñ]*$";
                Regex rx = new Regex(Formato);
                // Only the one pressed character is tested, not the whole text. For example, '#'
                // fails the match and Handled = true drops it, while 'A' or '/' passes.
                Match m = rx.Match(caracter.ToString());
                if (!m.Success)
                {
                    e.Handled = true;
                }
            }
        }        

        #region Métodos UC

        /// <summary>
        /// Inicializa los componentes necesarios para el Usuario
        /// </summary>
        public void Inicializar()
        {
            // Gives the control its own UsuariosCp instance; calling it again replaces the
            // previous one.
            this.usuariosCp = new UsuariosCp();
        }

        /// <summary>
        /// Sobrecarga que recibe la opción de menú; no realiza ninguna acción
        /// </summary>
        public void Inicializar(OpcionMenu opcion)
        {
           
        }

        /// <summary>
        /// Publica la Interface
        /// </summary>
        public void Mostrar()
        {
            // Reloads everything from UsuariosCp, which overwrites unsaved edits. It then removes
            // error icons and messages left from an earlier save attempt before the control is
            // shown.
            MostrarDatosGenerales();
            errorProviderUCEditarCuenta.Clear();
            errores.Clear();
            
            this.Show();
        }

        /// <summary>
        /// Limpia las listas de operaciones de usuarios y vuelve a cargar los datos generales
        /// </summary>
        public DialogResult MostrarDialogo()
        {
            // Empties the two lists kept on OperacionesUsuario before reloading. Unlike Mostrar,
            // it neither clears the error provider nor calls Show.
            OperacionesUsuario.ListaIndependientes.Clear();
            OperacionesUsuario.ListaDependientes.Clear();

            MostrarDatosGenerales();
            // The result is DialogResult.None in every case; no dialog is shown here.
            return DialogResult.None;
        }

        /// <summary>
        /// Descarta las Modificaciones realizadas volviendo a cargar los datos
        /// </summary>
        public void Cerrar()
        {
            // Discarding edits is done by a full reload through Mostrar; nothing is saved.
            Mostrar();
        }
        #endregion

        private void BtnCerrarClick(object sender, System.EventArgs e)
        {
            Cerrar();
        }

        #endregion

        /// <summary>
        /// Llena las listas desplegables de los controles
        /// </summary>
        private void MostrarDatosGenerales()
        {
            // Lazy creation covers callers that show the control without calling Inicializar()
            // first.
            if (this.usuariosCp == null)
                this.usuariosCp = new UsuariosCp();

            // Fetches the user for VariablesGlobales.UsuarioLogueado afresh, so each call reflects
            // what UsuariosCp currently holds, including data persisted by an earlier save.
            usuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado);

            
            // Removes both designer tabs so that exactly one of them is added back below. The user
            // therefore only ever sees the tab matching their kind.
            tabControlDatosGenerales.TabPages.Clear();

            // This is an exact, case-sensitive string comparison; any other description, including
            // null, takes the contribuyente branch.
            if (usuario.DescripcionContribuyente == "DEPENDIENTE")
            {
                tabControlDatosGenerales.TabPages.Add(tabPageDependiente);

                // Single throws unless exactly one parametric list of each requested type exists,
                // so a missing or duplicated list stops the load with an exception.
                var listaParametricas = usuariosCp.RecuperarParametricasGenerales();

                var parametricaExpedicion = listaParametricas.Single(p => p.Tipo == TipoParametrica.LugarExpedicion);
                cmbExpedicion.Items.Clear();
                foreach (var item in parametricaExpedicion.Items)
                {
                    // Each combo entry is built from the item's Parametro values at the list's
                    // IndiceText and IndiceValue positions. The combos are cleared first so
                    // repeated loads do not duplicate entries.
                    cmbExpedicion.Items.Add(new ItemComboBox(item.Parametro[parametricaExpedicion.IndiceText].ToString(), item.Parametro[parametricaExpedicion.IndiceValue].ToString()));
                }

                var parametricaTipoDocumento = listaParametricas.Single(p => p.Tipo == TipoParametrica.TipoDocumentoIdentificacion);
                cmbTipoDocumento.Items.Clear();
                foreach (var item in parametricaTipoDocumento.Items)
                {
                    cmbTipoDocumento.Items.Add(new ItemComboBox(item.Parametro[parametricaTipoDocumento.IndiceText].ToString(), item.Parametro[parametricaTipoDocumento.IndiceValue].ToString()));
                }

                // The cast assumes the object ObtenerUsuario returned for a "DEPENDIENTE" user is
                // a Dependiente; any other type makes the cast throw.
                dependiente = (Dependiente)usuario;

                txtPrimerApellido.Text = dependiente.PrimerApellido.ToUpper();
                txtSegundoApellido.Text = dependiente.SegundoApellido.ToUpper();
                txtApellidoCasada.Text = dependiente.ApellidoCasada.ToUpper();
                txtNombres.Text = dependiente.Nombres.ToUpper();

                // The stored tipo de documento and lugar de expedición are applied through Text
                // rather than by index. On save, the selected item's Name is written back instead
                // of the text.
                cmbTipoDocumento.Text = dependiente.TipoDocumento;
                txtDcoumento.Text = dependiente.DocumentoIdentidad.ToUpper();
                cmbExpedicion.Text = dependiente.LugarExpedicion;

                // Phone and e-mail are stored encrypted; they are decrypted for display here and
                // encrypted again with EncriptarCadena on save.
                this.txtTelefonoDep.Text = usuariosCp.DesencriptarCadena(((Usuario)dependiente).Telefono).ToUpper();
                this.txtCorreoElectronicoDep.Text = usuariosCp.DesencriptarCadena(((Usuario)dependiente).CorreoElectronico);
                TxtDireccionDependiente.Text = dependiente.Direccion;
            }
            else
            {
                // Non-dependiente users get the contribuyente tab, where only Razón Social,
                // Dirección, Teléfono and Correo are editable. The NIT, mes de cierre, sector,
                // actividades and características are shown read-only.
                tabControlDatosGenerales.TabPages.Add(tabPageContribuyente);

                contribuyente = (Contribuyente)usuario;
                // Null text fields are shown as empty strings instead of being uppercased, while
                // the two lists are iterated directly.
                txtNit.Text = contribuyente.Nit.ToString();
                TxtRazon.Text = contribuyente.Razon != null ? contribuyente.Razon.ToUpper() : string.Empty;
                txtDireccionIndependiente.Text = contribuyente.Direccion != null ? contribuyente.Direccion.ToUpper() : string.Empty;
                txtMesCierre.Text = contribuyente.MesCierre != null ? contribuyente.MesCierre.ToUpper() : string.Empty;
                txtSectorEconomico.Text = contribuyente.SectorEconomico != null ? contribuyente.SectorEconomico.ToUpper() : string.Empty;
                listBoxCaracteristicas.Items.Clear();

                foreach (string caracteristica in contribuyente.Caracteristicas)
                {
                    listBoxCaracteristicas.Items.Add(caracteristica);
                }

                txtGranActividad.Text = contribuyente.GranActividad != null ? contribuyente.GranActividad.ToUpper() : string.Empty;
                // Unlike the neighbouring fields, ActividadPrincipal is shown as stored, without
                // ToUpper.
                txtActividadEcoPrincipal.Text = contribuyente.ActividadPrincipal ?? string.Empty;
                listBoxActividadesEcoSecundarias.Items.Clear();

                foreach (string actividad in contribuyente.ActividadesSecundarias)
                {
                    listBoxActividadesEcoSecundarias.Items.Add(actividad.ToUpper());
                }

                // The same decrypt-for-display rule as the dependiente branch, applied to the
                // contribuyente's contact fields.
                this.txtTelefono.Text = usuariosCp.DesencriptarCadena(((Usuario)contribuyente).Telefono).ToUpper();
                this.txtCorreo.Text = usuariosCp.DesencriptarCadena(((Usuario)contribuyente).CorreoElectronico);
            }
        }

        #region Metodos
        private void BtnGuardar_Click(object sender, System.EventArgs e)
        {
            // Resets marks and messages so that only problems found in this attempt decide whether
            // the confirmation appears.
            errorProviderUCEditarCuenta.Clear();
            errores.Clear();
            bool guardado = false;

            // Uses the same "DEPENDIENTE" test as MostrarDatosGenerales, so the fields validated
            // here are the ones on the tab that was shown.
            if (usuario.DescripcionContribuyente == "DEPENDIENTE")
            {
                // Each validator runs only if the previous one passed, so normally one problem is
                // reported per click. For example, an empty Primer Apellido stops the chain before
                // Nombres is checked.
                if (Alfanumerico(txtPrimerApellido, "Primer Apellido", true, 30))
                {
                    if (Alfanumerico(txtSegundoApellido, "Segundo Apellido", false, 30))
                    {
                        if (Alfanumerico(txtApellidoCasada, "Apellido Casada", false, 30))
                        {
                            if (Alfanumerico(txtNombres, "Nombres", true, 30))
                            {
                                // The lugar de expedición combo is checked as text of at most 50
                                // characters before its value is checked against the parametric
                                // list.
                                if (Alfanumerico(cmbExpedicion, "Expedición", true, 50))
                                {
                                    // Parametricas does not stop the chain. A value not found in
                                    // the list is reported only through errores, which the Count
                                    // check after the chain then catches.
                                    if (Parametricas(cmbTipoDocumento.Text, "Tipo Documento", true, "TipoDocumento"))
                                    {
                                        if (Parametricas(cmbExpedicion.Text, "Expedición", true, "LugarExpedicion"))
                                        {
                                            if (Alfanumerico(TxtDireccionDependiente, "Domicilio", true, 150))
                                            {
                                                // When ClaveFacilito equals this fixed value, phone
                                                // and e-mail are checked as optional; for any other
                                                // value both are required. The same constant appears
                                                // again in the contribuyente branch, so the two must
                                                // change together.
                                                if (usuario.ClaveFacilito != "d41d8cd98f00b204e9800998ecf8427e74be16979710d4c4e7c6647856088456")
                                                {
                                                    if (Telefono(txtTelefonoDep, "N° de Telefono", true, 8))
                                                    {
                                                        if (Correo(txtCorreoElectronicoDep, "Correo", true, 60))
                                                        {
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (Telefono(txtTelefonoDep, "N° de Telefono", false, 8))
                                                    {
                                                        if (Correo(txtCorreoElectronicoDep, "Correo", false, 60))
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

                // Only the first collected message is shown. When a validator adds two messages,
                // as Telefono does after a failing Numerico, the earlier one is the one displayed.
                if (errores.Count > 0)
                {
                    XtraMessageBox.Show(this, errores.First(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Of the three answers, Cancel matches neither test below and leaves the edits
                    // on screen unsaved.
                    DialogResult result = XtraMessageBox.Show(this, "¿Desea guardar los cambios realizados?", "Confirmación", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);


                    // No discards the edits by reloading the stored data.
                    if (result == DialogResult.No)
                    {
                        Mostrar();
                    }
                    // Yes copies the on-screen values into the dependiente object loaded by
                    // MostrarDatosGenerales and sets guardado.
                    if (result == DialogResult.Yes)
                    {
                        dependiente.PrimerApellido = txtPrimerApellido.Text;
                        dependiente.SegundoApellido = txtSegundoApellido.Text;
                        dependiente.Nombres = txtNombres.Text;
                        dependiente.ApellidoCasada = txtApellidoCasada.Text;
                        // Stores the selected ItemComboBox's Name, not the displayed text; this
                        // needs an item to be selected in each combo.
                        dependiente.LugarExpedicion = ((ItemComboBox)cmbExpedicion.SelectedItem).Name;
                        dependiente.TipoDocumento = ((ItemComboBox)cmbTipoDocumento.SelectedItem).Name;
                        dependiente.Direccion = TxtDireccionDependiente.Text;
                        ((Usuario)dependiente).Telefono = usuariosCp.EncriptarCadena(txtTelefonoDep.Text);
                        ((Usuario)dependiente).CorreoElectronico = usuariosCp.EncriptarCadena(txtCorreoElectronicoDep.Text);

                        // AdicionarContribuyente is called before PersistirContribuyente, so the
                        // modified object is handed over first and then written out.
                        usuariosCp.AdicionarContribuyente(dependiente);
                        usuariosCp.PersistirContribuyente();
                        guardado = true;

                        XtraMessageBox.Show(this, "Los datos se guardaron correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // Contribuyente chain: Razón Social, then Domicilio, each required with a maximum
                // of 150 characters, then phone and e-mail.
                if (Alfanumerico(TxtRazon, "Razón Social", true, 150))
                {
                    if (Alfanumerico(txtDireccionIndependiente, "Domicilio", true, 150))
                    {
                        // Uses the same fixed ClaveFacilito comparison as the dependiente branch
                        // to decide whether phone and e-mail are required.
                        if (usuario.ClaveFacilito != "d41d8cd98f00b204e9800998ecf8427e74be16979710d4c4e7c6647856088456")
                        {
                            if (Telefono(txtTelefono, "N° de Telefono", true, 8))
                            {
                                if (Correo(txtCorreo, "Correo", true, 60))
                                {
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

                if (errores.Count > 0)
                {
                    XtraMessageBox.Show(this, errores.First(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    DialogResult result = XtraMessageBox.Show(this, "¿Desea guardar los cambios realizados?", "Confirmación", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);


                    if (result == DialogResult.No)
                    {
                        Mostrar();
                    }
                    if (result == DialogResult.Yes)
                    {
                        // Only these four fields are written back; the read-only fields keep the
                        // values loaded from UsuariosCp.
                        contribuyente.Razon = TxtRazon.Text;
                        contribuyente.Direccion = txtDireccionIndependiente.Text;
                        ((Usuario)contribuyente).Telefono = usuariosCp.EncriptarCadena(txtTelefono.Text);
                        ((Usuario)contribuyente).CorreoElectronico = usuariosCp.EncriptarCadena(txtCorreo.Text);
                        
                        usuariosCp.AdicionarContribuyente(contribuyente);
                        usuariosCp.PersistirContribuyente();
                        guardado = true;

                        XtraMessageBox.Show(this, "Los datos se guardaron correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            // When the changes were saved, the saved form data file DatosFormularios.xml in the
            // user's folder is deleted. The File.Exists check keeps the delete from running on a
            // missing file.
            if (guardado)
            {
                UtilitariosCP util = new UtilitariosCP();
                string ruta = Path.Combine(VariablesGlobales.XpathUsuarioLogueado, "DatosFormularios.xml");
                if (File.Exists(ruta))
                {
                    util.EliminarArchivoFormulario(ruta);
                }
            }
        }

        /// <summary>
        /// Metodo que valida los datos de tipo Alfanumericos, comprueba si la informacion introducida es vacia(cuando este requerido) , y si esta en el rango de la logitud requerida
        /// </summary>
        /// <param name="control">El control de la ventana ejemplo el textbox</param>
        /// <param name="campo">nombre del campo a validar</param>
        /// <param name="requerido">si es requerido true, sino es requerido débe ser false</param>
        /// <param name="longitud">La longitud del campo</param>
        /// <returns></returns>
        private bool Alfanumerico(Control control, string campo, bool requerido, int longitud)
        {
            // Trimming means leading and trailing spaces count neither toward the length limit nor
            // as content. A field of only spaces is therefore empty.
            string cadenaValidar = control.Text.Trim();

            if (requerido)
            {
                // A required field fails on empty and focuses the control. For example, "   " in
                // Nombres gives "El campo Nombres es requerido."
                if (!(cadenaValidar.Length > 0))
                {
                    errores.Add("El campo " + campo + " es requerido.");
                    errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                else if (campo == "Contraseña" && cadenaValidar.Length < 6)
                {
                    // Reached only when campo is exactly "Contraseña"; a trimmed length of 6 or
                    // more passes.
                    errores.Add("El campo " + campo + " no es válido, su longitud debe ser mayor a 6 caracteres.");
                    errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                else if (campo != "Contraseña" && cadenaValidar.Length > longitud)
                {
                    // For example, 31 letters in Primer Apellido fit the box's MaxLength of 31 but
                    // exceed longitud 30, so the field is rejected.
                    errores.Add("El campo " + campo + " no es válido, su longitud no debe ser mayor a " + longitud + " caracteres.");
                    errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }

                return true;
            }
            else if (!requerido)
            {
                // An optional field only has its length checked, and on failure the control is not
                // focused.
                if (cadenaValidar.Length > longitud)
                {
                    errores.Add("El campo " + campo + " no es válido, su longitud no debe ser mayor a " + longitud + " caracteres.");
                    errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());

                    return false;
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// Metodo que valida los datos de tipo parametricas
        /// </summary>
        /// <param name="valor">valor seleccionado en el control</param>
        /// <param name="campo">nombre del campo a validar</param>
        /// <param name="requerido">si es requerido true, sino es requerido débe ser false</param>
        /// <param name="tipoParametrica">parametrica del control a validar</param>
        /// <returns></returns>
        private bool Parametricas(string valor, string campo, bool requerido, string tipoParametrica)
        {
            // The lists are fetched again on each call. The LugarExpedicion and
            // TipoDocumentoIdentificacion lists are looked up with Single, so that lookup throws
            // unless exactly one of each exists.
            var listaParametricas = usuariosCp.RecuperarParametricasGenerales();
            if (requerido)
            {
                var parametricaExpedicion = listaParametricas.Single(p => p.Tipo == TipoParametrica.LugarExpedicion);
                var parametricaTipoDocumento = listaParametricas.Single(p => p.Tipo == TipoParametrica.TipoDocumentoIdentificacion);

                switch (tipoParametrica)
                {
                    case "LugarExpedicion":
                        VerificarParametrica(valor, campo, parametricaExpedicion);
                        break;
                    case "TipoDocumento":
                        VerificarParametrica(valor, campo, parametricaTipoDocumento);
                        break;
                    default:
                        break;
                }
            }

            // The result is true in every path; a failed VerificarParametrica shows up only as an
            // added entry in errores.
            return true;
        }

        /// <summary>
        /// Metodo que verifica si el dato a verificar pertenece a una lista de parametricas (items) desde el archivo de paramticas
        /// </summary>
        /// <param name="valor">valor seleccionado en el control</param>
        /// <param name="campo">nombre del campo a validar</param>
        /// <param name="parametricaAgente">que parametrica del archivo pertenece al control a actualizar</param>
        /// <returns></returns>
        private bool VerificarParametrica(string valor, string campo, ParametricaFacilito parametricaAgente)
        {
            List<string> items = new List<string>();

            foreach (var item in parametricaAgente.Items)
            {
                // Every item's Parametro value at position 2 forms the list of accepted values,
                // whatever IndiceText or IndiceValue the list declares.
                items.Add(item.Parametro[2].ToString());
            }

            // List Contains uses ordinal string equality, so the value must match an entry
            // exactly, including case.
            if (!items.Contains(valor))
            {
                errores.Add("El campo " + campo + " no es válido, seleccione un valor de la lista.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Metodo que valida los datos de tipo Telefono, dependiendo el tipo de operador el numero de digitos a ingresar sera distinto
        /// </summary>
        /// <param name="control">El control de la ventana ejemplo el textbox</param>
        /// <param name="campo">nombre del campo a validar</param>
        /// <param name="requerido">si es requerido true, sino es requerido débe ser false</param>
        /// <param name="longitud">La longitud del campo</param>
        /// <returns></returns>
        private bool Telefono(Control control, string campo, bool requerido, long longitud)
        {
            string telefono = control.Text.Trim();

            // An empty optional phone passes immediately. An empty required phone falls through to
            // the length test, where length 0 gives the generic message.
            if (telefono != string.Empty || requerido)
            {
                if (telefono.Length == 7)
                {
                    // The prefix is tested first and && skips Numerico when it fails. For example,
                    // "2123456" passes, while "9123456" gets the fixed-line message without a
                    // numeric check.
                    if (((telefono.Substring(0, 1) == "2") | (telefono.Substring(0, 1) == "3") | (telefono.Substring(0, 1) == "4")) && Numerico(control, "Teléfono", true, 7))
                    {
                        return true;
                    }
                    else
                    {
                        errores.Add("Número de Teléfono fijo inexistente, el valor introducido debe empezar por 2, 3 o 4.");
                        errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
                        control.Focus();
                        return false;
                    }
                }
                else if (telefono.Length == 8)
                {
                    // An 8-digit number must start with 6 or 7 and parse as a number. For example,
                    // "71234567" passes, while "21234567" is rejected as an invalid mobile number.
                    if (((telefono.Substring(0, 1) == "6") | (telefono.Substring(0, 1) == "7")) && Numerico(control, "Teléfono", true, 8))
                    {
                        return true;
                    }
                    else
                    {
                        errores.Add("Número de Teléfono celular inexistente, el valor introducido debe empezar por 6 o 7.");
                        errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
                        control.Focus();
                        return false;
                    }
                }
                else
                {
                    // Any length other than 7 or 8 ends here. For example, "123456" (6 digits) or
                    // an empty required field gets this message.
                    errores.Add("Número de Teléfono inexistente o el campo Nº de Télefono no fue introducido. Para Teléfonos Fijos la longitud del número debe ser 7, para Teléfonos Celulares la longitud del número debe ser 8.");
                    errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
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
        /// Metodo que valida los datos de tipo Numerico 
        /// </summary>
        /// <param name="control">El control de la ventana ejemplo el textbox</param>
        /// <param name="campo">nombre del campo a validar</param>
        /// <param name="requerido">si es requerido true, sino es requerido débe ser false</param>
        /// <param name="longitud">La longitud del campo</param>
        /// <returns></returns>
        private bool Numerico(Control control, string campo, bool requerido, long longitud)
        {
            string cadenaValidar = control.Text.Trim();

            // An empty optional value passes; otherwise it must be non-empty, at most longitud
            // characters and parseable as a long.
            if (cadenaValidar != string.Empty || requerido)
            {
                long result;

                if (!(cadenaValidar.Length > 0))
                {
                    errores.Add("El campo " + campo + " es requerido.");
                    errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                else if (cadenaValidar.Length > longitud)
                {
                    errores.Add("El campo " + campo + " no es válido, su longitud no debe ser  mayor a " + longitud + " dígitos.");
                    errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
                else if (!long.TryParse(cadenaValidar.ToString(), out result))
                {
                    // long.TryParse rejects letters and an out-of-range value. For example,
                    // "21A4567" fails here, and Telefono then adds its own message after this one.
                    errores.Add("El campo " + campo + " no es válido, introduzca valores numéricos.");
                    errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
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
        /// Metodo que valida los datos de tipo Correo comprueba si la cadena introducida cumple con el formato de un correo
        /// </summary>
        /// <param name="control">El control de la ventana ejemplo el textbox</param>
        /// <param name="campo">nombre del campo a validar</param>
        /// <param name="requerido">si es requerido true, sino es requerido débe ser false</param>
        /// <param name="longitud">longitud máxima</param>
        /// <returns></returns>
        private bool Correo(Control control, string campo, bool requerido, int longitud)
        {
            string cadenaValidar = control.Text.Trim();

            // The untrimmed text decides whether the field counts as entered. A value of only
            // spaces therefore reaches the empty check below and fails even when requerido is
            // false.
            if (!string.IsNullOrEmpty(control.Text) || requerido)
            {
                if (!(cadenaValidar.Length > 0))
                {
                    errores.Add("El campo " + campo + " es requerido.");
                    errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }

                // The pattern expects word characters, an @, and at least one dot-separated part
                // after it.
                string patronCorreo = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";

                if (Regex.IsMatch(cadenaValidar, patronCorreo))
                {
                    if (Regex.Replace(cadenaValidar, patronCorreo, string.Empty).Length != 0)
                    {
                        errores.Add("El campo " + campo + " no es un dato válido, introduzca un correo real.");
                        errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
                        control.Focus();
                        return false;
                    }
                }
                else
                {
                    errores.Add("El campo " + campo + " no es un dato válido, introduzca un correo real.");
                    errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }

                // The length limit is checked only after the format passes. A well-formed address
                // longer than longitud (60 here) is rejected.
                if (cadenaValidar.Length > longitud)
                {
                    errores.Add("El campo " + campo + " no es válido, su longitud debe ser de " + longitud + " dígitos.");
                    errorProviderUCEditarCuenta.SetError(control, errores.FirstOrDefault().ToString());
                    control.Focus();
                    return false;
                }
            }

            return true;
        }
        #endregion

        private void txtPrimerApellido_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to Caracter's result drops digits and symbols, so name fields accept
            // only letters, spaces and control keys.
            e.Handled = Caracter(e);
        }

        private void txtSegundoApellido_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Caracter(e);
        }

        private void txtApellidoCasada_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Caracter(e);
        }

        private void txtNombres_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Caracter(e);
        }

        private void txtTelefonoDep_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both phone boxes, the dependiente one and the contribuyente one, use this handler to
            // allow only digits and backspace.
            e.Handled = Numero(e);
        }

        private void txtTelefonoKeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same digit-only filter as txtTelefonoDep_KeyPress.
            e.Handled = Numero(e);
        }
    }
}
