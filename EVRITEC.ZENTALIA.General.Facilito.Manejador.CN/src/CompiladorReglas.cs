/*
 * Runs validation rules for grid data by loading rule classes through reflection and invoking
 * their methods by name, with results written into an error DataTable that is passed in and
 * returned. Row-level rules come from a per-grid assembly file in this assembly's directory, whose
 * CriterioValidacion instance is created once and cached. Cell-level checks build an ordered map
 * of criterion names from a column's type, length and configured rule. Each criterion is then
 * called on an instance found among already loaded assemblies, using the public Libreria and
 * Instancia fields. Both paths share one instance cache keyed by library and class name, and
 * lookup helpers pick the rules, key columns or table for a grid name out of dictionaries supplied
 * by the caller.
 */
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
using EVRITEC.Elsavan.Gestores.Utilitarios.CN;
using EVRITEC.ZENTALIA.General.Facilito.Manejador.EN;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.CN
{
    /// <summary>
    /// Caches are per object, so reusing one CompiladorReglas keeps each rule class loaded and
    /// created only once per key.
    /// </summary>
    public class CompiladorReglas
    {        

        #region Variables privadas

        /// <summary>
        /// Rule instances keyed either "ReglaEspecifica&lt;grid&gt;.CriterioValidacion" for row
        /// rules or Libreria + "." + Instancia for general criteria; entries are added once and
        /// never removed here.
        /// </summary>
        Dictionary<string, object> InstanciaLibrerias = new Dictionary<string, object>();
        /// <summary>
        /// Types of the row-rule instances, keyed by the same key plus ".Type"; only the row-rule
        /// methods use it, and they fill both dictionaries together, so a hit in one implies an
        /// entry in the other.
        /// </summary>
        Dictionary<string, Type> TiposLibrerias = new Dictionary<string, Type>();

        /// <summary>
        /// Instancia and Libreria must be set before any cell validation; together they form the
        /// full type name Libreria.Instancia, and Libreria is also the substring searched for in
        /// loaded assembly names.
        /// </summary>
        public string Instancia;
        public string Libreria;


        /// <summary>
        /// Runs every configured row rule for the grid against the DataRow behind the DataRowView,
        /// otherwise behaving like the DataRow overload below. Rule methods write into
        /// dataTableErrores, which is returned as the same object.
        /// </summary>
        public DataTable EjecutarReglasValidacionFila(string nombreGrilla, DataRowView fila, Dictionary<string, string> dictionaryParametro, DataTable dataTableErrores, Dictionary<string, List<ReglaEspecifica>> diccionarioEspecificacion)
        {
            // An unknown grid yields an empty list, so no rule runs, but the rule assembly is
            // still loaded below.
            List<ReglaEspecifica> listEspecificacion = ObtenerReglasEspecificas(nombreGrilla, diccionarioEspecificacion);

            #region CriterioValidacion

            string nombreClase = "CriterioValidacion";
            string llaveLibreria = "ReglaEspecifica" + nombreGrilla + "." + nombreClase;
            object objeto = null;
            Type type = null;

            //Se carga Library
            if (InstanciaLibrerias.Keys.Contains(llaveLibreria))
            {
                objeto = InstanciaLibrerias[llaveLibreria];
                type = TiposLibrerias[llaveLibreria + ".Type"];
            }
            else
            {
                // Loading sits outside the try block, so a missing rule assembly or
                // CriterioValidacion type reaches the caller. For grid "Ventas" the file is
                // ReglaEspecificaVentas.dll beside this assembly.
                string ubicacion = Assembly.GetAssembly(typeof(CompiladorReglas)).Location;
                string directorio = Path.GetDirectoryName(ubicacion);
                string rutaLibreria = Path.Combine(directorio, "ReglaEspecifica" + nombreGrilla + ".dll");
                Assembly ensamblado = Assembly.LoadFrom(rutaLibreria);
                // The first instance, created through an ObjectHandle from assembly and type name,
                // only supplies the Type; a second instance made from that Type is the one cached
                // and invoked.
                var objectHand = Activator.CreateInstance(ensamblado.FullName, nombreClase);
                object unWrappedObject = objectHand.Unwrap();
                type = unWrappedObject.GetType();
                objeto = Activator.CreateInstance(type);
                InstanciaLibrerias.Add(llaveLibreria, objeto);
                TiposLibrerias.Add(llaveLibreria + ".Type", type);
            }

            // Rule methods must be public with exactly the parameters (DataRow, DataTable,
            // Dictionary<string,string>) for GetMethod to find them with this array.
            Type[] types = new Type[3];
            types[0] = typeof(DataRow);
            types[1] = typeof(DataTable);
            types[2] = typeof(Dictionary<string, string>);

            foreach (ReglaEspecifica reglaEspecifica in listEspecificacion)
            {

                // Any exception inside a rule, including a name with no matching method so that
                // GetMethod returns null, skips that rule's remaining names and moves on to the
                // next rule; only entries written to dataTableErrores show what happened.
                try
                {
                    // Rules whose CodigoEjecucion is null are skipped entirely; otherwise each
                    // name in NombreMetodo is called in list order.
                    if (reglaEspecifica.CodigoEjecucion != null)
                    {

                        foreach (var nombreMetodo in reglaEspecifica.NombreMetodo)
                        {
                            MethodInfo oMethodInfo = type.GetMethod(nombreMetodo, types);
                            oMethodInfo.Invoke(objeto, new object[] { fila.Row, dataTableErrores, dictionaryParametro });
                        }
                    }

                }
                catch (Exception)
                { }

            }


            #endregion



            return dataTableErrores;
        }
        /// <summary>
        /// Same flow as the DataRowView overload, for callers that already hold the DataRow.
        /// </summary>
        public DataTable EjecutarReglasValidacionFila(string nombreGrilla, DataRow fila, Dictionary<string, string> dictionaryParametro, DataTable dataTableErrores, Dictionary<string, List<ReglaEspecifica>> diccionarioEspecificacion)
        {
            List<ReglaEspecifica> listEspecificacion = ObtenerReglasEspecificas(nombreGrilla, diccionarioEspecificacion);

            #region CriterioValidacion

            string nombreClase = "CriterioValidacion";
            string llaveLibreria = "ReglaEspecifica" + nombreGrilla + "." + nombreClase;
            object objeto = null;
            Type type = null;

            //Se carga Library
            if (InstanciaLibrerias.Keys.Contains(llaveLibreria))
            {
                objeto = InstanciaLibrerias[llaveLibreria];
                type = TiposLibrerias[llaveLibreria + ".Type"];
            }
            else
            {
                string ubicacion = Assembly.GetAssembly(typeof(CompiladorReglas)).Location;
                string directorio = Path.GetDirectoryName(ubicacion);
                string rutaLibreria = Path.Combine(directorio, "ReglaEspecifica" + nombreGrilla + ".dll");
                Assembly ensamblado = Assembly.LoadFrom(rutaLibreria);
                var objectHand = Activator.CreateInstance(ensamblado.FullName, nombreClase);
                object unWrappedObject = objectHand.Unwrap();
                type = unWrappedObject.GetType();
                objeto = Activator.CreateInstance(type);
                InstanciaLibrerias.Add(llaveLibreria, objeto);
                TiposLibrerias.Add(llaveLibreria + ".Type", type);
            }

            Type[] types = new Type[3];
            types[0] = typeof(DataRow);
            types[1] = typeof(DataTable);
            types[2] = typeof(Dictionary<string, string>);

            foreach (ReglaEspecifica reglaEspecifica in listEspecificacion)
            {
                try
                {
                    if (reglaEspecifica.CodigoEjecucion != null)
                    {

                        foreach (var nombreMetodo in reglaEspecifica.NombreMetodo)
                        {
                            MethodInfo oMethodInfo = type.GetMethod(nombreMetodo, types);
                            oMethodInfo.Invoke(objeto, new object[] { fila, dataTableErrores, dictionaryParametro });
                        }

                    }
                }
                catch (Exception)
                { }

            }


            #endregion



            return dataTableErrores;
        }

        /// <summary>
        /// Calls one criterion method by name on the Libreria.Instancia object; the method must
        /// take (DataTable, Dictionary&lt;string,string&gt;, ref bool).
        /// </summary>
        private DataTable EjecutarValidacionGeneral(string metodoEjecucion, Dictionary<String, String> dictionaryParametro, ref bool respuestaLocal, DataTable dataTableErrores)
        {
            String nombrelibreria = String.Empty;
            object objeto = null;
            Assembly[] asm = null;
            try
            {
                var libreria = this.Libreria;
                var instancia = this.Instancia;
                //Se carga Library
                #region
                if ((from o in InstanciaLibrerias.Keys
                     where o.Equals(libreria + "." + instancia)
                     select o).Contains(libreria + "." + instancia))
                {
                    objeto = InstanciaLibrerias[libreria + "." + instancia];
                }
                else
                {
                    asm = AppDomain.CurrentDomain.GetAssemblies();
                    // The first loaded assembly whose name contains Libreria is used, and the type
                    // name is Libreria + "." + Instancia. If none matches, objeto stays null and
                    // nothing is cached, so a later call looks again.
                    var listOfAssemblies = asm.Where(a => a.GetName().ToString().Contains(libreria)).ToList();
                    if ((listOfAssemblies.Count > 0))
                    {
                        objeto = listOfAssemblies[0].CreateInstance(libreria + "." + instancia);
                    }
                    if (objeto != null)
                        InstanciaLibrerias.Add(libreria + "." + instancia, objeto);
                }

                #endregion


                // If no loaded assembly matched or the type was not found, objeto is null here,
                // and the resulting exception is rethrown below as a plain Exception.
                Type type = objeto.GetType();

                Type[] types = new Type[3];
                types[0] = typeof(DataTable);
                types[1] = typeof(Dictionary<string, string>);
                // The third parameter is bool by reference, matching a ref or out bool parameter
                // on the criterion.
                types[2] = typeof(Boolean).MakeByRefType();

                MethodInfo oMethodInfo = type.GetMethod(metodoEjecucion, types);
                object[] parametros = new object[] { dataTableErrores, dictionaryParametro, respuestaLocal };
                oMethodInfo.Invoke(objeto, parametros);
                // Reflection writes the by-ref result back into the argument array, not into
                // respuestaLocal, so it is copied out after the call; the value passed in is the
                // caller's current respuestaLocal.
                respuestaLocal = (Boolean)parametros[2];
                return dataTableErrores;
            }
            catch (Exception E)
            {
                // Callers receive a new Exception holding only the message; for a failure inside
                // the criterion, that is the reflection wrapper's message rather than the
                // criterion's own.
                throw new Exception(E.Message);
            }
            finally
            {
                // Clearing these locals drops nothing from the cache; the instance stays in
                // InstanciaLibrerias.
                objeto = null;
                asm = null;
            }

        }

        /// <summary>
        /// Runs a sequence of criteria on one Libreria.Instancia object. Keys are method names and
        /// values are optional "Key|Value" extras merged into dictionaryParametro before each call.
        /// It stops at the first criterion that sets respuestaLocal to false.
        /// </summary>
        private DataTable EjecutarValidacionGeneral(Dictionary<String, String> metodosEjecucion, Dictionary<String, String> dictionaryParametro, ref bool respuestaLocal, DataTable dataTableErrores)
        {
            String nombrelibreria = String.Empty;
            object objeto = null;
            Assembly[] asm = null;
            try
            {
                var libreria = this.Libreria;
                var instancia = this.Instancia;
                //Se carga Library
                #region
                if ((from o in InstanciaLibrerias.Keys
                     where o.Equals(libreria + "." + instancia)
                     select o).Contains(libreria + "." + instancia))
                {
                    objeto = InstanciaLibrerias[libreria + "." + instancia];
                }
                else
                {
                    asm = AppDomain.CurrentDomain.GetAssemblies();
                    var listOfAssemblies = asm.Where(a => a.GetName().ToString().Contains(libreria)).ToList();
                    if ((listOfAssemblies.Count > 0))
                    {
                        objeto = listOfAssemblies[0].CreateInstance(libreria + "." + instancia);
                    }
                    if (objeto != null)
                        InstanciaLibrerias.Add(libreria + "." + instancia, objeto);
                }

                #endregion


                Type type = objeto.GetType();

                Type[] types = new Type[3];
                types[0] = typeof(DataTable);
                types[1] = typeof(Dictionary<string, string>);
                types[2] = typeof(Boolean).MakeByRefType();

                // Criteria run in the dictionary's enumeration order, and each receives
                // respuestaLocal as the previous one left it.
                foreach (KeyValuePair<string, string> metodo in metodosEjecucion)
                {

                    MethodInfo oMethodInfo = type.GetMethod(metodo.Key, types);
                    // Extras are added to the caller's dictionary itself and stay there, so
                    // "MaximaLongitud|50" leaves MaximaLongitud = "50" in dictionaryParametro; a
                    // later call with the same dictionary and extra throws on the duplicate key.
                    object[] parametros = new object[] { dataTableErrores, CargarParametrosAdicionales(metodo.Value, dictionaryParametro), respuestaLocal };
                    oMethodInfo.Invoke(objeto, parametros);
                    respuestaLocal = (Boolean)parametros[2];
                    // Example: if the first of three criteria sets false, the other two are never
                    // invoked and false reaches the caller through the ref.
                    if (!respuestaLocal)
                        break;
                }

                return dataTableErrores;
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }
            finally
            {
                objeto = null;
                asm = null;
            }

        }


        /// <summary>
        /// Searches linearly by exact, case-sensitive key and returns the stored list itself, so
        /// changes to it show in the caller's dictionary; an absent grid gives a new empty list.
        /// </summary>
        public List<ReglaEspecifica> ObtenerReglasEspecificas(string nombreGrilla, Dictionary<string, List<ReglaEspecifica>> dictionaryReglasEspecificas)
        {

            List<ReglaEspecifica> listReglasEspecificas = new List<ReglaEspecifica>();

            foreach (var v in dictionaryReglasEspecificas)
            {

                if (v.Key == nombreGrilla)
                {
                    listReglasEspecificas = v.Value;
                    break;
                }

            }

            return listReglasEspecificas;
        }



        /// <summary>
        /// Validates one cell. The column is the one whose Titulo equals the key of the second
        /// entry in dictionaryParametro, and that entry's value is what the null check below
        /// inspects.
        /// </summary>
        public DataTable EjecutarReglasValidacionCelda(Tabla tablaReglasGenerales, Dictionary<string, string> dictionaryParametro, ref bool respuestaLocal, DataTable dataTableErrores)
        {
            Dictionary<String, String> elementos = new Dictionary<string, string>();
            List<Columna> columnasTabla = tablaReglasGenerales.Columnas;
            List<string> columnasParametros = new List<string>(dictionaryParametro.Keys);
            try
            {
                // ElementAt(1) needs at least two entries, and First throws when no column has
                // that Titulo; both reach the caller through the catch as a plain Exception.
                Columna columnaTabla = (from c in tablaReglasGenerales.Columnas
                                        where c.Titulo == dictionaryParametro.ElementAt(1).Key
                                        select c).First();
                // Non-nullable columns get CriterioPermitirNulos first, followed by the type,
                // length and configured criteria, whatever the value.
                if (!columnaTabla.PermitirNull)
                {
                    elementos.Add("CriterioPermitirNulos", string.Empty);
                    foreach (KeyValuePair<string, string> kev in ValidacionesGenerales(columnaTabla))
                    {
                        elementos.Add(kev.Key, kev.Value);
                    }
                }


                // Nullable columns are checked only when the value is non-empty. Example: a
                // nullable Int32 column with an empty value adds nothing, so respuestaLocal
                // becomes true without invoking any criterion.
                if (columnaTabla.PermitirNull)
                {
                    if (!string.IsNullOrEmpty(dictionaryParametro.ElementAt(1).Value))
                        foreach (KeyValuePair<string, string> kev in ValidacionesGenerales(columnaTabla))
                        {
                            elementos.Add(kev.Key, kev.Value);
                        }

                }

                // Example: a non-nullable String column with MaximaLongitud 50 and an empty
                // ReglaValidacion yields CriterioPermitirNulos, then CriterioMaximaLongitud with
                // extra "MaximaLongitud|50".
                if (elementos.Count > 0)
                    dataTableErrores = EjecutarValidacionGeneral(elementos, dictionaryParametro, ref respuestaLocal, dataTableErrores);

                else
                    respuestaLocal = true;
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }

            return dataTableErrores;
        }

        /// <summary>
        /// Same as EjecutarReglasValidacionCelda, except that a non-nullable column whose Nombre is
        /// exactly "RAZONSOCIAL" skips CriterioPermitirNulos while still getting its type, length
        /// and configured criteria.
        /// </summary>
        public DataTable EjecutarReglasValidacionCeldaLCV(Tabla tablaReglasGenerales, Dictionary<string, string> dictionaryParametro, ref bool respuestaLocal, DataTable dataTableErrores)
        {
            Dictionary<String, String> elementos = new Dictionary<string, string>();
            List<Columna> columnasTabla = tablaReglasGenerales.Columnas;
            List<string> columnasParametros = new List<string>(dictionaryParametro.Keys);
            try
            {
                Columna columnaTabla = (from c in tablaReglasGenerales.Columnas
                                        where c.Titulo == dictionaryParametro.ElementAt(1).Key
                                        select c).First();
                if (!columnaTabla.PermitirNull)
                {
                    if (columnaTabla.Nombre != "RAZONSOCIAL")
                    {
                        elementos.Add("CriterioPermitirNulos", string.Empty);
                    }
                    foreach (KeyValuePair<string, string> kev in ValidacionesGenerales(columnaTabla))
                    {
                        elementos.Add(kev.Key, kev.Value);
                    }
                }


                if (columnaTabla.PermitirNull)
                {
                    if (!string.IsNullOrEmpty(dictionaryParametro.ElementAt(1).Value))
                        foreach (KeyValuePair<string, string> kev in ValidacionesGenerales(columnaTabla))
                        {
                            elementos.Add(kev.Key, kev.Value);
                        }

                }

                if (elementos.Count > 0)
                    dataTableErrores = EjecutarValidacionGeneral(elementos, dictionaryParametro, ref respuestaLocal, dataTableErrores);

                else
                    respuestaLocal = true;
            }
            catch (Exception E)
            {
                throw new Exception(E.Message);
            }

            return dataTableErrores;
        }

        /// <summary>
        /// Looks up the grid's key columns, giving an empty list if none are registered, and passes
        /// the view and error table to CriteriosValidacion.CriterioValidacionFilasRepetidas,
        /// returning the table it returns.
        /// </summary>
        public DataTable EjecutarValidacionFilasRepetidas(string nombreGrilla, DevExpress.XtraGrid.Views.Grid.GridView view, DataTable dataTableErrores, Dictionary<string, List<string>> dictionaryColumnasLlaves)
        {
            CriteriosValidacion criteriosValidacion = new CriteriosValidacion();

            List<string> columnasLlaves = ObtenerColumnasLlaves(nombreGrilla, dictionaryColumnasLlaves);
            dataTableErrores = criteriosValidacion.CriterioValidacionFilasRepetidas(view, dataTableErrores, columnasLlaves);

            return dataTableErrores;
        }

        /// <summary>
        /// Same lookup as ObtenerReglasEspecificas: the registered list itself, or a new empty
        /// list.
        /// </summary>
        public List<string> ObtenerColumnasLlaves(string nombreGrilla, Dictionary<string, List<string>> dictionaryColumnasLlaves)
        {

            List<string> columnasLlaves = new List<string>();

            foreach (var v in dictionaryColumnasLlaves)
            {

                if (v.Key == nombreGrilla)
                {
                    columnasLlaves = v.Value;
                    break;
                }

            }
            return columnasLlaves;
        }

        /// <summary>
        /// Returns the registered Tabla or, for an unknown grid, a newly constructed Tabla rather
        /// than null.
        /// </summary>
        public Tabla ObtenerTabla(string nombreGrilla, Dictionary<string, Tabla> diccionarioReglasGenerales)
        {
            Tabla tabla = new Tabla();

            foreach (var v in diccionarioReglasGenerales)
            {
                if (nombreGrilla == v.Key)
                {
                    tabla = v.Value;
                    break;
                }
            }
            return tabla;
        }

        /// <summary>
        /// True only when the first column whose Nombre matches has ReglaValidacion exactly
        /// "CriterioValidacionFechaEmisionFactura"; the loop stops at that first match, and a
        /// missing column gives false. It matches on Nombre, while the cell methods match on
        /// Titulo.
        /// </summary>
        public bool VerificarColumnaValidacionFecha(Tabla tablaReglasGenerales, string nombreColumna)
        {
            List<Columna> columnasTabla = tablaReglasGenerales.Columnas;
            bool respuesta = false;
            foreach (Columna columnaTabla in columnasTabla)
            {
                if (columnaTabla.Nombre == nombreColumna)
                {
                    if (columnaTabla.ReglaValidacion == "CriterioValidacionFechaEmisionFactura")
                    {
                        respuesta = true;
                    }
                    break;
                }
            }

            return respuesta;
        }
        #endregion

        #region Otros
        /// <summary>
        /// Maps a column to pairs of criterion name and extra parameter, in the order type check,
        /// maximum length, then the column's own rule. Extras use the "Key|Value" form read by
        /// CargarParametrosAdicionales. DateTime and Boolean columns contribute only their
        /// configured rule.
        /// </summary>
        private Dictionary<String, String> ValidacionesGenerales(Columna columnaTabla)
        {
            Dictionary<String, String> elementos = new Dictionary<string, string>();

            switch (columnaTabla.TipoDato)
            {
                case TipoDato.Int16:
                case TipoDato.Int32:
                    // Int16/Int32 and Int64 both map to the same CriterioNumerosEnteros criterion.
                    elementos.Add("CriterioNumerosEnteros", string.Empty);
                    break;
                case TipoDato.DateTime:
                    break;
                case TipoDato.Int64:
                    elementos.Add("CriterioNumerosEnteros", string.Empty);
                    break;
                case TipoDato.String:
                    break;
                case TipoDato.Boolean:
                    break;

                default:
                    break;
            }

            if (columnaTabla.TipoDato == TipoDato.String)
            {
                elementos.Add("CriterioMaximaLongitud", string.Format("MaximaLongitud|{0}", columnaTabla.MaximaLongitud.ToString()));
            }

            if (columnaTabla.TipoDato == TipoDato.Int16 || columnaTabla.TipoDato == TipoDato.Int32 || columnaTabla.TipoDato == TipoDato.Int64)
            {
                elementos.Add("CriterioMaximaLongitudNumerico", string.Format("MaximaLongitud|{0}", columnaTabla.MaximaLongitud.ToString()));
            }

            // The configured rule is added only if not already present, which avoids a
            // duplicate-key exception. Example: an Int32 column with MaximaLongitud 10 and rule
            // CriterioNumerosEnteros gives just CriterioNumerosEnteros and
            // CriterioMaximaLongitudNumerico with "MaximaLongitud|10".
            if (columnaTabla.ReglaValidacion != string.Empty)
            {
                string contiene = string.Empty;
                bool bContiene = elementos.TryGetValue(columnaTabla.ReglaValidacion, out contiene);
                if (!bContiene)
                    elementos.Add(columnaTabla.ReglaValidacion.ToString(), string.Empty);
            }

            return elementos;
        }

        /// <summary>
        /// This variant calls each criterion directly and checks respuestaLocal between steps. It
        /// adds "MaximaLongitud" to dictionaryParametro itself, so the dictionary must not already
        /// hold that key for String, Int16, Int32 or Int64 columns.
        /// </summary>
        private DataTable ValidacionesGenerales(Columna columnaTabla,Dictionary<string, string> dictionaryParametro, ref bool respuestaLocal, DataTable dataTableErrores)
        {
            // Nothing runs when respuestaLocal is already false on entry; each later stage also
            // runs only if the previous one left it true.
            if (respuestaLocal)
            {


                switch (columnaTabla.TipoDato)
                {
                    case TipoDato.Int16:
                    case TipoDato.Int32:
                        dataTableErrores = EjecutarValidacionGeneral("CriterioNumerosEnteros", dictionaryParametro, ref respuestaLocal, dataTableErrores);
                        break;
                    case TipoDato.DateTime:
                        break;
                    case TipoDato.Int64:
                        dataTableErrores = EjecutarValidacionGeneral("CriterioNumerosEnteros", dictionaryParametro, ref respuestaLocal, dataTableErrores);
                        break;
                    case TipoDato.String:
                        // String has no type check, so it goes straight to the length stage;
                        // DateTime and Boolean keep the incoming true.
                        respuestaLocal = true;
                        break;
                    case TipoDato.Boolean:
                        break;

                    default:
                        break;
                }

                if (respuestaLocal)
                {
                    if (columnaTabla.TipoDato == TipoDato.String)
                    {
                        dictionaryParametro.Add("MaximaLongitud", columnaTabla.MaximaLongitud.ToString());
                        dataTableErrores = EjecutarValidacionGeneral("CriterioMaximaLongitud", dictionaryParametro, ref respuestaLocal, dataTableErrores);

                    }

                    if (columnaTabla.TipoDato == TipoDato.Int16 || columnaTabla.TipoDato == TipoDato.Int32 || columnaTabla.TipoDato == TipoDato.Int64)
                    {
                        dictionaryParametro.Add("MaximaLongitud", columnaTabla.MaximaLongitud.ToString());
                        dataTableErrores = EjecutarValidacionGeneral("CriterioMaximaLongitudNumerico", dictionaryParametro, ref respuestaLocal, dataTableErrores);

                    }
                    if (respuestaLocal)
                    {
                        // An empty ReglaValidacion forces respuestaLocal to true; otherwise the
                        // configured criterion decides the final value.
                        if (columnaTabla.ReglaValidacion != string.Empty)
                        {

                            { dataTableErrores = EjecutarValidacionGeneral(columnaTabla.ReglaValidacion.ToString(), dictionaryParametro, ref respuestaLocal, dataTableErrores); }

                        }
                        else
                            respuestaLocal = true;
                    }
                }



            }

            return dataTableErrores;
        }

        /// <summary>
        /// Parses "Key|Value", adds it to parametros and returns that same dictionary;
        /// "MaximaLongitud|50" adds MaximaLongitud = "50". Null or empty input adds nothing. Text
        /// without '|' throws IndexOutOfRangeException, text after a second '|' is ignored, and an
        /// existing key throws ArgumentException.
        /// </summary>
        private Dictionary<string, string> CargarParametrosAdicionales(string elementos, Dictionary<string, string> parametros)
        {
            if (!string.IsNullOrEmpty(elementos))
            {
                string[] array = elementos.Split('|');
                parametros.Add(array[0].ToString(), array[1].ToString());
            }


            return parametros;
        }

        #endregion



    }
}
