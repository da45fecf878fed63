namespace EVRITEC.Elsavan.ControlFacilito.EN {
    /// <summary>Lista de las ayudas del aplicativo (archivo Ayudas.xml)</summary>
    public class ListaAlertaAyuda {
    }
}
