/*
 * Shows a two-page wizard that asks for Oficina Virtual credentials and then fills three read-only
 * grids with the taxpayer's board. Callers must run Inicializar before Mostrar or MostrarDialogo,
 * because it creates the UsuariosCp and loads the user those methods check. Moving forward from
 * the credentials page first runs validation, and only an accepted page change triggers
 * authentication and the data load.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.Facilito.Usuarios.CP;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using EVRITEC.ZENTALIA.General.Facilito.Manejador.CN;

#endregion

namespace EVRITEC.Elsavan.Facilito.Usuarios.IU
{
    public partial class PizarraTributaria : Form, IAplicativos
    {
        private UsuariosCp usuariosCp;
        private Pizarra pizarra;
        private Contribuyente usuario;
        /// <summary>
        /// Holds validation messages for the current PageValidating pass; it is cleared at the
        /// start of each pass so only the newest errors count.
        /// </summary>
        private readonly List<string> errores = new List<string>();

        /// <summary>
        /// Constructor de la forma
        /// </summary>
        public PizarraTributaria()
        {
            InitializeComponent();
        }

        public void Inicializar()
        {
            DialogResult = DialogResult.None;
            usuariosCp = new UsuariosCp();
            // The cast yields null when the logged-in user is not a Contribuyente, and that null
            // makes Mostrar and MostrarDialogo refuse to open the form.
            usuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado) as Contribuyente;
        }

        public void Inicializar(OpcionMenu opcion)
        {
           
        }

        public void Mostrar()
        {
            if (usuario!=null)
            {
                usuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado) as Contribuyente;
                Show();

            }
            else
            {
                XtraMessageBox.Show(this, "La actualización de parametros no esta habilitada para este usuario.", "Alerta",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        public DialogResult MostrarDialogo()
        {
            if (usuario != null)
            {
                usuario = usuariosCp.ObtenerUsuario(VariablesGlobales.UsuarioLogueado) as Contribuyente;
                return ShowDialog();

            }
            else
            {
                XtraMessageBox.Show(this, "La actualización de parametros no esta habilitada para este usuario.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // No dialog is shown in this branch, so callers receive None rather than OK or
                // Cancel.
                return DialogResult.None;
            }
        }

        public void Cerrar()
        {
            Close();
        }

        private void DesplegarPizarra()
        {
            // The typed credentials are checked first; the board request uses the Usuario and
            // Clave returned by that check, not the raw text box values.
            var objResult = usuariosCp.InvocarServicioAutenticacion(txtUsuario.Text, txtPassword.Text,
                VariablesGlobales.UsuarioLogueado);
            if (objResult.Success)
            {
                pizarra = usuariosCp.RecuperarPizarra(objResult.Usuario, objResult.Clave, VariablesGlobales.UsuarioLogueado);
                if (pizarra != null)
                {
                    // The grid columns' FieldName values (Llave, Valor, Formulario, Periodo,
                    // Fecha, IdCaso, FechaFin, Mensaje) must match the property names of these
                    // items.
                    gridControlIndicadores.DataSource = pizarra.Indicadores;
                    gridControlIndicadores.Refresh();
                    gridControlPlazos.DataSource = pizarra.Plazos;
                    gridControlPlazos.Refresh();
                    gridControlComunicados.DataSource = pizarra.Comunicados;
                    gridControlComunicados.Refresh();
                }
                else
                {
                    // The form stays open here with empty grids, unlike the authentication failure
                    // branch below.
                    XtraMessageBox.Show(this, "La pizarra tributaria no esta habilitada para este usuario.", "Alerta",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                XtraMessageBox.Show(this, "Hubo un problema al obtener la Pizarra Tributaria. Verifique sus datos e intentelo nuevamente.", "Alerta", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // A failed authentication closes the whole form instead of returning to the
                // credentials page.
                Cerrar();
            }

        }

        private void Alfanumerico(string valor, string campo, bool requerido, int longitud)
        {
            // Optional fields are not checked at all. For required ones, a 31-character value with
            // longitud 30 adds the length message, and an empty value adds the required message.
            if (!requerido) return;
            if (valor.Length <= 0)
                errores.Add("El campo " + campo + " es requerido.");
            else if (valor.Length > longitud)
                errores.Add("El campo " + campo + " no es valido, su longitud no debe ser mayor a " + longitud +
                            " caracteres.");
        }

        #region Eventos



        private void WizardControlPizarraSelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            // Runs only when leaving the credentials page; going back from the board page has that
            // page as PrevPage, so nothing reloads. Each new forward move authenticates and loads
            // again.
            if (e.PrevPage == welcomeWizardPage)
            {
                DesplegarPizarra();
            }

        }

        private void WelcomeWizardPagePageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            errores.Clear();

            if (e.Direction == Direction.Forward)
            {
                Alfanumerico(txtUsuario.Text, "Usuario", true, 30);
                Alfanumerico(txtPassword.Text, "Contraseña", true, 30);
                // Setting Valid to false stops the page change, so DesplegarPizarra never runs on
                // invalid input; only the first message is shown, e.g. the Usuario error when both
                // fields are empty.
                e.Valid = !(errores.Count > 0);
                if (!e.Valid)
                {
                    e.ErrorText = errores.First();
                }
            }
        }

        private void WizardControlPizarraFinishClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Cerrar();
        }
        private void WizardControlPizarraCancelClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Cerrar();
        }
        #endregion Eventos
    }
}
