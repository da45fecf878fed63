/*
 * A fixed-size "Versión" dialog that hosts a PanelVersion and an "Aceptar" button, exposed through
 * the IAplicativos show and close calls. On construction it reads the entry assembly's version
 * into Pversion. Mostrar opens the dialog modelessly, and MostrarDialogo opens it modally and
 * returns its result. Cerrar closes it in either case, and the button's handler calls Cerrar.
 * Neither Inicializar overload does anything.
 */
using DevExpress.XtraEditors;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using System.Drawing;
using System.Windows.Forms;

namespace EVRITEC.Elsavan.ComunesFacilito.IU
{
    public class Version : XtraForm, IAplicativos
    {
        private PanelVersion panelVersion1;
        private Button btnOk;
        public System.Version Pversion = new System.Version();
        private System.ComponentModel.IContainer components = null;

        public void Inicializar()
        {
           
        }
        public void ObtenerVersion()
        {
            // This reads the executable that started the process rather than this library, so
            // Pversion holds the launching application's version.
            var misAssemblys = System.Reflection.Assembly.GetEntryAssembly();
            var nombreAssembly = misAssemblys.GetName();
            Pversion = nombreAssembly.Version;
        }
        public void Inicializar(OpcionMenu opcion)
        {
           
        }
        public void Mostrar()
        {
            Show();
        }

        public DialogResult MostrarDialogo()
        {
            // Blocks until the form closes. Closing a modal form through Close makes ShowDialog
            // return DialogResult.Cancel.
            return ShowDialog();
        }

        public void Cerrar()
        {
            Close();
        }

        public Version()
        {
            InitializeComponent();
            ObtenerVersion();
        }

        /// <summary>
        /// btnOk is also the AcceptButton, so pressing Enter runs this handler as well.
        /// </summary>
        private void BtnOkClick(object sender, System.EventArgs e)
        {
            Cerrar();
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
            panelVersion1 = new PanelVersion();
            btnOk = new Button();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Location = new Point(706, 490);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(80, 24);
            btnOk.Text = "Aceptar";
            btnOk.Click += BtnOkClick;
            // 
            // panelVersion1
            // 
            panelVersion1.BackColor = SystemColors.Window;
            panelVersion1.Location = new Point(0, 0);
            panelVersion1.Name = "panelVersion1";
            panelVersion1.Size = new Size(800, 520);
            panelVersion1.TabIndex = 0;
            // 
            // Version
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(798, 520);
            AcceptButton = btnOk;
            Controls.Add(btnOk);
            Controls.Add(panelVersion1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Version";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Versión";
            ResumeLayout(false);
        }
    }
}
