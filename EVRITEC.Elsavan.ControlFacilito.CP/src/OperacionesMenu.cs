using System;

using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.ControlFacilito.Utilitarios;


namespace EVRITEC.Elsavan.ControlFacilito.CP
{
    public class OperacionesMenu
    {
        private UtilitariosCP utilitarios;
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public OperacionesMenu()
        {
            utilitarios = new UtilitariosCP();
        }
        /// <summary>
        /// Método que recupera el menu desde un arhivo xml
        /// </summary>
        /// <returns>Retorna la opcion principal del menu</returns>
        public OpcionCompuesta RecuperarMenu(string ruta)
        {
            try
            {
                if (System.IO.File.Exists(ruta))
                {
                    return utilitarios.RecuperarXmlToObjeto<OpcionCompuesta>(ruta);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return null;
        }

        /// <summary>
        /// Retorna el siguiente identificador para el menu especificado         
        /// si el menu no tiene categoria retorna su identificador mas 1.
        /// </summary>
        /// <param name="opcionCompuesta">Opción evritec agregar al menú</param>
        /// <returns>Retorna el siguiente identificador</returns>
        public string ObtenerSiguienteIndentificador(OpcionCompuesta opcionCompuesta)
        {
            int siguiente = 0;

            /*
             * Obtener el siguiente numero de identificacion.
             */
            #region Obtener el siguiente numero de identificacion
            string[] temp;
            int num;

            foreach (OpcionMenu objOpcionMenu in opcionCompuesta.subOpciones)
            {
                temp = objOpcionMenu.Identificador.Split('-');
                if (Int32.TryParse(temp[temp.Length - 1], out num))
                {
                    if (num > siguiente)
                    {
                        siguiente = num;
                    }
                }
            }
            #endregion

            /*
             * Obtener el identificador.
             */
            #region Obtener el identificador
            string identificador;
            int largo;

            if (opcionCompuesta.subOpciones.Count > 0)
            {
                largo = opcionCompuesta.subOpciones[0].Identificador.LastIndexOf('-') + 1;
                identificador = opcionCompuesta.subOpciones[0].Identificador.Substring(0, largo) + (++siguiente);
            }
            else
            {
                identificador = ((OpcionMenu)opcionCompuesta).Identificador + "-1";
            }
            #endregion

            return identificador;
        }
        /// <summary>
        /// Busca el menu especificado
        /// </summary>
        /// <param name="opciones"></param>
        /// <param name="identificador"></param>
        /// <remarks>
        /// Metodo recursivo para buscar el menu que contiene la especificacion
        /// </remarks>
        public OpcionMenu BuscarMenu(OpcionCompuesta opciones, string identificador)
        {
            OpcionCompuesta nuevaOpcion;
            OpcionMenu menu;

            foreach (OpcionMenu ope in opciones.subOpciones)
            {
                if (ope.Identificador == identificador)
                {
                    return ope;
                }
                if (ope is OpcionCompuesta)
                {
                    nuevaOpcion = (OpcionCompuesta)ope;
                    if (nuevaOpcion.subOpciones.Count > 0)
                    {
                        menu = BuscarMenu(nuevaOpcion, identificador);
                        if (menu != null)
                        {
                            return menu;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Metodo recursivo para retornar la opcion padre del formulario indicado
        /// </summary>
        public OpcionCompuesta BuscarMenuPadre(OpcionCompuesta opciones, string identificador)
        {
            OpcionCompuesta nuevaOpcion;
            OpcionCompuesta menu;

            foreach (OpcionMenu ope in opciones.subOpciones)
            {
                if (ope.Identificador == identificador)
                {
                    return opciones;
                }
                if (ope is OpcionCompuesta)
                {
                    nuevaOpcion = (OpcionCompuesta)ope;
                    if (nuevaOpcion.subOpciones.Count > 0)
                    {
                        menu = BuscarMenuPadre(nuevaOpcion, identificador);
                        if (menu != null)
                        {
                            return menu;
                        }
                    }
                }
            }
            return null;
        }
    }
}
