namespace EVRITEC.Elsavan.PrincipalFacilito
{
    partial class MenuGrafico
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelMenuGrafico = new DevExpress.XtraEditors.PanelControl();
            this.btnMenuGrafico = new DevExpress.XtraEditors.SimpleButton();
            this.pictBoxMenuGrafico = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelMenuGrafico)).BeginInit();
            this.panelMenuGrafico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictBoxMenuGrafico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMenuGrafico
            // 
            this.panelMenuGrafico.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.panelMenuGrafico.Controls.Add(this.btnMenuGrafico);
            this.panelMenuGrafico.Controls.Add(this.pictBoxMenuGrafico);
            this.panelMenuGrafico.Location = new System.Drawing.Point(4, 4);
            this.panelMenuGrafico.Name = "panelMenuGrafico";
            this.panelMenuGrafico.Size = new System.Drawing.Size(131, 128);
            this.panelMenuGrafico.TabIndex = 0;
            // 
            // btnMenuGrafico
            // 
            this.btnMenuGrafico.Appearance.Options.UseTextOptions = true;
            this.btnMenuGrafico.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnMenuGrafico.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnMenuGrafico.Location = new System.Drawing.Point(6, 5);
            this.btnMenuGrafico.Name = "btnMenuGrafico";
            this.btnMenuGrafico.Size = new System.Drawing.Size(120, 37);
            this.btnMenuGrafico.TabIndex = 1;
            this.btnMenuGrafico.Text = "Tarea";
            this.btnMenuGrafico.Click += new System.EventHandler(this.BtnMenuGraficoClick);
            this.btnMenuGrafico.MouseLeave += new System.EventHandler(this.ControlUserMouseLeave);
            this.btnMenuGrafico.MouseHover += new System.EventHandler(this.ControlUserMouseHover);
            // 
            // pictBoxMenuGrafico
            // 
            this.pictBoxMenuGrafico.Location = new System.Drawing.Point(15, 48);
            this.pictBoxMenuGrafico.Name = "pictBoxMenuGrafico";
            this.pictBoxMenuGrafico.Size = new System.Drawing.Size(102, 75);
            this.pictBoxMenuGrafico.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictBoxMenuGrafico.TabIndex = 0;
            this.pictBoxMenuGrafico.TabStop = false;
            this.pictBoxMenuGrafico.Click += new System.EventHandler(this.PictBoxMenuGraficoClick);
            this.pictBoxMenuGrafico.MouseLeave += new System.EventHandler(this.ControlUserMouseLeave);
            this.pictBoxMenuGrafico.MouseHover += new System.EventHandler(this.ControlUserMouseHover);
            // 
            // MenuGrafico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMenuGrafico);
            this.Name = "MenuGrafico";
            this.Size = new System.Drawing.Size(139, 137);
            ((System.ComponentModel.ISupportInitialize)(this.panelMenuGrafico)).EndInit();
            this.panelMenuGrafico.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictBoxMenuGrafico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DevExpress.XtraEditors.PanelControl panelMenuGrafico;
        private DevExpress.XtraEditors.SimpleButton btnMenuGrafico;
        private System.Windows.Forms.PictureBox pictBoxMenuGrafico;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
