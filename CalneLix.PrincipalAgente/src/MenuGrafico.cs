/*
 * Shows an image above a labelled button and reports a click on either one as the same
 * ControlClick event, with the tile itself as sender. Its properties read and write the child
 * controls' text, tooltip and image path directly.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CalneLix.PrincipalAgente
{
  public partial class MenuGrafico : XtraUserControl
  {
    public MenuGrafico()
    {
      InitializeComponent();
    }

    #region Attributes

    private string fondo;

    #endregion

    #region Metodos

    private void BtnMenuGraficoClick(object sender, EventArgs e)
    {
      LanzarControlClick(e);
    }

    private void ControlUserMouseHover(object sender, EventArgs e)
    {
    }

    private void ControlUserMouseLeave(object sender, EventArgs e)
    {
    }

    private void PictBoxMenuGraficoClick(object sender, EventArgs e)
    {
      LanzarControlClick(e);
    }

    #endregion

    #region Evento

    public event EventHandler ControlClick;

    /// <summary>
    /// Sends this control as sender, so handlers get the tile rather than the inner button or
    /// picture; with no subscribers nothing happens.
    /// </summary>
    protected void LanzarControlClick(EventArgs e)
    {
      if (ControlClick != null)
        ControlClick(this, e);
    }

    #endregion

    #region Propiedades

    public string Identificador { get; set; }

    public string Opcion
    {
      get { return btnMenuGrafico.Text; }
      set { btnMenuGrafico.Text = value; }
    }

    public string Descripcion
    {
      get { return btnMenuGrafico.ToolTip; }
      set
      {
        btnMenuGrafico.ToolTip = value;
        // The same text also goes to the panel and picture box through the ToolTip component, so
        // hovering the image shows it too.
        toolTip.SetToolTip(panelMenuGrafico, value);
        toolTip.SetToolTip(pictBoxMenuGrafico, value);
      }
    }

    public string Imagen
    {
      get { return pictBoxMenuGrafico.ImageLocation; }
      set { pictBoxMenuGrafico.ImageLocation = value; }
    }

    public string Fondo
    {
      get { return fondo; }
      set
      {
        // A null assignment is ignored and the previous value is kept.
        if (value != null)
          fondo = value;
      }
    }

    #endregion
  }
}
