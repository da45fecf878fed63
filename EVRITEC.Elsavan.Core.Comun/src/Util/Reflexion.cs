/*
 * Loads an assembly by its name, then creates objects of its classes by name through reflection,
 * using the parameterless constructor.
 */
using System.Reflection;



namespace EVRITEC.Elsavan.Core.Comun.Util

{
    public sealed class Reflexion

    {

        public static Assembly GenerarAssembly(string nombreAssembly)
        {

            AssemblyName instanciaAssemblyName = new AssemblyName(nombreAssembly);
            return Assembly.Load(nombreAssembly);
        }



        public static object ObtenerInstancia(Assembly dllAssembly, string nombreClase)
        {

            // Returns null when the assembly has no type with this full name.
            return dllAssembly.CreateInstance(nombreClase);
        }

    

    }

}
