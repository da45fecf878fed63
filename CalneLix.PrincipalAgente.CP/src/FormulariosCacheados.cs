/*
 * Keeps one process-wide dictionary of forms keyed by name, created lazily on first access to
 * Instancia; AgenteCp stores cached module forms there between requests.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalneLix.PrincipalAgente.CP
{
    public sealed class FormulariosCacheados
    {

        #region Constructor

        /// <summary>
        /// Private constructor, so Instancia is the only way to obtain the object.
        /// </summary>
        FormulariosCacheados()
        {
        }
        #endregion
        #region Componentes


        private static FormulariosCacheados instancia;
        private Dictionary<string,Form> formularios;
        #endregion

        #region Propiedades

        public Dictionary<string, Form> Formularios
        {
            get { return formularios; }
            set { formularios = value; }
        }


        #endregion

        #region Metodos 

        public static FormulariosCacheados Instancia
        {
            // The first read creates the instance with an empty dictionary; later reads return
            // that same object.
            get
            {
                if (instancia == null)
                {
                    instancia = new FormulariosCacheados();
                    instancia.Formularios = new Dictionary<string, Form>();
                }
                return instancia;
            }
        }

        #endregion



    }
}
