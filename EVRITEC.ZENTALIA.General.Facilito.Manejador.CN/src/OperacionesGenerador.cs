/*
 * Builds the data structures for one grid and compiles its custom rules. InicializarDatos finds
 * the grid's XML definition in a Plantillas folder beside the given path. It loads it through
 * Transformador, which reads and parses it, and files the parsed parts into three caller-owned
 * dictionaries. It then returns the empty DataTable built from the definition. IniciarTablaErrores
 * gives a separate five-column table for error rows. ConstrutirLibreriaReglaEspecifica compiles
 * the source code of the grid's specific rules, which are taken from the dictionary
 * InicializarDatos fills.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Microsoft.CSharp;
using EVRITEC.ZENTALIA.General.Facilito.Manejador.EN;
using System.Reflection;
using System;
using EVRITEC.Elsavan.Gestores.Utilitarios.CN;

namespace EVRITEC.ZENTALIA.General.Facilito.Manejador.CN
{
    public class OperacionesGenerador
    {
        /// <summary>
        /// The grid's XML name is the space-stripped item name. For example "Factura Venta" with
        /// fullPath "C:\app\x.cfg" reads "C:\app\Plantillas\FacturaVenta.xml".
        /// </summary>
        public DataTable InicializarDatos(string itemEspecificacion, ref Dictionary<string, List<ReglaEspecifica>> dictionaryReglaEspecifica, ref Dictionary<string, Tabla> dictionaryReglaGeneral, ref Dictionary<string, List<string>> dictionaryColumnasLlaves,string fullPath)
        {
            var transformador = new Transformador();
            var table = new Tabla();
            // The stripped form is used both for the file name and as the key in
            // dictionaryReglaEspecifica, so callers must look rules up without spaces.
            itemEspecificacion = itemEspecificacion.Replace(" ", string.Empty);
            var localPath = Path.GetDirectoryName(fullPath);
            var direccionItemEspecificacion = Path.Combine(localPath, "Plantillas");
            var fullPathDocumentoXmlItemEspecificacion = Path.Combine(direccionItemEspecificacion, itemEspecificacion + ".xml");

            var documento = transformador.Cargar(fullPathDocumentoXmlItemEspecificacion);
            table = transformador.Parser(documento);
            // Dictionary.Add throws ArgumentException on a repeated key, so a second call that
            // yields the same grid Nombre or item name fails here. The two Nombre-keyed
            // dictionaries use the name inside the XML, not the item name.
            dictionaryReglaGeneral.Add(table.Nombre, table);
            dictionaryReglaEspecifica.Add(itemEspecificacion, table.ReglasEspecificas);
            dictionaryColumnasLlaves.Add(table.Nombre, table.ColumnaLlave);
            var grid = transformador.Transformar(table);
            return grid;
        }
        /// <summary>
        /// Each name in the collection initializer goes to Columns.Add(string), which creates a
        /// column of type string, so all five error columns hold text.
        /// </summary>
        public DataTable IniciarTablaErrores(string tablaName)
        {
            var tabla = new DataTable
            {
                TableName = tablaName,
                Columns = { "Nro", "Descripción", "Fila", "Columna", "Tipo" }
            };
            return tabla;
        }
        /// <summary>
        /// Asks CompiladorReglas for the grid's rules and compiles the source of each rule that has
        /// code. Every rule of the same grid gets the same OutputAssembly path, ReglaEspecifica
        /// plus nombreGrilla plus ".dll".
        /// </summary>
        public void ConstrutirLibreriaReglaEspecifica(string nombreGrilla, Dictionary<string, List<ReglaEspecifica>> diccionarioEspecificacion)
        {
            #region Ensamblar Codigo Fuente Reglas Especificas

            var compiladorReglas = new CompiladorReglas();
            var listaReglasEspecificas = compiladorReglas.ObtenerReglasEspecificas(nombreGrilla,diccionarioEspecificacion);
            if (listaReglasEspecificas.Count > 0)
            {
                foreach (var item in listaReglasEspecificas)
                {
                    try
                    {
                        // The output path and the reference to the CN library both use the folder
                        // of the assembly containing CompiladorReglas.
                        var rutaEnsable = Assembly.GetAssembly(typeof(CompiladorReglas)).Location;
                        var rutaLocalAmbiente = Path.GetDirectoryName(rutaEnsable);
                                               
                        // A rule has code only when its XML had a Codigo element, which
                        // Transformador.Parser decompresses into CodigoEjecucion. Rules without
                        // code are skipped.
                        if (item.CodigoEjecucion != null)
                        {
                            var codeProvider = new CSharpCodeProvider();
                            //Defino los parámetros de compilación
                            var compilerParams = new CompilerParameters();
                            compilerParams.GenerateInMemory = true;
                            compilerParams.GenerateExecutable = false;
                            compilerParams.OutputAssembly = rutaLocalAmbiente + "\\ReglaEspecifica" + nombreGrilla + ".dll";
                            //Añado los assemblies al proyecto.
                            compilerParams.ReferencedAssemblies.Add("System.dll");
                            compilerParams.ReferencedAssemblies.Add("System.Data.dll");
                            compilerParams.ReferencedAssemblies.Add("System.Xml.dll");
                            // This reference lets the rule source use the types defined in this
                            // library.
                            compilerParams.ReferencedAssemblies.Add(rutaLocalAmbiente + "\\EVRITEC.ZENTALIA.General.Facilito.Manejador.CN.dll");
                            //Realizo la compilación
                            var results = codeProvider.CompileAssemblyFromSource(compilerParams, item.CodigoEjecucion);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }

            #endregion
        }
    }
}
