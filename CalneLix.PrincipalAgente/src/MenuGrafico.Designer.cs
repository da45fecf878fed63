namespace CalneLix.PrincipalAgente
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
      this.panelMenuGrafico = new DevExpress.XtraEditors.PanelControl();
      this.btnMenuGrafico = new DevExpress.XtraEditors.SimpleButton();
      this.pictBoxMenuGrafico = new System.Windows.Forms.PictureBox();
      this.toolTip = new System.Windows.Forms.ToolTip();
      ((System.ComponentModel.ISupportInitialize)(this.panelMenuGrafico)).BeginInit();
      this.panelMenuGrafico.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictBoxMenuGrafico)).BeginInit();
      this.SuspendLayout();
      // 
      // panelMenuGrafico
      // 
      this.panelMenuGrafico.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelMenuGrafico.Controls.Add(this.btnMenuGrafico);
      this.panelMenuGrafico.Controls.Add(this.pictBoxMenuGrafico);
      this.panelMenuGrafico.Location = new System.Drawing.Point(4, 4);
      this.panelMenuGrafico.Name = "panelMenuGrafico";
      this.panelMenuGrafico.Size = new System.Drawing.Size(130, 140);
      this.panelMenuGrafico.TabIndex = 0;
      // 
      // btnMenuGrafico
      // 
      this.btnMenuGrafico.AllowFocus = false;
      this.btnMenuGrafico.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.btnMenuGrafico.Appearance.BorderColor = System.Drawing.Color.Transparent;
      this.btnMenuGrafico.Appearance.Options.UseBackColor = true;
      this.btnMenuGrafico.Appearance.Options.UseBorderColor = true;
      this.btnMenuGrafico.Appearance.Options.UseTextOptions = true;
      this.btnMenuGrafico.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.btnMenuGrafico.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.btnMenuGrafico.Location = new System.Drawing.Point(5, 110);
      this.btnMenuGrafico.Name = "btnMenuGrafico";
      this.btnMenuGrafico.Size = new System.Drawing.Size(120, 26);
      this.btnMenuGrafico.TabIndex = 1;
      this.btnMenuGrafico.Text = "Tarea";
      this.btnMenuGrafico.Click += new System.EventHandler(this.BtnMenuGraficoClick);
      this.btnMenuGrafico.MouseHover += new System.EventHandler(this.ControlUserMouseHover);
      this.btnMenuGrafico.MouseLeave += new System.EventHandler(this.ControlUserMouseLeave);
      // 
      // pictBoxMenuGrafico
      // 
      this.pictBoxMenuGrafico.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.pictBoxMenuGrafico.Location = new System.Drawing.Point(5, 5);
      this.pictBoxMenuGrafico.Name = "pictBoxMenuGrafico";
      this.pictBoxMenuGrafico.Size = new System.Drawing.Size(120, 100);
      this.pictBoxMenuGrafico.TabIndex = 0;
      this.pictBoxMenuGrafico.TabStop = false;
      this.pictBoxMenuGrafico.Click += new System.EventHandler(this.PictBoxMenuGraficoClick);
      this.pictBoxMenuGrafico.MouseHover += new System.EventHandler(this.ControlUserMouseHover);
      this.pictBoxMenuGrafico.MouseLeave += new System.EventHandler(this.ControlUserMouseLeave);
      // 
      // MenuGrafico
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelMenuGrafico);
      this.Name = "MenuGrafico";
      this.Size = new System.Drawing.Size(139, 148);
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
