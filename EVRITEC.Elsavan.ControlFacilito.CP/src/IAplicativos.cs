/*
 * Declares the members a module must provide: initialize it, with or without an OpcionMenu, show
 * it, show it as a dialog that returns a DialogResult, and close it.
 */
using System.Windows.Forms;
using EVRITEC.Elsavan.ControlFacilito.EN;

namespace EVRITEC.Elsavan.ControlFacilito.CP
{
    public interface IAplicativos
    {
        void Inicializar();
        void Inicializar(OpcionMenu opcion);
        void Mostrar();
        DialogResult MostrarDialogo();
        void Cerrar();
    }
}
