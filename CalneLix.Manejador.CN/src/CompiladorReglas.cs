/*
 * Runs validation rules for grid rows and cells by looking up methods by name through reflection
 * and invoking them on rule objects created at run time. Row validation loads a per-grid assembly,
 * named ReglaEspecifica plus the grid name, from this assembly's folder. It then calls, on that
 * assembly's CriterioValidacion type, each method listed by the grid's ReglaEspecifica entries.
 * Cell validation builds a map of method names from a column's data type, nullability and
 * ReglaValidacion, and invokes those methods on a type found among the already loaded assemblies
 * through the Libreria and Instancia fields. Both paths share dictionaries that cache the created
 * objects for the life of this instance, and every invoked method receives the errors DataTable
 * that is handed back to the caller.
 */
using System.Collections.Generic;
using System;
using System.Reflection;
using System.Data;
using System.Linq;
using CalneLix.Manejador.EN;
using System.IO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
namespace CalneLix.Manejador.CN
{
    public class CompiladorReglas
    {
        #region PROPIEDADES
        /// <summary>
        /// Type name, relative to Libreria, of the object used for cell validation; Libreria + "."
        /// + Instancia serves both as the cache key and as the full type name passed to
        /// Assembly.CreateInstance, so it must be set before any cell validation.
        /// </summary>
        public string Instancia;
        /// <summary>
        /// Substring matched against the full names of the assemblies loaded in the current
        /// AppDomain, where the first match supplies the cell validation type; it also acts as that
        /// type's namespace prefix.
        /// </summary>
        public string Libreria;
        /// <summary>
        /// Cache of created rule objects, keyed like ReglaEspecificaVentas.CriterioValidacion for
        /// row validation of a grid named Ventas and like Libreria.Instancia for cell validation;
        /// entries are never removed by this class.
        /// </summary>
        private Dictionary<string, object> InstanciaLibrerias = new Dictionary<string, object>();
        /// <summary>
        /// Types of the row validation objects, keyed by the instance key plus ".Type"; it is
        /// written together with InstanciaLibrerias, so a key present in one is read from the other
        /// without a check.
        /// </summary>
        private Dictionary<string, Type> TiposLibrerias = new Dictionary<string, Type>();
        #endregion

        #region METODOS DE VALIDACION
        /// <summary>
        /// Esta es la función principal que ejecuta las validaciones internas
        /// </summary>
        /// <param name="nombreGrilla"></param>
        /// <returns></returns>
        public DataTable EjecutarReglasValidacionFila(string nombreGrilla, DataRowView fila, Dictionary<string, string> dictionaryParametro, DataTable dataTableErrores, Dictionary<string, List<ReglaEspecifica>> diccionarioEspecificacion)
        {

            // Gives the grid's rule list, or a new empty list when the grid has no entry; in that
            // case the library is still loaded below but nothing is invoked.
            List<ReglaEspecifica> reglaEspecificas = this.ObtenerReglasEspecificas(nombreGrilla, diccionarioEspecificacion);

            //// Ejecuta las validaciones internas
            #region AVAILABILITY
            System.Runtime.Remoting.ObjectHandle clase = null;
            // Passed as is to Activator.CreateInstance, without a namespace, so the grid's
            // assembly must expose a type resolvable under exactly this name.
            string libreria = "CriterioValidacion";
            object instancia = null;
            Type tipoLibreria = null;

            // Reuses the object and type created by an earlier call for the same grid; both row
            // overloads build the same key, so either one can fill the cache for the other.
            if (InstanciaLibrerias.Keys.Contains("ReglaEspecifica" + nombreGrilla + "." + libreria))
            {
                instancia = InstanciaLibrerias["ReglaEspecifica" + nombreGrilla + "." + libreria];
                tipoLibreria = TiposLibrerias["ReglaEspecifica" + nombreGrilla + "." + libreria + ".Type"];
            }
            else
            {
                // The DLL is looked for beside the assembly holding this class, e.g. grid Ventas
                // resolves to that folder plus ReglaEspecificaVentas.dll; a missing file or type
                // throws here, outside the per-rule try, so the caller receives the error.
                string curPath = Assembly.GetAssembly(typeof(CompiladorReglas)).Location;
                string curDir = Path.GetDirectoryName(curPath);
                string localLibreria = Path.Combine(curDir, "ReglaEspecifica" + nombreGrilla + ".dll");
                Assembly assemblyTypeLibrary = Assembly.LoadFrom(localLibreria);
                // The ObjectHandle yields a first instance that is used only to learn its Type; a
                // second instance is created from that Type, and the second one is cached and
                // invoked.
                clase = Activator.CreateInstance(assemblyTypeLibrary.FullName, libreria);
                object objetoReturn = clase.Unwrap();

                tipoLibreria = objetoReturn.GetType();
                instancia = Activator.CreateInstance(tipoLibreria);

                // Both caches are written only after loading and creation succeed, so a failed
                // load is attempted again on the next call.
                InstanciaLibrerias.Add("ReglaEspecifica" + nombreGrilla + "." + libreria, instancia);
                TiposLibrerias.Add("ReglaEspecifica" + nombreGrilla + "." + libreria + ".Type", tipoLibreria);
            }

            // Every rule method must have exactly the signature (DataRow, DataTable,
            // Dictionary<string,string>); GetMethod returns null for any other overload.
            Type[] parametrosMetodo3 = new Type[] { typeof(DataRow), typeof(DataTable), typeof(Dictionary<string, string>) };

            #endregion
            foreach (var item in reglaEspecificas)
            {
                // The try covers a whole rule: an exception from any of its methods, including one
                // raised when GetMethod found no match and returned null, skips that rule's
                // remaining methods and is discarded; the loop then continues with the next rule.
                try
                {
                    // Rules whose CodigoEjecucion is null are skipped entirely; beyond this null
                    // check its content is not read here.
                    if (item.CodigoEjecucion != null)
                    {
                        foreach (string metodo in item.NombreMetodo)
                        {
                            MethodInfo methodInfo3 = tipoLibreria.GetMethod(metodo, parametrosMetodo3);
                            // The DataRow behind the view is passed, so invoked methods work on
                            // the underlying row and not on the view.
                            object[] parameters3 = new object[] { fila.Row, dataTableErrores, dictionaryParametro };
                            methodInfo3.Invoke(instancia, parameters3);
                        }
                    }

                }
                catch (Exception)
                {
                }

            }

            // Only the local references are cleared; the instance cached in InstanciaLibrerias
            // stays alive for later calls.
            clase = null;
            instancia = null;

            // The same DataTable passed in is returned, carrying whatever the rule methods added
            // to it.
            return dataTableErrores;

        }
        /// <summary>
        /// Same flow as the DataRowView overload, for callers that already hold a DataRow;
        /// whichever overload runs first loads the grid's DLL for both.
        /// </summary>
        public DataTable EjecutarReglasValidacionFila(string nombreGrilla, DataRow fila, Dictionary<string, string> dictionaryParametro, DataTable dataTableErrores, Dictionary<string, List<ReglaEspecifica>> diccionarioEspecificacion)
        {

            List<ReglaEspecifica> reglaEspecificas = this.ObtenerReglasEspecificas(nombreGrilla, diccionarioEspecificacion);

            //// Ejecuta las validaciones internas
            #region AVAILABILITY
            System.Runtime.Remoting.ObjectHandle clase = null;
            string libreria = "CriterioValidacion";
            object instancia = null;
            Type tipoLibreria = null;

            if (InstanciaLibrerias.Keys.Contains("ReglaEspecifica" + nombreGrilla + "." + libreria))
            {
                instancia = InstanciaLibrerias["ReglaEspecifica" + nombreGrilla + "." + libreria];
                tipoLibreria = TiposLibrerias["ReglaEspecifica" + nombreGrilla + "." + libreria + ".Type"];
            }
            else
            {
                string curPath = Assembly.GetAssembly(typeof(CompiladorReglas)).Location;
                string curDir = Path.GetDirectoryName(curPath);
                string localLibreria = Path.Combine(curDir, "ReglaEspecifica" + nombreGrilla + ".dll");
                Assembly assemblyTypeLibrary = Assembly.LoadFrom(localLibreria);
                clase = Activator.CreateInstance(assemblyTypeLibrary.FullName, libreria);
                object objetoReturn = clase.Unwrap();

                tipoLibreria = objetoReturn.GetType();
                instancia = Activator.CreateInstance(tipoLibreria);

                InstanciaLibrerias.Add("ReglaEspecifica" + nombreGrilla + "." + libreria, instancia);
                TiposLibrerias.Add("ReglaEspecifica" + nombreGrilla + "." + libreria + ".Type", tipoLibreria);
            }

            Type[] parametrosMetodo3 = new Type[] { typeof(DataRow), typeof(DataTable), typeof(Dictionary<string, string>) };

            #endregion

            foreach (var item in reglaEspecificas)
            {
                try
                {
                    if (item.CodigoEjecucion != null)
                    {
                        foreach (string metodo in item.NombreMetodo)
                        {
                            MethodInfo methodInfo3 = tipoLibreria.GetMethod(metodo, parametrosMetodo3);
                            // The row is passed directly instead of through DataRowView.Row.
                            object[] parameters3 = new object[] { fila, dataTableErrores, dictionaryParametro };
                            methodInfo3.Invoke(instancia, parameters3);
                        }
                    }

                }
                catch (Exception)
                {
                }

            }

            clase = null;
            instancia = null;

            return dataTableErrores;

        }
        /// <summary>
        /// Ejecuta un criterio de validacion sobre la tabla general, en base a un parámetro único
        /// </summary>
        /// <param name="metodoEjecucion"></param>
        /// <param name="dictionaryParametro"></param>
        private DataTable EjecutarValidacionGeneral(string metodoEjecucion, Dictionary<string, string> dictionaryParametro, ref bool respuestaLocal, DataTable dataTableErrores)
        {
            string libreria = string.Empty; ;
            object instancia = null;
            Assembly[] LibreriasColeccion = null;
            try
            {
                // Cell rule objects come from the Libreria and Instancia fields, not from
                // parameters; e.g. Libreria "Reglas" and Instancia "Criterios" give the key and
                // type name Reglas.Criterios.
                libreria = this.Libreria;
                string nombreInstancia = Instancia;

                if (InstanciaLibrerias.Keys.Contains(libreria + "." + nombreInstancia))
                {
                    instancia = InstanciaLibrerias[libreria + "." + nombreInstancia];
                }
                else
                {
                    // Only assemblies already loaded in the AppDomain are searched, matched by
                    // substring of their display name, so when several names contain Libreria the
                    // first one in the returned array is used.
                    LibreriasColeccion = AppDomain.CurrentDomain.GetAssemblies();
                    var TipoClase = LibreriasColeccion.Where(a => a.GetName().ToString().Contains(libreria)).ToList();
                    if (TipoClase.Count > 0)
                    {
                        instancia = TipoClase[0].CreateInstance(libreria + "." + nombreInstancia);
                    }
                    // The result is cached even when no assembly matched or CreateInstance found
                    // no such type, which stores null under this key.
                    InstanciaLibrerias.Add(libreria + "." + nombreInstancia, instancia);
                }

                //// Ejecuta las validaciones internas
                Type tipoLibreria = instancia.GetType();

                // Target methods must take (DataTable, Dictionary<string,string>, ref bool).
                Type[] parametrosMetodo2 = new Type[] { typeof(DataTable), typeof(Dictionary<string, string>), typeof(bool).MakeByRefType() };
                MethodInfo methodInfo2 = tipoLibreria.GetMethod(metodoEjecucion, parametrosMetodo2);
                // respuestaLocal is boxed into the argument array, and Invoke writes the ref
                // result back into that slot; this is why the result is read from parameters2[2]
                // afterward and not from the local.
                object[] parameters2 = new object[] { dataTableErrores, dictionaryParametro, respuestaLocal };
                methodInfo2.Invoke(instancia, parameters2);
                respuestaLocal = ((bool)parameters2[2]);

                return dataTableErrores;
            }
            catch (Exception exGeneral)
            {
                // Any failure, such as a missing method or an exception raised inside the invoked
                // method (which reflection wraps in TargetInvocationException), is rethrown as a
                // plain Exception with only the outer message, so the inner type and stack trace
                // are not passed on.
                throw new Exception(exGeneral.Message);
            }
            finally
            {
                // Clears locals only; cached instances are not affected.
                instancia = null;
                LibreriasColeccion = null;
            }


        }
        /// <summary>
        /// Runs several validation methods on one cell: each key of metodosEjecucion is a method
        /// name, and its value is empty or a Clave|Valor pair added to the parameters before that
        /// call.
        /// </summary>
        private DataTable EjecutarValidacionGeneral(Dictionary<string, string> metodosEjecucion, Dictionary<string, string> dictionaryParametro, ref bool respuestaLocal, DataTable dataTableErrores)
        {
            string libreria = string.Empty; ;
            object instancia = null;
            Assembly[] LibreriasColeccion = null;
            try
            {
                libreria = this.Libreria;
                string nombreInstancia = Instancia;

                if (InstanciaLibrerias.Keys.Contains(libreria + "." + nombreInstancia))
                {
                    instancia = InstanciaLibrerias[libreria + "." + nombreInstancia];
                }
                else
                {
                    LibreriasColeccion = AppDomain.CurrentDomain.GetAssemblies();
                    var TipoClase = LibreriasColeccion.Where(a => a.GetName().ToString().Contains(libreria)).ToList();
                    if (TipoClase.Count > 0)
                    {
                        instancia = TipoClase[0].CreateInstance(libreria + "." + nombreInstancia);
                    }
                    // Unlike the single-method overload, nothing is cached when creation fails, so
                    // the assembly search is repeated on the next call.
                    if (instancia != null)
                        InstanciaLibrerias.Add(libreria + "." + nombreInstancia, instancia);
                }

                //// Ejecuta las validaciones internas
                Type tipoLibreria = instancia.GetType();

                Type[] parametrosMetodo2 = new Type[] { typeof(DataTable), typeof(Dictionary<string, string>), typeof(bool).MakeByRefType() };
                // Methods run in the dictionary's enumeration order and stop at the first one that
                // leaves respuestaLocal false, so a cell rejected by one check, for example the
                // null check, is not also reported by the checks after it.
                foreach (string key in metodosEjecucion.Keys)
                {
                    MethodInfo methodInfo2 = tipoLibreria.GetMethod(key, parametrosMetodo2);
                    // CargarParametrosAdicionales adds to and returns the caller's
                    // dictionaryParametro itself, so each added pair stays in it for the following
                    // methods and after this call returns.
                    Dictionary<string, string> parametros = CargarParametrosAdicionales(metodosEjecucion[key], dictionaryParametro);
                    object[] parameters2 = new object[] { dataTableErrores, parametros, respuestaLocal };
                    methodInfo2.Invoke(instancia, parameters2);
                    // The ref result is read back from the array slot, as in the single-method
                    // overload.
                    respuestaLocal = ((bool)parameters2[2]);
                    if (!respuestaLocal)
                    {
                        break;
                    }
                }

                return dataTableErrores;
            }
            catch (Exception exGeneral)
            {
                throw new Exception(exGeneral.Message);
            }
            finally
            {
                instancia = null;
                LibreriasColeccion = null;
            }


        }
        /// <summary>
        /// Obtiene la lista de objetos ReglaEspecificas de clase Dictionary[string,List[ReglaEspecifica]] 
        /// de los elementos que coincidan con un nombre de grilla determinado(caso de uso)
        /// </summary>
        /// <param name="nombreGrilla"></param>
        /// <param name="dictionaryReglasEspecificas"></param>
        /// <returns>List[ReglaEspecifica]</returns>
        public List<ReglaEspecifica> ObtenerReglasEspecificas(string nombreGrilla, Dictionary<string, List<ReglaEspecifica>> dictionaryReglasEspecificas)
        {
            List<ReglaEspecifica> reglaEspecificas = new List<ReglaEspecifica>();

            // Linear scan comparing each key to the grid name with ==; the stored list itself is
            // returned, not a copy, so a caller changing it also changes the dictionary's entry.
            foreach (KeyValuePair<string, List<ReglaEspecifica>> pairDiccionario in dictionaryReglasEspecificas)
            {
                if (pairDiccionario.Key == nombreGrilla)
                {
                    reglaEspecificas = pairDiccionario.Value;
                    break;
                }

            }

            return reglaEspecificas;
        }
        /// <summary>
        /// Ejecuta reglas de validacion mediante el diccionario de datos dado
        /// </summary>
        /// <param name="tablaReglasGenerales"></param>
        /// <param name="dictionaryParametro"></param>
        /// <param name="respuestaLocal"></param>
        /// <param name="dataTableErrores"></param>
        /// <returns></returns>
        public DataTable EjecutarReglasValidacionCelda(Tabla tablaReglasGenerales, Dictionary<string, string> dictionaryParametro, ref bool respuestaLocal, DataTable dataTableErrores)
        {
            // Obtenemos las validaciones generales para ser ejecutadas

            Dictionary<string, string> metodosEjecucion = new Dictionary<string, string>();
            /////GENERAL

            List<Columna> columnasTabla = tablaReglasGenerales.Columnas;
            List<string> keysParameters = new List<string>(dictionaryParametro.Keys);
            try
            {
                // The column is chosen by matching Columna.Titulo against the key of the second
                // entry of dictionaryParametro (ElementAt(1)). The dictionary must therefore hold
                // at least two entries, with the cell's column title as the second key in
                // enumeration order. First throws if no title matches, and that error is rethrown
                // below.
                var columns = tablaReglasGenerales.Columnas.First(c => c.Titulo == (dictionaryParametro.ElementAt(1)).Key);
                // A non-nullable column always gets CriterioPermitirNulos plus its type checks,
                // even when the value is empty, so the null check is what judges an empty cell.
                if (!columns.PermitirNull)
                {
                    metodosEjecucion.Add("CriterioPermitirNulos", string.Empty);
                    foreach (KeyValuePair<string, string> item in ValidacionesGenerales(columns))
                    {
                        metodosEjecucion.Add(item.Key, item.Value);
                    }
                }
                // A nullable column is checked only when the second entry's value is non-empty; an
                // empty nullable cell yields no methods and is accepted.
                if (columns.PermitirNull)
                {
                    if (!string.IsNullOrEmpty((dictionaryParametro.ElementAt(1)).Value))
                    {
                        foreach (var item in ValidacionesGenerales(columns))
                        {
                            metodosEjecucion.Add(item.Key, item.Value);
                        }
                    }
                }


                // With no methods to run, the cell counts as valid, e.g. an empty cell in a
                // nullable CADENA_VARCHAR column.
                if (metodosEjecucion.Count > 0)
                {
                    dataTableErrores = EjecutarValidacionGeneral(metodosEjecucion, dictionaryParametro, ref respuestaLocal, dataTableErrores);
                }
                else
                {
                    respuestaLocal = true;
                }



            }
            catch (Exception ex)
            {
                // Rethrown with only the message, as EjecutarValidacionGeneral does.
                throw new Exception(ex.Message);

            }

            return dataTableErrores;
        }
        /// <summary>
        /// Ejecuta reglas de validacion mediante el diccionario de datos dado
        /// </summary>
        /// <param name="tablaReglasGenerales"></param>
        /// <param name="dictionaryParametro"></param>
        /// <param name="respuestaLocal"></param>
        /// <param name="dataTableErrores"></param>
        /// <returns></returns>
        public DataTable EjecutarReglasValidacionCeldaLCV(Tabla tablaReglasGenerales, Dictionary<string, string> dictionaryParametro, ref bool respuestaLocal, DataTable dataTableErrores)
        {
            // Obtenemos las validaciones generales para ser ejecutadas

            Dictionary<string, string> metodosEjecucion = new Dictionary<string, string>();
            /////GENERAL

            List<Columna> columnasTabla = tablaReglasGenerales.Columnas;
            List<string> keysParameters = new List<string>(dictionaryParametro.Keys);
            try
            {
                // The column is resolved as in EjecutarReglasValidacionCelda, by Titulo against
                // the second parameter key.
                var columns = tablaReglasGenerales.Columnas.First(c => c.Titulo == dictionaryParametro.ElementAt(1).Key);
                if (!columns.PermitirNull)
                {
                    // This check is the only difference from EjecutarReglasValidacionCelda: a
                    // non-nullable column whose Nombre is RAZONSOCIAL gets no
                    // CriterioPermitirNulos, yet its type and ReglaValidacion checks still run
                    // even when the value is empty.
                    if (columns.Nombre != "RAZONSOCIAL")
                    {
                        metodosEjecucion.Add("CriterioPermitirNulos", string.Empty);
                    }
                    foreach (KeyValuePair<string, string> item in ValidacionesGenerales(columns))
                    {

                        metodosEjecucion.Add(item.Key, item.Value);
                    }


                }
                if (columns.PermitirNull)
                {
                    if (!string.IsNullOrEmpty(dictionaryParametro.ElementAt(1).Value))
                    {
                        foreach (var item in ValidacionesGenerales(columns))
                        {
                            metodosEjecucion.Add(item.Key, item.Value);
                        }
                    }
                }

                // With no methods to run, the cell counts as valid.
                if (metodosEjecucion.Count > 0)
                {
                    dataTableErrores = EjecutarValidacionGeneral(metodosEjecucion, dictionaryParametro, ref respuestaLocal, dataTableErrores);
                }
                else
                {
                    respuestaLocal = true;
                }



            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);

            }

            return dataTableErrores;
        }
        /// <summary>
        /// Ejecuta validación de columnas llaves para filas repetidas
        /// </summary>
        /// <param name="nombreGrilla"></param>
        /// <param name="view"></param>
        /// <param name="dataTableErrores"></param>
        /// <param name="dictionaryColumnasLlaves"></param>
        /// <returns></returns>
        public DataTable EjecutarValidacionFilasRepetidas(string nombreGrilla, GridView view, DataTable dataTableErrores, Dictionary<string, List<string>> dictionaryColumnasLlaves)
        {
            // A new CriteriosValidacion is created on each call; it is a direct instance and not
            // one of the cached reflection objects.
            CriteriosValidacion criterioValidacionInstance = new CriteriosValidacion();
            // If the grid has no key columns configured, an empty list is passed on.
            List<string> listaStrings = this.ObtenerColumnasLlaves(nombreGrilla, dictionaryColumnasLlaves);

            // Duplicate detection over the whole view is delegated, given the GridView and the key
            // column names.
            dataTableErrores = criterioValidacionInstance.CriterioValidacionFilasRepetidas(view, dataTableErrores, listaStrings);

            return dataTableErrores;
        }
        /// <summary>
        /// Obtiene la lista de objetos Columnas llaves de clase Dictionary[string,List[string]] 
        /// de los elementos que coincidan con un nombre de grilla determinado(caso de uso)
        /// </summary>
        /// <param name="nombreGrilla"></param>
        /// <param name="dictionaryColumnasLlaves"></param>
        /// <returns>List[string]</returns>
        public List<string> ObtenerColumnasLlaves(string nombreGrilla, Dictionary<string, List<string>> dictionaryColumnasLlaves)
        {
            // Fallback is an empty list when the grid has no entry; otherwise the stored list
            // itself is returned, not a copy.
            List<string> columnasLlaves = new List<string>();

            foreach (KeyValuePair<string, List<string>> pairDiccionario in dictionaryColumnasLlaves)
            {
                if (pairDiccionario.Key == nombreGrilla)
                {
                    columnasLlaves = pairDiccionario.Value;
                    break;
                }

            }

            return columnasLlaves;
        }
        /// <summary>
        /// Obtiene el objeto Tabla de clase Dictionary[string,Tabla] 
        /// que coincida con un nombre de grilla determinado(caso de uso)
        /// </summary>
        /// <param name="nombreGrilla"></param>
        /// <param name="diccionarioReglasGenerales"></param>
        /// <returns>Tabla</returns>
        public Tabla ObtenerTabla(string nombreGrilla, Dictionary<string, Tabla> diccionarioReglasGenerales)
        {
            // A new default Tabla is returned when the grid has no entry, so callers receive a
            // non-null object whose Columnas depend on Tabla's constructor.
            Tabla tabla = new Tabla();

            foreach (KeyValuePair<string, Tabla> pairDiccionario in diccionarioReglasGenerales)
            {
                if (nombreGrilla == pairDiccionario.Key)
                {
                    tabla = pairDiccionario.Value;
                    break;
                }

            }

            return tabla;
        }
        /// <summary>
        /// Verifica en una instancia de tablaReglasGenerales si la columna indicada por parámetro tiene en su regla de validación "CriterioValidacionFechaEmisionFactura"
        /// </summary>
        /// <param name="tablaReglasGenerales"></param>
        /// <param name="nombreColumna"></param>
        /// <returns></returns>
        public bool VerificarColumnaValidacionFecha(Tabla tablaReglasGenerales, string nombreColumna)
        {
            List<Columna> columnasTabla = tablaReglasGenerales.Columnas;
            bool respuesta = false;
            // Columns are matched by Nombre, not Titulo; the loop stops at the first column with
            // that name whether or not its rule matches, so only that column decides the result.
            foreach (Columna cl in columnasTabla)
            {
                if (cl.Nombre == nombreColumna)
                {
                    // Exact, case-sensitive comparison of the whole rule name.
                    if (cl.ReglaValidacion == "CriterioValidacionFechaEmisionFactura")
                    {
                        respuesta = true;
                    }

                    break;
                }
            }
            return respuesta;
        }

        #endregion

        #region METODOS PRIVADOS

        /// <summary>
        /// Obtiene los metodos de validacion general que corresponden a la columna dada
        /// </summary>
        /// <param name="columnaTabla">Columna cuyas reglas se evaluan</param>
        private Dictionary<string, string> ValidacionesGenerales(Columna columnaTabla)
        {
            // Builds the map consumed by EjecutarValidacionGeneral: each key is a method name, and
            // each value is empty or a Clave|Valor pair for CargarParametrosAdicionales.
            Dictionary<string, string> metodosEjecucion = new Dictionary<string, string>();
            // ENTERO and DECIMALES both map to CriterioNumerosEnteros; the other data types add
            // nothing in this switch.
            switch (columnaTabla.TipoDato)
            {
                case TipoDato.ENTERO:
                    metodosEjecucion.Add("CriterioNumerosEnteros", "");
                    break;
                case TipoDato.ENTEROS_NEGATIVOS:
                    break;
                case TipoDato.DECIMALES:
                    metodosEjecucion.Add("CriterioNumerosEnteros", "");
                    break;
                case TipoDato.CADENA_CHAR:
                    break;

                case TipoDato.CADENA_VARCHAR:
                    break;
                case TipoDato.BIT:
                    break;
                case TipoDato.BIT_NULL:
                    break;
                default:
                    break;
            }

            // e.g. a CADENA_VARCHAR column with MaximaLongitud 50 yields CriterioMaximaLongitud
            // with value MaximaLongitud|50, later split into the parameter MaximaLongitud = 50.
            if (columnaTabla.TipoDato == TipoDato.CADENA_VARCHAR)
            {
                metodosEjecucion.Add("CriterioMaximaLongitud", string.Format("MaximaLongitud|{0}", columnaTabla.MaximaLongitud.ToString()));
            }
            // Numeric columns get the numeric length check with the same kind of pair; an ENTERO
            // column with MaximaLongitud 9 yields CriterioNumerosEnteros with an empty value and
            // CriterioMaximaLongitudNumerico with MaximaLongitud|9.
            if (columnaTabla.TipoDato == TipoDato.ENTERO || columnaTabla.TipoDato == TipoDato.DECIMALES)
            {
                metodosEjecucion.Add("CriterioMaximaLongitudNumerico", string.Format("MaximaLongitud|{0}", columnaTabla.MaximaLongitud.ToString()));
            }
            // The column's own rule is added last with no extra parameter, and is skipped when it
            // names a method already in the map, so Add cannot throw on a duplicate key.
            if (columnaTabla.ReglaValidacion != string.Empty)
            {
                string value = string.Empty;
                if (!metodosEjecucion.TryGetValue(columnaTabla.ReglaValidacion, out value))
                {
                    metodosEjecucion.Add(columnaTabla.ReglaValidacion.ToString(), string.Empty);
                }

            }
            return metodosEjecucion;
        }
        private DataTable ValidacionesGenerales(Columna columnaTabla, Dictionary<string, string> dictionaryParametro, ref bool respuestaLocal, DataTable dataTableErrores)
        {
            // Sequential form of the same checks, with one EjecutarValidacionGeneral call per
            // method; each step runs only while respuestaLocal is still true, so the first failing
            // check stops the rest, and nothing runs if respuestaLocal arrives false.
            if (respuestaLocal)
            {
                switch (columnaTabla.TipoDato)
                {
                    case TipoDato.ENTERO:
                        dataTableErrores = EjecutarValidacionGeneral("CriterioNumerosEnteros", dictionaryParametro, ref respuestaLocal, dataTableErrores);
                        break;
                    case TipoDato.ENTEROS_NEGATIVOS:
                        break;
                    case TipoDato.DECIMALES:
                        dataTableErrores = EjecutarValidacionGeneral("CriterioNumerosEnteros", dictionaryParametro, ref respuestaLocal, dataTableErrores);
                        break;
                    case TipoDato.CADENA_CHAR:
                        break;

                    case TipoDato.CADENA_VARCHAR:
                        // CADENA_VARCHAR has no type check, so it passes straight to the length
                        // step.
                        respuestaLocal = true;
                        break;
                    case TipoDato.BIT:
                        break;
                    case TipoDato.BIT_NULL:
                        break;
                    default:
                        break;
                }

                if (respuestaLocal)
                {
                    if (columnaTabla.TipoDato == TipoDato.CADENA_VARCHAR)
                    {
                        // MaximaLongitud is added directly to the caller's dictionary, and
                        // Dictionary.Add throws if that key is already present, so the dictionary
                        // must not hold it yet.
                        dictionaryParametro.Add("MaximaLongitud", columnaTabla.MaximaLongitud.ToString());
                        dataTableErrores = EjecutarValidacionGeneral("CriterioMaximaLongitud", dictionaryParametro, ref respuestaLocal, dataTableErrores);
                    }
                    if (columnaTabla.TipoDato == TipoDato.ENTERO || columnaTabla.TipoDato == TipoDato.DECIMALES)
                    {
                        dictionaryParametro.Add("MaximaLongitud", columnaTabla.MaximaLongitud.ToString());
                        dataTableErrores = EjecutarValidacionGeneral("CriterioMaximaLongitudNumerico", dictionaryParametro, ref respuestaLocal, dataTableErrores);
                    }

                    if (respuestaLocal)
                    {
                        // When the column has no ReglaValidacion, the cell is accepted after the
                        // earlier checks.
                        if (columnaTabla.ReglaValidacion != string.Empty)
                        {
                            dataTableErrores = EjecutarValidacionGeneral(columnaTabla.ReglaValidacion.ToString(), dictionaryParametro, ref respuestaLocal, dataTableErrores);
                        }
                        else
                        {
                            respuestaLocal = true;
                        }
                    }
                }
            }

            return dataTableErrores;

        }
        /// <summary>
        /// Agrega al diccionario de parametros el par clave|valor indicado en elementos.
        /// </summary>
        private Dictionary<string, string> CargarParametrosAdicionales(string elementos, Dictionary<string, string> parametros)
        {
            // Null or empty elementos adds nothing and returns the dictionary unchanged.
            if (!string.IsNullOrEmpty(elementos))
            {
                // Cargamos los parametros adicionales para las validaciones externas
                string[] elemntosDesgloce = elementos.Split('|');
                // elementos must have the form Clave|Valor: "MaximaLongitud|50" adds
                // MaximaLongitud = 50. A string without '|' has no second element and throws
                // IndexOutOfRangeException, any text after a second '|' is ignored, and a key
                // already present makes Add throw.
                parametros.Add(elemntosDesgloce[0].ToString(), elemntosDesgloce[1].ToString());
            }
            // The same dictionary instance passed in is returned, now carrying the added pair.
            return parametros;

        }
        #endregion
    }
}
