/*
 * Wraps the standard Windows Forms MessageBox in a static helper that takes one-value enums. It
 * also defines Mensaje, a small modal form with a text label and an Aceptar button whose result
 * starts at a settable default. The Interfase enums supply the result, button and image values
 * used by Mensaje.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EVRITEC.Elsavan.Core.Windows.Controles.Avanzados
{
    /// <summary>
    /// Cuadro de mensaje del sistema.
    /// </summary>
    public static class MessageBoxPersonalizado
    {
        /// <summary>
        /// One member only: whatever is passed, the helper shows an OK button.
        /// </summary>
        public enum TipoBotones { OK }

        public enum TipoIcono { ERROR }

        public static DialogResult Show(string mensaje)
        {
            return MessageBox.Show(mensaje);
        }

        public static DialogResult Show(string mensaje, string titulo)
        {
            return MessageBox.Show(mensaje, titulo);
        }

        /// <summary>
        /// The boton argument is not read; MessageBoxButtons.OK is always used.
        /// </summary>
        public static DialogResult Show(string mensaje, string titulo, TipoBotones boton)
        {
            return MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Neither enum argument is read; the box always has an OK button and the error icon.
        /// </summary>
        public static DialogResult Show(string mensaje, string titulo, TipoBotones boton, TipoIcono icono)
        {
            return MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

namespace EVRITEC.Elsavan.Core.Windows.Controles.Interfase
{
    public enum ResultadoCuadroMensaje { OK, ABORTAR }

    public enum BotonCuadroMensaje { OK }

    public enum ImagenCuadroMensaje { ERROR }
}

namespace EVRITEC.Elsavan.Core.Windows.Controles.Avanzados
{
    using EVRITEC.Elsavan.Core.Windows.Controles.Interfase;

    /// <summary>
    /// Dialogo de mensaje: muestra el texto con un boton Aceptar; sin pulsarlo el resultado es el
    /// de defecto.
    /// </summary>
    public class Mensaje : Form
    {
        /// <summary>
        /// The label is added before the button. The button is docked to the bottom first, and the
        /// label fills the space left above it.
        /// </summary>
        readonly Label etiqueta = new Label { Dock = DockStyle.Fill, Padding = new Padding(10) };

        public Mensaje()
        {
            Button aceptar = new Button { Text = "Aceptar", Dock = DockStyle.Bottom };
            // Clicking Aceptar is the only way Resultado becomes OK from inside the form. Closing
            // the window any other way leaves whatever was set through ResultadoDefecto.
            aceptar.Click += delegate { Resultado = ResultadoCuadroMensaje.OK; Close(); };
            Controls.Add(etiqueta);
            Controls.Add(aceptar);
            ClientSize = new Size(360, 140);
            StartPosition = FormStartPosition.CenterScreen;
        }

        public string TextoMensaje { get { return etiqueta.Text; } set { etiqueta.Text = value; } }

        public string Titulo { get { return Text; } set { Text = value; } }

        public BotonCuadroMensaje Boton { get; set; }

        public ImagenCuadroMensaje Imagen { get; set; }

        /// <summary>
        /// Shares storage with Resultado, so it must be set before the form is shown; setting it
        /// afterwards overwrites the result of a click.
        /// </summary>
        public ResultadoCuadroMensaje ResultadoDefecto { get { return Resultado; } set { Resultado = value; } }

        public ResultadoCuadroMensaje Resultado { get; private set; }
    }
}
