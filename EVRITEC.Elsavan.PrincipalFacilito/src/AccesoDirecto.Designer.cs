namespace EVRITEC.Elsavan.PrincipalFacilito
{
  partial class AccesoDirecto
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
      this.toolTip = new System.Windows.Forms.ToolTip();
      this.btnModulo = new DevExpress.XtraEditors.SimpleButton();
      this.btnAccesoDirecto = new DevExpress.XtraEditors.SimpleButton();
      this.SuspendLayout();
      // 
      // btnModulo
      // 
      this.btnModulo.AllowFocus = false;
      this.btnModulo.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.btnModulo.Appearance.BorderColor = System.Drawing.Color.Transparent;
      this.btnModulo.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
      this.btnModulo.Appearance.Options.UseBackColor = true;
      this.btnModulo.Appearance.Options.UseBorderColor = true;
      this.btnModulo.Appearance.Options.UseFont = true;
      this.btnModulo.Appearance.Options.UseTextOptions = true;
      this.btnModulo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.btnModulo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.btnModulo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.btnModulo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.btnModulo.Location = new System.Drawing.Point(0, 0);
      this.btnModulo.Margin = new System.Windows.Forms.Padding(0);
      this.btnModulo.Name = "btnModulo";
      this.btnModulo.Size = new System.Drawing.Size(158, 35);
      this.btnModulo.TabIndex = 2;
      this.btnModulo.Click += new System.EventHandler(this.btModulo_Click);
      // 
      // btnAccesoDirecto
      // 
      this.btnAccesoDirecto.AllowFocus = false;
      this.btnAccesoDirecto.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.btnAccesoDirecto.Appearance.BorderColor = System.Drawing.Color.Transparent;
      this.btnAccesoDirecto.Appearance.Font = new System.Drawing.Font("Tahoma", 6.5F);
      this.btnAccesoDirecto.Appearance.ForeColor = System.Drawing.Color.OrangeRed;
      this.btnAccesoDirecto.Appearance.Options.UseBackColor = true;
      this.btnAccesoDirecto.Appearance.Options.UseBorderColor = true;
      this.btnAccesoDirecto.Appearance.Options.UseFont = true;
      this.btnAccesoDirecto.Appearance.Options.UseForeColor = true;
      this.btnAccesoDirecto.Appearance.Options.UseTextOptions = true;
      this.btnAccesoDirecto.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.btnAccesoDirecto.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.btnAccesoDirecto.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.btnAccesoDirecto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.btnAccesoDirecto.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.btnAccesoDirecto.Image = global::EVRITEC.Elsavan.PrincipalFacilito.Properties.Resources.salir;
      this.btnAccesoDirecto.Location = new System.Drawing.Point(167, 5);
      this.btnAccesoDirecto.Name = "btnAccesoDirecto";
      this.btnAccesoDirecto.Size = new System.Drawing.Size(25, 25);
      this.btnAccesoDirecto.TabIndex = 1;
      this.btnAccesoDirecto.ToolTip = "Cerrar el módulo actual";
      this.btnAccesoDirecto.Click += new System.EventHandler(this.BtnAccesoDirectoClick);
      // 
      // AccesoDirecto
      // 
      this.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnAccesoDirecto);
      this.Controls.Add(this.btnModulo);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "AccesoDirecto";
      this.Size = new System.Drawing.Size(200, 35);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ToolTip toolTip;
    public DevExpress.XtraEditors.SimpleButton btnModulo;
    private DevExpress.XtraEditors.SimpleButton btnAccesoDirecto;
  }
}
