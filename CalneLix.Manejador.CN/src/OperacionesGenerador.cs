/*
 * Loads a table specification from an XML template, records its general rules, specific rules and
 * key columns in dictionaries owned by the caller, and turns it into a DataTable. It also creates
 * the empty five-column error table and compiles the C# source attached to each specific rule of a
 * grid into an in-memory library. InicializarDatos has to run for a specification before its rules
 * can be compiled, because ConstrutirLibreriaReglaEspecifica reads them from the dictionary that
 * InicializarDatos fills.
 */
using System.IO;
using System.Reflection;
using Microsoft.CSharp;
using CalneLix.Manejador.EN;
using System.CodeDom.Compiler;
using System;
using System.Collections.Generic;
using System.Data;

namespace CalneLix.Manejador.CN
{
    public class OperacionesGenerador
    {
        /// <summary>
        /// Finds the template next to the file in fullPath and delegates loading, parsing and
        /// conversion to Transformador. It then registers the parsed Tabla in three dictionaries.
        /// These are passed by ref, but they are only mutated and never replaced.
        /// </summary>
        public DataTable InicializarDatos(
            string itemEspecificacion,
            ref Dictionary<string, List<ReglaEspecifica>> dictionaryReglaEspecifica,
            ref Dictionary<string, Tabla> dictionaryReglaGeneral,
            ref Dictionary<string, List<string>> dictionaryColumnasLlaves,
            string fullPath)
        {
            Transformador transformador = new Transformador();
            Tabla tabla = new Tabla();
            // All spaces are stripped, so the stripped name is used both as the template file name
            // and as the key for the specific rules. For example, fullPath "C:\app\x.dll" with
            // item "Libro Compras" resolves to "C:\app\Plantillas\LibroCompras.xml".
            itemEspecificacion = itemEspecificacion.Replace(" ", string.Empty);
            string dllDirectory = Path.GetDirectoryName(fullPath);
            string plantillaDirectory = Path.Combine(dllDirectory, "Plantillas");
            string fileFullPath = Path.Combine(plantillaDirectory, itemEspecificacion + ".xml");

            var xml = transformador.Cargar(fileFullPath);
            tabla = transformador.Parser(xml);

            // Se inicializan Las reglas generales y especificas.  
            dictionaryReglaGeneral.Add(tabla.Nombre, tabla);
            // Dictionary.Add throws ArgumentException on a key that is already present, so
            // initializing the same specification or table name twice fails here. The general
            // rules and key columns are keyed by tabla.Nombre, while the specific rules are keyed
            // by the stripped item name.
            dictionaryReglaEspecifica.Add(itemEspecificacion, tabla.ReglasEspecificas);
            dictionaryColumnasLlaves.Add(tabla.Nombre, tabla.ColumnaLlave);

            DataTable table = transformador.Transformar(tabla);

            return table;
        }
        /// <summary>
        /// Creates an empty error table with five columns in a fixed order. The validation criteria
        /// write error rows into this table by position 0 to 4, so that order must be kept.
        /// </summary>
        public DataTable IniciarTablaErrores(string tablaName)
        {
            DataTable table = new DataTable()
                              {
                                  TableName = tablaName,
                                  Columns = { "Nro", "Descripción", "Fila", "Columna", "Tipo" }
                              };
            return table;
        }
        /// <summary>
        /// Takes the specific rules registered for nombreGrilla and compiles the CodigoEjecucion
        /// source of each one into a class library. Rules with null source are skipped. If there
        /// are no rules, nothing is compiled.
        /// </summary>
        public void ConstrutirLibreriaReglaEspecifica(string nombreGrilla, Dictionary<string, List<ReglaEspecifica>> diccionarioEspecificacion)
        {
            CompiladorReglas compilador = new CompiladorReglas();

            List<ReglaEspecifica> listCodeReglaEspecifica = compilador.ObtenerReglasEspecificas(nombreGrilla, diccionarioEspecificacion);
            if (listCodeReglaEspecifica.Count > 0)
            {
                foreach (ReglaEspecifica codeReglaEspecifica in listCodeReglaEspecifica)
                {
                    try
                    {
                        // Se generar la ruta absoluta
                        string assemblyPath = Assembly.GetAssembly(typeof(CompiladorReglas)).Location;
                        // The directory of the assembly that holds CompiladorReglas is used for
                        // the output path and to locate the referenced CN assembly.
                        string dllDirectory = Path.GetDirectoryName(assemblyPath);

                        // Se construye la DLL  
                        if (codeReglaEspecifica.CodigoEjecucion != null)
                        {
                            CSharpCodeProvider csharpCodeProvider = new CSharpCodeProvider();

                            CompilerParameters compilerParameters = new CompilerParameters();
                            // The library is built in memory and not as an executable.
                            compilerParameters.GenerateInMemory = true;
                            compilerParameters.GenerateExecutable = false;
                            // The output name depends only on the grid name. For grid "Compras" in
                            // "C:\app" it is "C:\app\ReglaEspecificaCompras.dll".
                            compilerParameters.OutputAssembly = dllDirectory + @"\ReglaEspecifica" + nombreGrilla + ".dll";

                            // Se atan DLL que se utilizan en mis clases 
                            compilerParameters.ReferencedAssemblies.Add("system.dll");
                            compilerParameters.ReferencedAssemblies.Add("system.data.dll");
                            compilerParameters.ReferencedAssemblies.Add("system.xml.dll");
                            // This reference lets the rule source use the types of the CN
                            // assembly, which is expected in the same directory.
                            compilerParameters.ReferencedAssemblies.Add(dllDirectory + @"\CalneLix.Manejador.CN.dll");

                            // Se construye la clase y se guarda la DLL 
                            var result = csharpCodeProvider.CompileAssemblyFromSource(compilerParameters, codeReglaEspecifica.CodigoEjecucion);
                        }
                    }
                    catch (Exception exc)
                    {
                        // Any failure is rethrown as a plain Exception that keeps only the
                        // message, so the original exception type and stack trace are lost. The
                        // first failing rule also stops the remaining rules.
                        throw new Exception(exc.Message);
                    }
                }
            }
        }
    }
}
