/*
 * Loads the logged-in user's general data into a two-tab form and saves edits back. Only one tab
 * is shown, chosen by the user's DescripcionContribuyente. Inicializar must run before Mostrar or
 * MostrarDialogo, because both call MostrarDatosGenerales, which uses usuariosCp. On save,
 * BtnGuardar_Click runs the validators (Alfanumerico, Parametricas, Numerico, Correo), which all
 * append to the shared errores list. Only when that list stays empty are the edited fields copied
 * into the dependiente or contribuyente object, with phone and email encrypted, and then
 * persisted. The KeyPress and TextChanged handlers filter characters as they are typed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    public partial class DatosUsuario : Form, IAplicativos
    {
        #region Variables locales
        /// <summary>
        /// Created only in the parameterless Inicializar and null until then; every data call on
        /// the form goes through it.
        /// </summary>
        private UsuariosCp usuariosCp;
        /// <summary>
        /// Replaced in MostrarDatosGenerales by the loaded user cast to Contribuyente; saving
        /// mutates this same instance and hands it back to usuariosCp.
        /// </summary>
        public Contribuyente contribuyente = new Contribuyente();
        /// <summary>
        /// Replaced in MostrarDatosGenerales by the loaded user cast to Dependiente; the dependent
        /// branch of the save edits and persists this instance.
        /// </summary>
        public Dependiente dependiente = new Dependiente();
        /// <summary>
        /// Last loaded user. Its DescripcionContribuyente selects the branch both when showing and
        /// when saving, and its ClaveFacilito decides whether phone and email become mandatory.
        /// </summary>
        private Usuario usuario;
        /// <summary>
        /// Shared accumulator for validation messages. It is cleared at the start of each save,
        /// every validator appends to it, and only its first entry is shown.
        /// </summary>
        private List<string> errores = new List<string>();
        #endregion

        #region Constructores
        /// <summary>
        /// Builds the controls only; no data is loaded until Inicializar and then Mostrar or
        /// MostrarDialogo are called.
        /// </summary>
        public DatosUsuario()
        {
            InitializeComponent();
        }
        #endregion

        #region Implementación dela interfaz IAplicativos
        /// <summary>
        /// Must run before Mostrar or MostrarDialogo, since MostrarDatosGenerales dereferences
        /// usuariosCp.
        /// </summary>
        public void Inicializar()
        {
            usuariosCp = new UsuariosCp();
        }

        /// <summary>
        /// Leaves usuariosCp unset, so the parameterless Inicializar is still required before the
        /// form is shown.
        /// </summary>
        public void Inicializar(OpcionMenu opcion){}

        /// <summary>
        /// Fills the controls before Show so the non-modal window opens already populated.
        /// </summary>
        public void Mostrar()
        {
            MostrarDatosGenerales();
            Show();
        }

        /// <summary>
        /// Empties the two lists held by OperacionesUsuario before loading, then shows the form
        /// modally and returns the result of ShowDialog.
        /// </summary>
        public DialogResult MostrarDialogo()
        {
            OperacionesUsuario.ListaIndependientes.Clear();
            OperacionesUsuario.ListaDependientes.Clear();
            MostrarDatosGenerales();
            return ShowDialog();

        }

        /// <summary>
        /// Shared close path, also reached from the Cerrar button.
        /// </summary>
        public void Cerrar()
        {
            Close();
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Método que cierra la ventana actual.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCerrarClick(object sender, EventArgs e)
        {
            Cerrar();
        }
        #endregion

        #region Métodos privados


        /// <summary>
        /// Método que muestra los datos generales de un usuario.
        /// </summary>
        private void MostrarDatosGenerales()
        {
            // Reloads the user on every show, so values edited and saved earlier are read back
            // fresh.
            usuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado);

            // Removes both pages; the branch below re-adds exactly one, so the other stays hidden
            // while remaining a field.
            tabControlDatosGenerales.TabPages.Clear();

            // Exact, case-sensitive comparison; any other value, including null, takes the
            // taxpayer branch.
            if (usuario.DescripcionContribuyente == "DEPENDIENTE")
            {
                tabControlDatosGenerales.TabPages.Add(tabPageDependiente);

                List<ParametricaFacilito> parametricas = usuariosCp.RecuperarParametricasGenerales();

                // Single throws if the list holds zero or more than one entry of this type; the
                // same holds for the document-type lookup below.
                ParametricaFacilito paramExpedicion = parametricas.Single(p => p.Tipo == TipoParametrica.LugarExpedicion);
                cmbExpedicion.Items.Clear();
                foreach (Item item in paramExpedicion.Items)
                {
                    // Each item's Parametro is an object array. The entries at IndiceText and
                    // IndiceValue are converted to strings and passed to ItemComboBox; for
                    // example, with IndiceText 1 and IndiceValue 0, item {a, b} yields
                    // ItemComboBox("b", "a").
                    cmbExpedicion.Items.Add(new ItemComboBox(((object[]) item.Parametro)[(int) paramExpedicion.IndiceText].ToString(), ((object[]) item.Parametro)[(int) paramExpedicion.IndiceValue].ToString()));         
                }

                ParametricaFacilito tipoDoc = parametricas.Single(p => p.Tipo == TipoParametrica.TipoDocumentoIdentificacion);
                cmbTipoDocumento.Items.Clear();
                foreach (Item item in tipoDoc.Items)
                {
                    cmbTipoDocumento.Items.Add(new ItemComboBox(((object[])item.Parametro)[(int) tipoDoc.IndiceText].ToString(), ((object[])item.Parametro)[(int) tipoDoc.IndiceValue].ToString()));
                }
                // Throws InvalidCastException if the loaded object is not a Dependiente.
                dependiente = (Dependiente) (usuario);

                // These ToUpper calls have no null guard, so a null name field throws here, unlike
                // the taxpayer branch.
                txtPrimerApellido.Text = dependiente.PrimerApellido.ToUpper();
                txtSegundoApellido.Text = dependiente.SegundoApellido.ToUpper();
                txtApellidoCasada.Text = dependiente.ApellidoCasada.ToUpper();
                txtNombres.Text = dependiente.Nombres.ToUpper();
                // On a DropDownList combo, assigning Text selects the matching item. The save
                // later reads SelectedItem, so that selection matters.
                cmbTipoDocumento.Text = dependiente.TipoDocumento;
                txtDcoumento.Text = dependiente.DocumentoIdentidad.ToUpper();
                cmbExpedicion.Text = dependiente.LugarExpedicion;
                // Phone and email are held encrypted in the entity: they are decrypted for display
                // here and encrypted again on save.
                txtTelefonoDep.Text = usuariosCp.DesencriptarCadena(dependiente.Telefono).ToUpper();
                txtCorreoElectronicoDep.Text = usuariosCp.DesencriptarCadena(dependiente.CorreoElectronico);
                TxtDireccionDependiente.Text = dependiente.Direccion;
            }
            else
            {
                tabControlDatosGenerales.TabPages.Add(tabPageContribuyente);
                // Throws InvalidCastException if the user is not a Contribuyente.
                contribuyente = (Contribuyente) usuario;
                
                txtNit.Text = contribuyente.Nit.ToString();
                // Nullable text fields fall back to an empty string before upper-casing.
                TxtRazon.Text = contribuyente.Razon != null ? contribuyente.Razon.ToUpper() : string.Empty;
                txtDireccionIndependiente.Text = contribuyente.Direccion != null ? contribuyente.Direccion.ToUpper() : string.Empty;
                txtMesCierre.Text = contribuyente.MesCierre != null ? contribuyente.MesCierre.ToUpper() : string.Empty;
                txtSectorEconomico.Text = contribuyente.SectorEconomico != null ? contribuyente.SectorEconomico.ToUpper() : string.Empty;
                listBoxCaracteristicas.Items.Clear();
                // Characteristics are listed as stored, while secondary activities below are
                // upper-cased; a null collection would throw in either loop.
                foreach (string caracteristica in contribuyente.Caracteristicas)
                {
                    listBoxCaracteristicas.Items.Add(caracteristica);
                }
                txtGranActividad.Text = contribuyente.GranActividad != null ? contribuyente.GranActividad.ToUpper() : string.Empty;
                // The principal activity is null-guarded but not upper-cased.
                txtActividadEcoPrincipal.Text = contribuyente.ActividadPrincipal ?? string.Empty;

                listBoxActividadesEcoSecundarias.Items.Clear();
                foreach (string actividad in contribuyente.ActividadesSecundarias)
                {
                    listBoxActividadesEcoSecundarias.Items.Add(actividad.ToUpper());
                }

                txtTelefono.Text = usuariosCp.DesencriptarCadena(contribuyente.Telefono).ToUpper();
                txtCorreo.Text = usuariosCp.DesencriptarCadena(contribuyente.CorreoElectronico);
            }
        }

        #region Evento Clic Guardar Cambios

        /// <summary>
        /// Método que persiste los datos generales de los usuarios.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnGuardar_Click(object sender, EventArgs e)
        {
            // Discards messages from a previous attempt so they cannot block this one.
            errores.Clear();
            // Only Yes proceeds; both No and Cancel close the prompt without saving or validating.
            if (XtraMessageBox.Show(this,
                "¿Desea guardar los cambios realizados antes de salir?",
                "Facilito", MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string telefono;
                if (usuario.DescripcionContribuyente == "DEPENDIENTE")
                {
                    // Validation order matters, because only the first accumulated message is
                    // displayed.
                    Alfanumerico(txtPrimerApellido.Text, "Primer Apellido", true, 30);
                    Alfanumerico(txtSegundoApellido.Text, "Segundo Apellido", false, 30);
                    Alfanumerico(txtApellidoCasada.Text, "Apellido Casada", false, 30);
                    Alfanumerico(txtNombres.Text, "Nombres", true, 30);
                    // The place of issue is checked twice: by length here and against its
                    // parametric list below.
                    Alfanumerico(cmbExpedicion.Text, "Expedición", true, 50);
                    Parametricas(cmbTipoDocumento.Text, "Tipo Documento", true, "TipoDocumento");
                    Parametricas(cmbExpedicion.Text, "Expedición", true, "LugarExpedicion");
                    Alfanumerico(TxtDireccionDependiente.Text, "Domicilio", true, 150);
                    // Phone is optional at this point: an empty value skips all checks. A
                    // non-empty value must parse as a number, be at most 8 characters and be at
                    // least 7. For example, "123456" parses but fails the 7-character minimum.
                    telefono = txtTelefonoDep.Text;
                    if (telefono != string.Empty)
                    {
                        Numerico(telefono, "N° de Telefono", true, 8);
                        if (telefono.Length < 7)
                        {
                            errores.Add("Número de Teléfono incorrecto. Debe introducir un número de 7 digitos minimamente.");
                        }
                    }
                    // Email is checked only when something was typed.
                    if (!string.IsNullOrEmpty(txtCorreoElectronicoDep.Text))
                    {
                        Correo(txtCorreoElectronicoDep.Text, "Correo", true, 60);
                    }
                    // When ClaveFacilito differs from this fixed literal, phone and email are
                    // validated again as required, so empty values now fail. Invalid non-empty
                    // values may add the same message twice, but only the first message is shown.
                    if (usuario.ClaveFacilito != "d41d8cd98f00b204e9800998ecf8427e74be16979710d4c4e7c6647856088456")
                    {
                        telefono = txtTelefonoDep.Text;
                        Numerico(telefono, "N° de Telefono", true, 8);
                        if (telefono.Length < 7)
                        {
                            errores.Add("Número de Teléfono incorrecto. Debe introducir un número de 7 digitos minimamente.");
                        }
                        Correo(txtCorreoElectronicoDep.Text, "Correo", true, 60);
                    }
                    // Errors block the save entirely; the entity is not modified.
                    if (errores.Count > 0)
                    {
                        XtraMessageBox.Show(this, errores.First(), "Facilito", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    else
                    {
                        
                        dependiente.PrimerApellido = txtPrimerApellido.Text;
                        dependiente.SegundoApellido = txtSegundoApellido.Text;
                        dependiente.Nombres = txtNombres.Text;
                        dependiente.ApellidoCasada = txtApellidoCasada.Text;
                        // Both casts require a selected item; the stored value is
                        // ItemComboBox.Name, not the displayed text.
                        dependiente.LugarExpedicion = ((ItemComboBox) cmbExpedicion.SelectedItem).Name;
                        dependiente.TipoDocumento = ((ItemComboBox) cmbTipoDocumento.SelectedItem).Name;
                        dependiente.Direccion = TxtDireccionDependiente.Text;
                        // Values are encrypted before being assigned, matching the decryption done
                        // on load.
                        dependiente.Telefono = usuariosCp.EncriptarCadena(txtTelefonoDep.Text);
                        dependiente.CorreoElectronico = usuariosCp.EncriptarCadena(txtCorreoElectronicoDep.Text);
                        // The entity is first handed to usuariosCp, then PersistirContribuyente
                        // writes it out; the save relies on this order.
                        usuariosCp.AdicionarContribuyente(dependiente);
                        usuariosCp.PersistirContribuyente();
                        XtraMessageBox.Show(this, "Los datos se guardaron correctamente.", "Facilito",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Only Razón Social, address, phone and email are editable for a taxpayer; the
                    // other controls are read-only and are not written back.
                    Alfanumerico(TxtRazon.Text, "Razón Social", true, 150);
                    Alfanumerico(txtDireccionIndependiente.Text, "Domicilio", true, 150);
                    telefono = txtTelefono.Text;
                    if (telefono != string.Empty)
                    {
                        Numerico(telefono, "N° de Telefono", true, 8);
                        if (telefono.Length < 7)
                        {
                            errores.Add("Número de Teléfono incorrecto. Debe introducir un número de 7 digitos minimamente.");
                        }
                    }
                    if (!string.IsNullOrEmpty(txtCorreo.Text))
                    {
                        Correo(txtCorreo.Text, "Correo", true, 60);
                    }
                    if (usuario.ClaveFacilito != "d41d8cd98f00b204e9800998ecf8427e74be16979710d4c4e7c6647856088456")
                    {
                        telefono = txtTelefono.Text;
                        Numerico(telefono, "N° de Telefono", true, 8);
                        if (telefono.Length < 7)
                        {
                            errores.Add("Número de Teléfono incorrecto. Debe introducir un número de 7 digitos minimamente.");
                        }
                        Correo(txtCorreo.Text, "Correo", true, 60);
                    }
                    if (errores.Count > 0)
                    {
                        XtraMessageBox.Show(this, errores.First(), "Facilito", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    else
                    {                    
                        // Only these four fields are copied into the entity; the rest of
                        // contribuyente keeps its loaded values.
                        contribuyente.Razon = TxtRazon.Text;
                        contribuyente.Direccion = txtDireccionIndependiente.Text;
                        
                        contribuyente.Telefono = usuariosCp.EncriptarCadena(txtTelefono.Text);
                        contribuyente.CorreoElectronico = usuariosCp.EncriptarCadena(txtCorreo.Text);
                        usuariosCp.AdicionarContribuyente(contribuyente);
                        usuariosCp.PersistirContribuyente();
                        XtraMessageBox.Show(this, "Los datos se guardaron correctamente.", "Facilito",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // Reached only after Yes and a successful save in either branch. It then deletes
                // DatosFormularios.xml from the logged-in user's folder, if that file exists.
                if (errores.Count == 0)
                {
                    UtilitariosCP uCp = new UtilitariosCP();

                    string archivoFormulario = Path.Combine(VariablesGlobales.XpathUsuarioLogueado, "DatosFormularios.xml");
                    if (File.Exists(archivoFormulario))
                    {
                        uCp.EliminarArchivoFormulario(archivoFormulario);
                    }
                }
            }
        }

        #endregion

        #region Validaciones

        /// <summary>
        /// Trims the value before checking. When required, an empty value adds "es requerido";
        /// otherwise the length must not exceed longitud, except for "Contraseña", which must reach
        /// at least 6 characters. When optional, only the maximum length is checked. Example: "
        /// PEREZ  " trims to 5 characters and passes with longitud 30. The untrimmed control text
        /// is what gets saved.
        /// </summary>
        private void Alfanumerico(string valor, string campo, bool requerido, int longitud)
        {
            valor = valor.Trim();
            if (requerido)
                if (valor.Length > 0)
                {
                    // The field name "Contraseña" switches from a maximum-length rule to a
                    // minimum-length rule.
                    if (campo == "Contraseña" && valor.Length < 6)
                    {
                        errores.Add("El campo " + campo + " no es válido, su longitud debe ser mayor a 6 caracteres.");
                    }
                    else if (campo != "Contraseña" && valor.Length > longitud)
                    {
                        errores.Add("El campo " + campo + " no es válido, su longitud no debe ser mayor a " +
                                    longitud + " caracteres.");
                    }
                }
                else
                {
                    errores.Add("El campo " + campo + " es requerido.");
                }

            // Optional fields may be empty; only overly long values are rejected.
            if (!requerido)
                if (valor.Length > longitud)
                {
                    errores.Add("El campo " + campo + " no es válido, su longitud no debe ser mayor a " +
                                longitud + " caracteres.");
                }
        }

        /// <summary>
        /// Fetches the parametric lists again on every call. A non-required field, or a
        /// tipoParametrica other than the two handled strings, adds nothing. Single throws as in
        /// MostrarDatosGenerales.
        /// </summary>
        private void Parametricas(string valor, string campo, bool requerido, string tipoParametrica)
        {
            List<ParametricaFacilito> parametricasGenerales = usuariosCp.RecuperarParametricasGenerales();

            if (requerido)
            {
                ParametricaFacilito paramExpedicion = parametricasGenerales.Single(p => p.Tipo == TipoParametrica.LugarExpedicion);
                ParametricaFacilito paramTipoDoc = parametricasGenerales.Single(p => p.Tipo == TipoParametrica.TipoDocumentoIdentificacion);
                switch (tipoParametrica)
                {
                    case "LugarExpedicion":
                        VerificarParametrica(valor, campo, paramExpedicion);
                        break;
                    case "TipoDocumento":
                        VerificarParametrica(valor, campo, paramTipoDoc);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the allowed values from the entry at index 2 of each item's Parametro array,
        /// whatever IndiceText is. It then requires an exact, case-sensitive match with the combo's
        /// text.
        /// </summary>
        private void VerificarParametrica(string valor, string campo, ParametricaFacilito parametricaFacilito)
        {
            List<string> lstValoresParametrica = new List<string>();

            foreach (Item item in parametricaFacilito.Items)
            {
                lstValoresParametrica.Add(((object[]) item.Parametro)[2].ToString());
            }

            if (!lstValoresParametrica.Contains(valor))
            {
                errores.Add("El campo " + campo + " no es válido, seleccione un valor de la lista.");
            }
        }

        /// <summary>
        /// Required: an empty value adds "es requerido", a value longer than longitud adds a length
        /// error, and otherwise it must parse as a long. Example: "7123456" passes with longitud 8,
        /// while "71-2345" fails to parse. The default parse rules also accept a leading sign or
        /// surrounding spaces.
        /// </summary>
        private void Numerico(string valor, string campo, bool requerido, long longitud)
        {
            long n;

            if (requerido)
            {
                // Only adjusts the display name used in the messages.
                if (campo == "Direccion")
                {
                    campo = "Dirección";
                }
                if (campo == "Telefono")
                {
                    campo = "Teléfono";
                }
                if (valor.Length > 0)
                    if (valor.Length <= longitud)
                    {
                        if (!long.TryParse(valor.ToString(), out n))
                        {
                            errores.Add("El campo " + campo + " no es válido, introduzca valores numéricos.");
                        }
                    }
                    else
                    {
                        errores.Add("El campo " + campo + " no es válido, su longitud no debe ser  mayor a " + longitud +
                                    " dígitos.");
                    }
                else
                {
                    errores.Add("El campo " + campo + " es requerido.");
                }
            }

            // Not required: only the parse is checked, so an empty string adds the numeric error.
            if (!requerido)
            {
                if (!long.TryParse(valor.ToString(), out n))
                {
                    errores.Add("El campo " + campo + " no es válido, introduzca valores numéricos.");
                }
            }
        }

        private void Correo(string valor, string campo, bool requerido, int longitud)
        {
            if (requerido)
            {
                if (valor.Length > 0)
                {
                    // The pattern is not anchored, so IsMatch alone would accept surrounding text;
                    // the Replace check below rejects any leftover characters.
                    string busquedaEmailValido = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
                    if (Regex.IsMatch(valor, busquedaEmailValido))
                    {
                        if (Regex.Replace(valor, busquedaEmailValido, string.Empty).Length != 0)
                        {
                            errores.Add("El campo " + campo + " no es un dato válido, introduzca un correo real.");
                        }
                    }
                    else
                    {
                        errores.Add("El campo " + campo + " no es un dato válido, introduzca un correo real.");
                    }
                }
                else
                {
                    errores.Add("El campo " + campo + " es requerido.");
                }

                if (valor.Length > longitud)
                {
                    errores.Add("El campo " + campo + " no es válido, su longitud debe ser de " + longitud + " dígitos.");
                }
            }
        }

        #endregion Validaciones
        #endregion Métodos privados

        #region Evento keypress de caracteres
        /// <summary>
        /// Suppresses any key that Caracter rejects, leaving letters, spaces and editing keys.
        /// </summary>
        private void txtPrimerApellido_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (Caracter(e));
        }

        private void txtSegundoApellido_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (Caracter(e));
        }

        private void txtApellidoCasada_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (Caracter(e));
        }

        private void txtNombres_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (Caracter(e));
        }

        /// <summary>
        /// Suppresses any key that Numero rejects, leaving digits and backspace.
        /// </summary>
        private void txtTelefonoDep_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (Numero(e));
        }

        private void txtTelefonoKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (Numero(e));
        } 
        #endregion

        #region Evento keypress de caracteres perzalidos
        /// <summary>
        /// Returns true, which means block, for characters that are neither letters, control
        /// characters nor separators. So digits and punctuation are blocked, while space and
        /// backspace pass.
        /// </summary>
        public bool Caracter(KeyPressEventArgs e)
        {
            if (!Char.IsLetter(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsSeparator(e.KeyChar))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true, which means block, for anything outside '0' to '9', with backspace (char
        /// 8) let through explicitly.
        /// </summary>
        public bool Numero(KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' && e.KeyChar != (char) 8) || e.KeyChar > '9')
            {
                return true;
            }

            return false;
        }

        private void txtDireccionDependiente_TextChanged(object sender, EventArgs e)
        {
            TextBox tx = sender as TextBox;
            // Each Text assignment raises TextChanged again. The nested calls find nothing left to
            // replace, so the recursion stops after one extra pass.
            tx.Text = tx.Text.Replace('#', ' ');
            tx.Text = tx.Text.Replace('?', ' ');
            tx.Text = tx.Text.Replace('¿', ' ');
            tx.Text = tx.Text.Replace('*', ' ');
            tx.Text = tx.Text.Replace('!', ' ');
            tx.Text = tx.Text.Replace('¡', ' ');
        }

        private void txtDireccionDependiente_KeyPress(object sender, KeyPressEventArgs e)
        {
            char b = e.KeyChar;
            // Backspace is let through before the pattern test.
            if (b == 8)
            {
                //Backspace key
                return;
            }
            // The pattern is anchored and is tested against a single character, so the typed key
            // must be one of the listed characters. Lowercase letters pass here, even though the
            // editor mask lists only uppercase.
            string sPattern = @"^[A-Z0-9a-z .,ÁÉÍÓÚÜ()\+&@\-_/:°""'Ñ]*$";
            var reg = new Regex(sPattern);
            Match match = reg.Match(b.ToString());
            if (!match.Success)
            {
                e.Handled = true;
            }
        }

        #endregion evento keypress de caracteres especiales
    }

}
