/*
 * Links a form and period to a date held as text.
 */
namespace EVRITEC.Elsavan.ControlFacilito.EN
{
    public class Plazo
    {
        public string Fecha { get; set; }
        public int Formulario { get; set; }
        public string Periodo { get; set; }
    }
}
