/*
 * Shows a modal message box with up to two buttons and an optional check box, and returns the
 * user's choice as a RespuestaMensaje. The constructor sizes and labels the form, Show opens it
 * modally, and the two click handlers fill the shared response object and close the form, so Show
 * returns whatever they set.
 */
using EVRITEC.Elsavan.ControlFacilito.EN;
using System.Drawing;
using System.Windows.Forms;

namespace EVRITEC.Elsavan.ControlFacilito.Utilitarios
{
    public partial class MensajePersonalizado : Form
    {
        #region Propiedades
        RespuestaMensaje respuesta = new RespuestaMensaje();
        #endregion

        #region Constructor
        public MensajePersonalizado(string mensaje, string titulo, bool botonIzq, bool botonDer, string textoBtnIzquierdo, string textoBtnDerecho, string mensajeCheck)
        {
            InitializeComponent();
            LblMensaje.Text = mensaje;           
            // Integer division counts whole 70-character blocks. For a 150-character message c is
            // 2, so the form becomes 170 high, the text box grows by 30 and both buttons drop by
            // 20. Messages under 140 characters keep the designer layout.
            int c = System.Convert.ToInt32(mensaje.Length / 70);
            if (c > 1)
            {
                this.Size = new Size(415, 150 + (10 * c));
                LblMensaje.Size = new Size(368, LblMensaje.Size.Height + (15 * c));
                BtnDerecho.Location = new Point(BtnDerecho.Location.X, BtnDerecho.Location.Y + (10 * c));
                BtnIzquierdo.Location = new Point(BtnIzquierdo.Location.X, BtnIzquierdo.Location.Y + (10 * c));
            }
            if (!botonDer)
            {
                BtnIzquierdo.Location = new Point(BtnIzquierdo.Location.X + 25, BtnIzquierdo.Location.Y);
            }
            this.Text = titulo;
            LblMensaje.Text = mensaje;
            BtnDerecho.Visible = botonDer;
            BtnDerecho.Text = textoBtnDerecho;
            BtnIzquierdo.Visible = botonIzq;
            BtnIzquierdo.Text = textoBtnIzquierdo;
            // mensajeCheck, like mensaje, must not be null, because its Length is read.
            if (mensajeCheck.Length > 0)
            {
                CheckBox.Visible = true;
                CheckBox.Text = mensajeCheck;
            }
            // This stays the answer if the form is closed without clicking either button.
            respuesta.Desicion = "ESC";
        }
        #endregion

        #region Metodos
        public RespuestaMensaje Show()
        {
            ShowDialog();
            return respuesta;
        }
        #endregion

        #region Eventos

        private void BtnIzquierdo_Click_1(object sender, System.EventArgs e)
        {
            respuesta.Desicion = "SI";
            respuesta.RespuestaCheck = CheckBox.Checked;
            Close();
        }

  
        private void BtnDerecho_Click_1(object sender, System.EventArgs e)
        {
            respuesta.Desicion = "NO";
            respuesta.RespuestaCheck = CheckBox.Checked;
            Close();
        }
        #endregion
    }

}
