/*
 * A login user control: Mostrar creates the UsuariosCp helper and fills the combo with stored user
 * identifiers, and the Ingresar button runs Validar, which checks the chosen identifier, the
 * password hash and the application credentials in that order. The first failing check sets an
 * error marker, clears the password and stops. Mostrar must run before ObtenerContribuyentes or
 * Validar, because usuariosCp is only assigned there. Failed attempts go to a static counter
 * shared by every instance, and the third failure ends the application.
 */
using DevExpress.XtraEditors;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU.UCUsuarios
{
    public partial class UCAutentificar : UserControl, IAplicativos
    {

        /// <summary>
        /// Static, so the count of failures is kept for the whole process and is not reset by
        /// creating a new control.
        /// </summary>
        public static short ContadorIntentos = 0;
        /// <summary>
        /// Assigned only when Validar passes, and holds the identifier text taken from the combo.
        /// </summary>
        public string usuarioLogueado;
        UsuariosCp usuariosCp;

        public Version version = new Version(); 

        /// <summary>
        /// Initializa el formulario
        /// </summary>
        public void Inicializar()
        {
        }

        public void Inicializar(OpcionMenu opcion)
        {
            
        }

        public UCAutentificar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Método de la interfaz para mostrar el formulario
        /// </summary>
        public void Mostrar()
        {
            // Created here rather than in the constructor, so calling any method that uses
            // usuariosCp before Mostrar dereferences a null field.
            usuariosCp = new UsuariosCp();
            ObtenerContribuyentes();
            Show();
        }

        /// <summary>
        /// Método de la inteface para mostrar tipo Dialogo
        /// </summary>
        /// <returns></returns>
        public DialogResult MostrarDialogo()
        {
            // Returns OK at once without showing anything, because a UserControl has no modal
            // display of its own.
            return DialogResult.OK;
        }

        /// <summary>
        /// Método de la inteface para cerrar el formulario
        /// </summary>
        public void Cerrar()
        {

        }

        private void ObtenerContribuyentes()
        {
            // Clearing first keeps repeated calls from adding duplicate entries.
            cmbNit.Items.Clear();
            if (usuariosCp.ExisteContribuyentes())
            {
                Dictionary<string, string> diccContribuyente = usuariosCp.ListarContribuyentes();
                foreach (KeyValuePair<string, string> keyValuePair in diccContribuyente)
                {
                    // Only the dictionary keys are listed; Validar later passes the combo text to
                    // ObtenerUsuario as the user key.
                    cmbNit.Items.Add(keyValuePair.Key);
                }
            }
        }

        private void AutenticacionActivated(object sender, EventArgs e)
        {
            ObtenerContribuyentes();
        }

        private bool Validar()
        {
            // Removes markers from any earlier attempt, so only the current failure is flagged.
            errorProvider.Clear();
            if (cmbNit.Text == string.Empty)
            {
                errorProvider.SetError(cmbNit,"Usted debe selecionar un usuario.");
                return false;
            }
            string nitOCi = string.Empty;
            Usuario usuario = usuariosCp.ObtenerUsuario(cmbNit.Text);
            // A user that is not a Contribuyente makes the cast throw, and the catch then reads
            // the identifier as a Dependiente instead.
            try
            {
                Contribuyente contribuyente = (Contribuyente) usuario;
                nitOCi = contribuyente.Nit;
            }
            catch (Exception)
            {
                Dependiente dependiente = (Dependiente) usuario;
                nitOCi = dependiente.DocumentoIdentidad;
            }
            // The identifier stored in the loaded record must equal the combo text exactly; for
            // example, a selected "1234567" is accepted only if the record's Nit or
            // DocumentoIdentidad is "1234567".
            if (nitOCi != cmbNit.Text)
            {
                errorProvider.SetError(cmbNit, "Usuario inválido.");
                txtPassword.Text = string.Empty;
                XtraMessageBox.Show(this, "Datos incorrectos", "Alerta", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }
            // The typed password is checked against the stored ClaveFacilito hash before the
            // application-level check runs.
            if (!usuariosCp.VerificarHash(txtPassword.Text, usuario.ClaveFacilito))
            {
                errorProvider.SetError(txtPassword,"Contraseña inválida.");
                txtPassword.Text = string.Empty;
                XtraMessageBox.Show(this, "Datos incorrectos", "Alerta", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            // The last check receives the resolved identifier and the plain password.
            if (!usuariosCp.VerificarUsuarioAplicativo(nitOCi, txtPassword.Text))
            {
                errorProvider.SetError(txtPassword, "Dato Incorrecto");
                txtPassword.Text = string.Empty;
                XtraMessageBox.Show(this, "Autenticación Fallida", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            usuarioLogueado = cmbNit.Text;
            usuarioLogueado = cmbNit.Text;
            return true;
        }

        private bool VerificarVersionUsuarios()
        {
            if (usuariosCp.ExisteContribuyentes())
            {
                OperacionesUsuario operacionesUsuario = new OperacionesUsuario();
                Dictionary<string, string> diccContribuyente = operacionesUsuario.ListarContribuyentes();
                Usuario usuario = new Usuario();
                foreach (KeyValuePair<string, string> keyValuePair in diccContribuyente)
                {
                    usuario = new Usuario();
                    // The as cast yields null for a record that is not a Contribuyente, which
                    // sends it to the Dependiente branch.
                    usuario = operacionesUsuario.ObtenerContribuyente(keyValuePair.Key) as Contribuyente;
                    if (usuario == null)
                    {
                        usuario = new Usuario();
                        usuario = operacionesUsuario.ObtenerContribuyente(keyValuePair.Key) as Dependiente;
                        Dependiente dependiente = (Dependiente)usuario;
                        if (String.IsNullOrEmpty(usuario.VersionArchivo))
                        {
                            // Only records with an empty VersionArchivo are changed, so the phone
                            // and email are encrypted once; the version string is the encrypted
                            // key plus the document type, followed by "01".
                            usuario.VersionArchivo = usuariosCp.EncriptarClave(keyValuePair.Key + dependiente.TipoDocumento) + "01";
                            usuario.Telefono = usuariosCp.EncriptarCadena(usuario.Telefono);
                            usuario.CorreoElectronico = usuariosCp.EncriptarCadena(usuario.CorreoElectronico);
                            usuariosCp.AdicionarContribuyente(usuario);
                            usuariosCp.PersistirContribuyente();
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(usuario.VersionArchivo))
                        {
                            usuario.VersionArchivo = usuariosCp.EncriptarClave(keyValuePair.Key) + "01";
                            usuario.Telefono = usuariosCp.EncriptarCadena(usuario.Telefono);
                            usuario.CorreoElectronico = usuariosCp.EncriptarCadena(usuario.CorreoElectronico);
                            usuariosCp.AdicionarContribuyente(usuario);
                            usuariosCp.PersistirContribuyente();
                        }
                    }
                }
                // Returns true whenever contributors exist, whether or not any record was updated.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Evento subscrito al evento click del boton Ingresar
        /// </summary>
        /// <param name="sender">Objeto que origina el evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void BtnIngresarClick(object sender, EventArgs e)
        {
            if (Validar())
            {
            }
            else
            {
                // With the static counter, the third failed attempt in the process, when the
                // counter reaches 3, calls Application.Exit.
                ContadorIntentos++;
                if (ContadorIntentos >= 3)
                {
                    Application.Exit();
                }
            }
        }

        private void lnkUsuarioNuevo_Click(object sender, EventArgs e)
        {
            // Opens the account-creation wizard as a modal dialog.
            Wizard wizard = new Wizard();
            wizard.Inicializar();
            wizard.MostrarDialogo();
        }
    }
}
