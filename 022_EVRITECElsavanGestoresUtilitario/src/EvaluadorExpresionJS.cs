using Jint;

namespace EVRITEC.Elsavan.Gestores.JS.Evaluador
{
    /// <summary>
    /// Evalua una expresion JavaScript con el interprete Jint y devuelve su valor como texto.
    /// </summary>
    public class EvaluadorExpresionJS
    {
        public string Evaluar(string expresion)
        {
            return new Engine().Execute(expresion).GetCompletionValue().ToString();
        }
    }
}
