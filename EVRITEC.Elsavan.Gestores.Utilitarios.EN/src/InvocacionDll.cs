namespace EVRITEC.Elsavan.Gestores.Utilitarios.EN
{
    /// <summary>
    /// Clase para contener la informacion de invocacion de un objeto
    /// </summary>
    public class InvocacionDll
    {
        /// <summary>
        /// Constructor de la clase requiere la ruta del dll y la clase
        /// </summary>
        /// <param name="pathDll">Ruta fisica del dll</param>
        /// <param name="clase">Nombre de la clase</param>
        public InvocacionDll(string pathDll, string clase)
        {
            // Namespace is left empty rather than null, so NombreTipo is the bare class name with
            // no leading dot, for example "Cliente" instead of ".Cliente".
            this.NameSpace = string.Empty;
            this.Clase = clase;
            this.PathDll = pathDll;
            // With no namespace, NombreTipo equals the class name.
            this.NombreTipo = clase;
        }

        /// <summary>
        /// Constructor del a clase requiere la ruta del dll, el namespace y el nombre de la clase
        /// </summary>
        /// <param name="nameSpace">Namespace de la clase</param>
        /// <param name="clase">Nombre de la clase</param>
        /// <param name="pathDll">Ruta de la dll</param>
        public InvocacionDll(string nameSpace, string clase, string pathDll)
        {
            this.NameSpace = nameSpace;
            this.PathDll = pathDll;
            this.Clase = clase;
            // The type name is built as namespace, dot, class: "A.B" with class "C" gives "A.B.C".
            // An empty namespace would give ".C", so use the two-argument constructor when there
            // is none.
            this.NombreTipo = nameSpace + "." + clase;
        }

        /// <summary>
        /// This is the only constructor that fills Metodo and Parametro; the others leave them null
        /// until assigned. Resultado is never set here and stays null until a caller stores the
        /// outcome.
        /// </summary>
        public InvocacionDll(string nameSpace, string clase, string pathDll, string metodo, object[] parametro)
        {
            this.NameSpace = nameSpace;
            this.PathDll = pathDll;
            this.Clase = clase;
            this.NombreTipo = nameSpace + "." + clase;
            this.Metodo = metodo;
            this.Parametro = parametro;
        }

        /// <summary>
        /// Propiedad para almacenar el namespace y la clase
        /// </summary>
        public string NombreTipo
        { get; set; }

        /// <summary>
        /// Propiedad para almacenar la ruta fisica del dll
        /// </summary>
        public string PathDll
        { get; set; }

        /// <summary>
        /// Parametros del metodo
        /// </summary>
        public object[] Parametro
        { get; set; }

        /// <summary>
        /// Metodo a invocar
        /// </summary>
        public string Metodo
        { get; set; }

        /// <summary>
        /// Propiedad para el guardar el namespace
        /// </summary>
        public string NameSpace
        { get; set; }

        /// <summary>
        /// Propiedad para guardar la clase
        /// </summary>
        public string Clase
        { get; set; }

        /// <summary>
        /// Resultado de la operacion
        /// </summary>
        public object Resultado
        { get; set; }
    }
}
