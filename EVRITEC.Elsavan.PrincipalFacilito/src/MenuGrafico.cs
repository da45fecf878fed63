/*
 * A menu tile control that shows a caption button above a stretched picture, both inside a
 * bordered panel. Clicking either inner control raises ControlClick with the tile itself as
 * sender. Hovering either one highlights the panel, the picture border and the button text, and
 * leaving undoes this. On leave, the panel takes its color from the Fondo color name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVRITEC.Elsavan.PrincipalFacilito
{
    public partial class MenuGrafico : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// identificador is only stored and returned here; fondo keeps the last non-null color name
        /// given to Fondo.
        /// </summary>
        private string fondo, identificador;

        public string Identificador
        {
            get { return identificador; }
            set { identificador = value; }
        }

        public MenuGrafico()
        {
            InitializeComponent();
        }

        public string Opcion
        {
            get { return this.btnMenuGrafico.Text; }
            set { this.btnMenuGrafico.Text = value; }
        }
        public string Descripcion
        {
            get { return this.btnMenuGrafico.ToolTip; }
            set
            {
                this.btnMenuGrafico.ToolTip = value;
                // The button uses its own ToolTip property, while the panel and picture share the
                // WinForms toolTip, so the text is set in all three places.
                this.toolTip.SetToolTip(this.panelMenuGrafico, value);
                this.toolTip.SetToolTip(this.pictBoxMenuGrafico,value);
            }
        }
        public string Imagen
        {
            get { return this.pictBoxMenuGrafico.ImageLocation; }
            set { this.pictBoxMenuGrafico.ImageLocation=value; }
        }

        public string Fondo
        {
            get { return this.fondo; }
            set 
            {
                // A null value is ignored, so Fondo keeps its previous name and the button keeps
                // its color.
                if(value != null)
                {
                    this.fondo = value;
                    this.btnMenuGrafico.BackColor = Color.FromName(value); 
                }
            }
        }

        // Evento para disparar cuando se da click en la opciones del panel
        public event EventHandler ControlClick;
        private void BtnMenuGraficoClick(object sender, EventArgs e)
        {
            // The sender is replaced with the tile, so subscribers never see the inner button.
            if (ControlClick != null)
                ControlClick(this, e);
        }

        private void ControlUserMouseHover(object sender, EventArgs e)
        {
            this.panelMenuGrafico.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.panelMenuGrafico.BackColor = Color.DarkSlateBlue;
            this.pictBoxMenuGrafico.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

            this.btnMenuGrafico.ForeColor = Color.DarkSlateBlue;
        }

        private void ControlUserMouseLeave(object sender, EventArgs e)
        {
            this.panelMenuGrafico.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            // Fondo reaches the panel only on leave, so before the first hover the panel shows its
            // designer color.
            if(this.Fondo != null)
                this.panelMenuGrafico.BackColor = Color.FromName(this.Fondo);
            else
                this.panelMenuGrafico.BackColor = new Color();
            // The empty color clears the Fondo color from the button, so after the first hover
            // only the panel shows Fondo.
            this.btnMenuGrafico.BackColor = new Color();
            this.btnMenuGrafico.ForeColor = Color.Black;
            pictBoxMenuGrafico.BorderStyle = BorderStyle.None;
        }

        private void PictBoxMenuGraficoClick(object sender, EventArgs e)
        {
            if (ControlClick != null)
                ControlClick(this, e);
        }

    }
}
