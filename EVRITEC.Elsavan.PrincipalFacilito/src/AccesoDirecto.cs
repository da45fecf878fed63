/*
 * Holds a module button and a small close button, and turns their clicks into two separate events
 * raised with this control as sender: ControlClick for the module button and CerrarClick for the
 * close button. Opcion and Descripcion pass straight through to the module button's text and
 * tooltip. Identificador, IdentificadorBD and SeGuarda are plain values kept for whoever handles
 * the events.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EVRITEC.Elsavan.PrincipalFacilito.Properties;

namespace EVRITEC.Elsavan.PrincipalFacilito
{
  public partial class AccesoDirecto : XtraUserControl
  {
    public AccesoDirecto()
    {
      InitializeComponent();
    }

    #region atributos

    private bool seGuarda;

    #endregion

    #region propiedades

    public string Identificador { get; set; }

    public int IdentificadorBD { get; set; }

    public string Opcion
    {
      get { return btnModulo.Text; }
      set { btnModulo.Text = value; }
    }

    public bool SeGuarda
    {
      get { return seGuarda; }
      set { seGuarda = value; }
    }

    public string Descripcion
    {
      get { return btnModulo.ToolTip; }
      set { btnModulo.ToolTip = value; }
    }

    #endregion

    #region Eventos

    public event EventHandler ControlClick;

    protected void LanzarControlClick(EventArgs e)
    {
      if (ControlClick != null)
        ControlClick(this, e);
    }

    public event EventHandler CerrarClick;

    /// <summary>
    /// If no handler is attached, a click on the close button does nothing.
    /// </summary>
    protected void LanzarCerrarClick(EventArgs e)
    {
      if (CerrarClick != null)
        CerrarClick(this, e);
    }

    #endregion

    #region Metodos

    private void BtnAccesoDirectoClick(object sender, EventArgs e)
    {
      LanzarCerrarClick(e);
    }

    private void btModulo_Click(object sender, EventArgs e)
    {
      LanzarControlClick(e);
    }

    #endregion
  }
}
