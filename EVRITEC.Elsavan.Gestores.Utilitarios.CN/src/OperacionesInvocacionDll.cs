using System;
using System.Reflection;
using EVRITEC.Elsavan.Core.Comun;
using EVRITEC.Elsavan.Core.Comun.Enumeradores;
using EVRITEC.Elsavan.Gestores.Utilitarios.EN;

namespace EVRITEC.Elsavan.Gestores.Utilitarios.CN
{
    /// <summary>
    /// Invoca métodos en assamblies externas en tiempo de ejecución
    /// </summary>
    public class OperacionesInvocacionDll
    {
        #region #Propiedades

        /// <summary>
        /// Entidad resultado de la invocación
        /// </summary>
        public object Resultado { get; set; }

        #endregion

        #region #Métodos

        /// <summary>
        /// Invoca un método de la primera clase definida en una libreria
        /// </summary>
        /// <param name="libreria">Libreria en forma de bytes del método que se quiere invocar</param>
        /// <param name="metodo">Nombre del método a inboncar</param>
        /// <param name="parametros">Arreglo de parametros del método</param>
        /// <returns>Valor de retorno del método</returns>
        public static object Invocar(byte[] libreria, string metodo, object[] parametros)
        {
            try
            {
                string nombreClase;
                // Assembly.Load on raw bytes loads the image with no file location, so
                // dependencies beside it are not resolved from a directory as LoadFrom would do.
                Assembly examinar = Assembly.Load(libreria);
                Type[] arre = examinar.GetTypes();
                // Both branches take the first type, so with several types the choice rests on the
                // order GetTypes returns them; a nested or helper type may come first.
                if (arre.Length == 1)
                {
                    nombreClase = arre[0].FullName;

                }
                else if (arre.Length > 1)
                {
                    nombreClase = arre[0].FullName;
                }
                else
                {
                    // Reached only when the assembly defines no types at all, despite what the
                    // message says.
                    throw new Exception("La libreria no tiene definido un espacio de nombres.");
                }




                // CreateInstance needs a public parameterless constructor; it returns null when
                // the name does not resolve, which the check below turns into an exception.
                object obj = examinar.CreateInstance(nombreClase);

                if (obj == null)
                {
                    throw new Exception("No se pueden cargar las clases del ensamblado");
                }

                // GetMethod by name alone throws AmbiguousMatchException on overloads and returns
                // null when no public method matches, which then fails at Invoke.
                MethodInfo metodoInf = examinar.GetType(nombreClase).GetMethod(metodo);

                // The arguments must match the method's parameters in count and type, or Invoke
                // throws; an exception inside the method arrives wrapped in
                // TargetInvocationException.
                object result = metodoInf.Invoke(obj, parametros);
                return result;
            }
            catch (Exception ex)
            {
                // The error is reported and then rethrown with its original stack, so callers
                // still see the failure.
                GalileoClaseBase.ManejarExcepcion(typeof(OperacionesInvocacionDll), MethodBase.GetCurrentMethod(), Capa.Negocio, ex);
                throw;
            }
        }

        /// <summary>
        /// Invoca un método de la primera clase definida en una libreria
        /// </summary>
        /// <param name="ensamblado">Ruta de la libreria</param>
        /// <param name="metodo">Nombre del método a inboncar</param>
        /// <param name="parametros">Arreglo de parametros del método</param>
        /// <returns>Valor de retorno del método</returns>
        public static object Invocar(string ensamblado, string metodo, object[] parametros)
        {
            try
            {
                string nombreClase;
                // LoadFrom resolves dependencies from the library's own folder; loading the same
                // path again reuses the already loaded assembly.
                Assembly examinar = Assembly.LoadFrom(ensamblado);



                Type[] arre = examinar.GetTypes();
                if (arre.Length == 1)
                {
                    nombreClase = arre[0].FullName;

                }
                else if (arre.Length > 1)
                {
                    nombreClase = arre[0].FullName;
                }
                else
                {
                    throw new Exception("La libreria no tiene definido un espacio de nombres.");
                }




                object obj = examinar.CreateInstance(nombreClase);

                if (obj == null)
                {
                    throw new Exception("No se pueden cargar las clases del ensamblado");
                }

                MethodInfo metodoInf = examinar.GetType(nombreClase).GetMethod(metodo);

                object result = metodoInf.Invoke(obj, parametros);
                return result;
            }
            catch (Exception ex)
            {
                GalileoClaseBase.ManejarExcepcion(typeof(OperacionesInvocacionDll), MethodBase.GetCurrentMethod(), Capa.Negocio, ex);
                throw;
            }
        }

        /// <summary>
        /// Same steps as the static overload taking bytes; the instance is not used.
        /// </summary>
        public object InvocarNoEstatica(byte[] libreria, string metodo, object[] parametros)
        {
            try
            {
                string nombreClase;
                Assembly examinar = Assembly.Load(libreria);



                Type[] arre = examinar.GetTypes();
                if (arre.Length == 1)
                {
                    nombreClase = arre[0].FullName;

                }
                else if (arre.Length > 1)
                {
                    nombreClase = arre[0].FullName;
                }
                else
                {
                    throw new Exception("La libreria no tiene definido un espacio de nombres.");
                }




                object obj = examinar.CreateInstance(nombreClase);

                if (obj == null)
                {
                    throw new Exception("No se pueden cargar las clases del ensamblado");
                }

                MethodInfo metodoInf = examinar.GetType(nombreClase).GetMethod(metodo);

                object result = metodoInf.Invoke(obj, parametros);
                return result;
            }
            catch (Exception ex)
            {
                GalileoClaseBase.ManejarExcepcion(typeof(OperacionesInvocacionDll), MethodBase.GetCurrentMethod(), Capa.Negocio, ex);
                throw;
            }
        }

        /// <summary>
        /// Invoca un método de una libreria que se indique en la entidad InvocacionDll.
        /// </summary>
        /// <param name="metodo">Nombre del método a inboncar</param>
        /// <param name="invocacionDll">Entidad InvocacionDll que contiene la ruta de la libreria, el espacion de nombre y clase contenida y los parametros</param>
        /// <returns>Valor de retorno del método</returns>
        public object Invocar(InvocacionDll invocacionDll, string metodo, object[] parametro)
        {
            // No guard or handler here: a wrong type name gives a null instance, which fails at
            // Invoke for an instance method, and a null from GetType throws
            // NullReferenceException.
            Assembly examinar = Assembly.LoadFrom(invocacionDll.PathDll);
            object obj = examinar.CreateInstance(invocacionDll.NombreTipo);
            MethodInfo metodoInf = examinar.GetType(invocacionDll.NombreTipo).GetMethod(metodo);
            object result = metodoInf.Invoke(obj, parametro);
            return result;
        }

        /// <summary>
        /// Invoca un método de una libreria que se indique en la entidad InvocacionDll.
        /// </summary>
        /// <param name="invocacionDll">Entidad InvocacionDll que contiene la ruta de la libreria, el espacion de nombre, clase y metodo contenida y los parametros</param>
        /// <returns>Valor de retorno del método</returns>
        public object Invocar(InvocacionDll invocacionDll)
        {
            Assembly examinar = Assembly.LoadFrom(invocacionDll.PathDll);
            object obj = examinar.CreateInstance(invocacionDll.NombreTipo);
            MethodInfo metodoInf = examinar.GetType(invocacionDll.NombreTipo).GetMethod(invocacionDll.Metodo);
            // Parametro must hold an object array or be null; any other value makes the cast throw
            // InvalidCastException.
            object result = metodoInf.Invoke(obj, (object[])invocacionDll.Parametro);
            return result;
        }

        #endregion
    }
}
