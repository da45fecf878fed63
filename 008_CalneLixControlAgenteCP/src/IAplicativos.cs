using System.Windows.Forms;
using CalneLix.ControlAgente.EN;

namespace CalneLix.ControlAgente.CP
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
