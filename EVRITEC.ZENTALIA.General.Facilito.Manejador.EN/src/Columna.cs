namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.EN
{
    /// <summary>
    /// Plain holder for one column's settings with no checks in any setter; a new instance has
    /// every flag false, every number zero and every string null.
    /// </summary>
    public class Columna
    {
        /// <summary>
        /// Identificador unico
        /// </summary>
        private long _Identificador;
        public long Identificador { get => _Identificador; set => _Identificador = value; }

        /// <summary>
        /// Maxima longitud que tendras los valores en la columna
        /// </summary>
        private int _MaximaLongitud;
        public int MaximaLongitud { get => _MaximaLongitud; set => _MaximaLongitud = value; }

        /// <summary>
        /// Valor Inicial de los autoincrementables (identificadores generados de forma secuencial)
        /// </summary>
        private int _AutoIncrementoInicio;
        /// <summary>
        /// With AutoIncrementoInicio 100 and AutoIncrementoAdicion 5 the generated values run 100,
        /// 105, 110; both stay 0 unless set, and are kept even when AutoIncremento is false.
        /// </summary>
        public int AutoIncrementoInicio { get => _AutoIncrementoInicio; set => _AutoIncrementoInicio = value; }

        /// <summary>
        /// Valor de De auto incremento de los valores autoincrementados
        /// </summary>
        private int _AutoIncrementoAdicion;
        public int AutoIncrementoAdicion { get => _AutoIncrementoAdicion; set => _AutoIncrementoAdicion = value; }

        /// <summary>
        /// Nombre de la columna
        /// </summary>
        private string _Nombre;
        public string Nombre { get => _Nombre; set => _Nombre = value; }


        /// <summary>
        /// Titulo de la columna para mostrar en la interfaz si es que esta marcado como visuible
        /// </summary>       
        private string _Titulo;
        public string Titulo { get => _Titulo; set => _Titulo = value; }

        /// <summary>
        /// Tipo de valor que contendra la columna
        /// </summary>
        private TipoDato _TipoDato;
        /// <summary>
        /// Unset, this reads as TipoDato.Int16, the enum's zero value, not as an absent type.
        /// </summary>
        public TipoDato TipoDato { get => _TipoDato; set => _TipoDato = value; }

        /// <summary>
        /// Indica si la columna puede contener valores nulos
        /// </summary>
        private bool _PermitirNull;
        /// <summary>
        /// Defaults to false, so a column built without setting it is marked as not allowing null.
        /// </summary>
        public bool PermitirNull { get => _PermitirNull; set => _PermitirNull = value; }

        /// <summary>
        /// Indica si la columna tendra la propiedad de solo lectura
        /// </summary>
        private bool _SoloLectura;
        public bool SoloLectura { get => _SoloLectura; set => _SoloLectura = value; }

        /// <summary>
        /// Indica si la columna tiene el comportamiento de Auto Incremento
        /// </summary>
        private bool _AutoIncremento;
        public bool AutoIncremento { get => _AutoIncremento; set => _AutoIncremento = value; }

        /// <summary>
        /// Inidca si los valores de la columna deben de ser unicos
        /// </summary>
        private bool _Unico;
        public bool Unico { get => _Unico; set => _Unico = value; }

        /// <summary>
        /// Indica si la columna debe de ser visible en la interfaz de ususario
        /// </summary>
        private bool _Visible;
        public bool Visible { get => _Visible; set => _Visible = value; }

        /// <summary>
        /// Expresion regular para aplicar permitir solo los caracteres con la que coincida
        /// </summary>
        private string _ExpresionRegular;
        public string ExpresionRegular { get => _ExpresionRegular; set => _ExpresionRegular = value; }

        /// <summary>
        /// Nombre de la columna en la base de datos si es que esta difiere con el
        /// nombre de la columna del catalogo
        /// </summary>
        private string _NombreColumna;
        public string NombreColumna { get => _NombreColumna; set => _NombreColumna = value; }

        /// <summary>
        /// Valor de la columna por defecto
        /// </summary>
        private object _ValorPorDefecto;
        /// <summary>
        /// Typed as object, so nothing here ties the value to TipoDato; null when never assigned.
        /// </summary>
        public object ValorPorDefecto { get => _ValorPorDefecto; set => _ValorPorDefecto = value; }

        /// <summary>
        /// Nombre del metodo de validacion si es que se antecede con el nombre del archivo
        /// el metodo debe de existir dentro del archivo si no se antecede con el nombre del archivo
        /// se debe de busca en el apartado de ReglasEspecificas
        /// </summary>
        private string _ReglaValidacion;
        public string ReglaValidacion { get => _ReglaValidacion; set => _ReglaValidacion = value; }

        /// <summary>
        /// Stored apart from Tabla.ColumnaLlave; nothing here keeps this flag and that list in
        /// step.
        /// </summary>
        private bool _EsLlave;
        public bool EsLlave { get => _EsLlave; set => _EsLlave = value; }

        /// <summary>
        /// Any value is accepted, including one above MaximaLongitud or below zero.
        /// </summary>
        private int _MinimaLongitud;
        public int MinimaLongitud { get => _MinimaLongitud; set => _MinimaLongitud = value; }

        private bool _PermiteOrdenar;
        public bool PermiteOrdenar { get => _PermiteOrdenar; set => _PermiteOrdenar = value; }
        
        private bool _PermiteFiltrar;
        public bool PermiteFiltrar { get => _PermiteFiltrar; set => _PermiteFiltrar = value; }
    }
}
