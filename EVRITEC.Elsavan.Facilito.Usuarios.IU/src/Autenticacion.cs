/*
 * A login dialog: the user picks a NIT/CI from a list loaded from the stored contributors, types a
 * password and, when every check in Validar passes, the modal dialog closes with OK and
 * usuarioLogueado holds the chosen key. MostrarDialogo creates the UsuariosCp, fills the list and
 * upgrades stored records lacking a VersionArchivo before showing the form. The list is reloaded
 * after the new-user and delete-user dialogs return. Failed logins raise a static counter, and the
 * third failure exits the application.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    public partial class Autenticacion : Form, IAplicativos
    {
        /// <summary>
        /// Created only in Mostrar and MostrarDialogo, and used by ObtenerContribuyentes, Validar
        /// and VerificarVersionUsuarios, so the form must be shown through one of those two methods
        /// and not a bare Show or ShowDialog.
        /// </summary>
        private UsuariosCp usuariosCp;
        /// <summary>
        /// Holds the selected combo key once Validar succeeds; a failed or cancelled login leaves
        /// it unset.
        /// </summary>
        public string usuarioLogueado;
        public System.Version version = new System.Version();
        /// <summary>
        /// Static, so failed attempts are counted across every instance of this form in the
        /// process; nothing in this class resets it, not even a successful login.
        /// </summary>
        public static short ContadorIntentos = 0;

        #region Constructor

        public Autenticacion()
        {
            InitializeComponent();
            // Loads the version here so that Inicializar can format it into the label.
            Version();
        }

        #endregion

        #region Metodos

        public void Inicializar()
        {
            Text = "Autenticación FACILITO [" + VariablesGlobales.VersionInterna + "] x 64";
            // Joins the four parts of the entry assembly's version with dots, after the "Build
            // Number: " prefix.
            lblVersion.Text = @"Build Number: " + version.Major + "." + version.Minor + "." + version.Build + "." + version.Revision;
            // None keeps a modal dialog open until a button sets a result that closes it.
            DialogResult = DialogResult.None;
        }

        public void Inicializar(OpcionMenu opcion)
        {
        }

        public void Mostrar()
        {
            usuariosCp = new UsuariosCp();
            ObtenerContribuyentes();
            Show();
        }

        public DialogResult MostrarDialogo()
        {
            usuariosCp = new UsuariosCp();

            ObtenerContribuyentes();
            // Runs before ShowDialog, so stored records are upgraded before anyone can log in with
            // them.
            bool versionCorrecta = VerificarVersionUsuarios();
            return ShowDialog();
        }

        public void Cerrar()
        {
            Close();
        }

        public void Version()
        {
            // GetEntryAssembly gives the version of the executable that was started, not of this
            // library.
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetEntryAssembly();
            System.Reflection.AssemblyName asmName = asm.GetName();
            version = asmName.Version;
        }

        #endregion

        #region Eventos

        private void BtnSalirClick(object sender, EventArgs e)
        {
            var eliminarUsuario = new EliminarUsuario();
            eliminarUsuario.ShowDialog();
            eliminarUsuario.Dispose();
            // Reloads so that a deleted user drops out of the list.
            ObtenerContribuyentes();
        }

        private void BtnNuevoUsuarioClick(object sender, EventArgs e)
        {
            var wiadmin = new Wizard();
            wiadmin.Inicializar();
            wiadmin.MostrarDialogo();
            // Reloads so that a user created by the wizard shows up.
            ObtenerContribuyentes();
        }

        private void BtnIngresarClick(object sender, EventArgs e)
        {
            // Setting OK on a modal form closes it, and MostrarDialogo returns that OK.
            if(Validar())
                DialogResult = DialogResult.OK;
            else
            {
                ContadorIntentos++;

                // The third failure ends the whole application: with the counter at 2, one more
                // failed Validar makes it 3 and Application.Exit is called.
                if(ContadorIntentos >= 3) Application.Exit();

                DialogResult = DialogResult.None;
            }
        }

        #endregion

        #region Metodos Privados

        private void ObtenerContribuyentes()
        {
            // Clearing first keeps repeated reloads, such as one on every activation, from adding
            // duplicate keys.
            cmbNit.Items.Clear();
            if(usuariosCp.ExisteContribuyentes())
            {
                Dictionary<string, string> listaContribuyentes = usuariosCp.ListarContribuyentes();
                foreach(var item in listaContribuyentes)
                {
                    // Only the dictionary keys, the NIT/CI values, go into the combo; the
                    // dictionary values are not used here.
                    cmbNit.Items.Add(item.Key);
                }
            }
        }

        private void AutenticacionActivated(object sender, EventArgs e)
        {
            // The list is reloaded on every activation; the child dialogs' buttons reload it on
            // return too (under Mono without a window manager no activation comes then).
            ObtenerContribuyentes();
        }

        private bool Validar()
        {
            errorProvider.Clear();

            // With a DropDownList combo the text is empty only when nothing is selected.
            if(cmbNit.Text == string.Empty)
            {
                errorProvider.SetError(cmbNit, "Usted debe selecionar un usuario.");
                return false;
            }
            string nitUsuario = string.Empty;

            Usuario usuarioActual = usuariosCp.ObtenerUsuario(cmbNit.Text);

            try
            {
                // If the record is not a Contribuyente this cast throws, so the catch treats it as
                // a Dependiente and reads DocumentoIdentidad instead of Nit.
                Contribuyente contribuyenteTemp = (Contribuyente)usuarioActual;
                nitUsuario = contribuyenteTemp.Nit;
            }
            catch(Exception ex)
            {
                Dependiente dependienteTemp = (Dependiente)usuarioActual;
                nitUsuario = dependienteTemp.DocumentoIdentidad;
            }

            // The document stored in the loaded record must match the selected key; otherwise the
            // login is rejected before the password is checked.
            if(nitUsuario != cmbNit.Text)
            {
                errorProvider.SetError(cmbNit, "Usuario inválido.");
                txtPassword.Text = string.Empty;
                XtraMessageBox.Show(this, "Datos incorrectos", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Compares the typed password with the stored hash ClaveFacilito; every failing check
            // also clears the password box.
            if(!usuariosCp.VerificarHash(txtPassword.Text, usuarioActual.ClaveFacilito))
            {
                errorProvider.SetError(txtPassword, "Contraseña inválida.");
                txtPassword.Text = string.Empty;
                 XtraMessageBox.Show(this, "Datos incorrectos", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A further check with the document and the plain password, which must also pass.
            if(!usuariosCp.VerificarUsuarioAplicativo(nitUsuario, txtPassword.Text))
            {
                errorProvider.SetError(txtPassword, "Dato Incorrecto");
                txtPassword.Text = string.Empty;
                XtraMessageBox.Show(this, "Autenticación Fallida", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return false;
            }
            usuarioLogueado = cmbNit.Text;
            usuarioLogueado = cmbNit.Text;
            return true;
        }

        private void BtnCancelarClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Cerrar();
        }

        private void BtnRecuperaContrasenaClick(object sender, EventArgs e)
        {
            var password = new RestaurarContrasena();
            password.ShowDialog();
            password.Dispose();
        }

        /// <summary>
        /// Upgrades each stored record whose VersionArchivo is empty: it sets VersionArchivo,
        /// encrypts Telefono and CorreoElectronico, then adds and persists the record. Records that
        /// already have a VersionArchivo are left alone, so each record is upgraded once. Returns
        /// true when any contributors exist, false otherwise.
        /// </summary>
        private bool VerificarVersionUsuarios()
        {
            if(usuariosCp.ExisteContribuyentes())
            {
                var operacionesUsuario = new OperacionesUsuario();
                Dictionary<string, string> listaContribuyentes = operacionesUsuario.ListarContribuyentes();
                Usuario usuario = new Usuario();

                foreach(var item in listaContribuyentes)
                {
                    usuario = new Usuario();
                    // The as-cast gives null when the record is not a Contribuyente, which sends
                    // it to the Dependiente branch.
                    usuario = operacionesUsuario.ObtenerContribuyente(item.Key) as Contribuyente;

                    if(usuario == null)
                    {
                        usuario = new Usuario();
                        usuario = operacionesUsuario.ObtenerContribuyente(item.Key) as Dependiente;

                        Dependiente dependiente = usuario as Dependiente;
                        if(string.IsNullOrEmpty(dependiente.VersionArchivo))
                        {
                            // For a Dependiente, TipoDocumento is appended to the key before
                            // encrypting: key "123" with TipoDocumento "CI" gives
                            // EncriptarClave("123CI") followed by "01".
                            dependiente.VersionArchivo = usuariosCp.EncriptarClave(item.Key + dependiente.TipoDocumento) + "01";
                            dependiente.Telefono = usuariosCp.EncriptarCadena(dependiente.Telefono);
                            dependiente.CorreoElectronico = usuariosCp.EncriptarCadena(dependiente.CorreoElectronico);
                            usuariosCp.AdicionarContribuyente(usuario);
                            // Persisting happens for each upgraded record, inside the loop.
                            usuariosCp.PersistirContribuyente();
                        }
                    }
                    else
                    {
                        if(string.IsNullOrEmpty(usuario.VersionArchivo))
                        {
                            // For a Contribuyente only the key is encrypted: key "123" gives
                            // EncriptarClave("123") followed by "01".
                            usuario.VersionArchivo = usuariosCp.EncriptarClave(item.Key) + "01";
                            usuario.Telefono = usuariosCp.EncriptarCadena(usuario.Telefono);
                            usuario.CorreoElectronico = usuariosCp.EncriptarCadena(usuario.CorreoElectronico);
                            usuariosCp.AdicionarContribuyente(usuario);
                            usuariosCp.PersistirContribuyente();
                        }
                    }
                }
                return true;
            }
            return false;
        }
        #endregion
    }
}
