using Jint;
using Jint.Runtime;

namespace EVRITEC.Elsavan.Gestores.JS.Evaluador
{
    /// <summary>
    /// Evalua una expresion JavaScript con el interprete Jint y devuelve su valor como texto, convertido como en JavaScript (String(valor)).
    /// </summary>
    public class EvaluadorExpresionJS
    {
        public string Evaluar(string expresion)
        {
            return TypeConverter.ToString(new Engine().Execute(expresion).GetCompletionValue());
        }
    }
}
