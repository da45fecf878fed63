using System.Web.Services;
using EVRITEC.Elsavan.ControlFacilito.EN;

namespace EVRITEC.Elsavan.ControlFacilito.CP
{
    /// <summary>
    /// Contract every form implements so the main window can drive it without knowing its concrete
    /// type; each bool Propiedad* flag pairs with the method of the same name.
    /// </summary>
    public interface IFormularios
    {
        /// <summary>
        /// Ruta del formulario que se va a cargar.
        /// </summary>
        string XpathFormularioGuardado
        {
            get;
            set;
        }
        /// <summary>
        /// Propiedad de Inicializar.
        /// </summary>
        bool PropiedadInicializar
        {
            get;
            set;
        }
        /// <summary>
        /// Propiedad de Mostrar.
        /// </summary>
        bool PropiedadMostrar
        {
            get;
            set;
        }
        /// <summary>
        /// Propiedad de MostrarDialogo.
        /// </summary>
        bool PropiedadMostrarDialogo
        {
            get;
            set;
        }
        /// <summary>
        /// Propiedad de Nuevo.
        /// </summary>
        bool PropiedadNuevo
        {
            get;
            set;
        }
        /// <summary>
        /// Propiedad de Guardar.
        /// </summary>
        bool PropiedadGuardar
        {
            get;
            set;
        }
        /// <summary>
        /// Propiedad de GuardarComo.
        /// </summary>
        bool PropiedadGuardarComo
        {
            get;
            set;
        }
        /// <summary>
        /// Propiedad de Cerrar.
        /// </summary>
        bool PropiedadCerrar
        {
            get;
            set;
        }
        /// <summary>
        /// Propiedad de Validar.
        /// </summary>
        bool PropiedadValidar
        {
            get;
            set;
        }
        /// <summary>
        /// Propiedad de Imprimir.
        /// </summary>
        bool PropiedadImprimir
        {
            get;
            set;
        }
        /// <summary>
        /// Propiedad de Editar.
        /// </summary>
        bool PropiedadEditar
        {
            get;
            set;
        }
        /// <summary>
        /// Propiedad de Eliminar.
        /// </summary>
        bool PropiedadEliminar
        {
            get;
            set;
        }
        /// <summary>
        /// Flags for the send, view and generate actions, matching Enviar, Ver and Generar below.
        /// </summary>
        bool PropiedadEnviar
        {
            get;
            set;
        }
        bool PropiedadVer
        {
            get;
            set;
        }
        bool PropiedadGenerar
        {
            get;
            set;
        }

        /// <summary>
        /// Free-form identifier of the form instance; this contract puts no format or uniqueness
        /// rule on it.
        /// </summary>
        string Identificador
        {
            get;
            set;
        }
        /// <summary>
        /// Método que inicializa los controles establecidos en el formulario (Por ejemplo inicializar un DataGrid).
        /// </summary>
        void Inicializar();
        /// <summary>
        /// Método que muestra el formulario.
        /// </summary>
        void Mostrar();
        /// <summary>
        /// Método que actua igual que el método Mostrar, la unica diferencia es que el formulario modal.
        /// </summary>
        /// <returns>Devuelve el resultado de DialogResult.</returns>
        System.Windows.Forms.DialogResult MostrarDialogo();
        /// <summary>
        /// Método que resetea los controles establecidos en el formulario (Por ejemplo en un TextBox, volveria a establecer el valor vacio para poder escribir un nuevo valor del formulario).
        /// </summary>
        /// <returns>Resultado de la operación.</returns>
        bool Nuevo();
        /// <summary>
        /// Método que guarda los cambios realizados.
        /// </summary>
        /// <returns>Resultado de la operación.</returns>
        bool Guardar();
        /// <summary>
        /// Método que guarda como los cambios realizados.
        /// </summary>
        /// <returns>Resultado de la operación.</returns>
        bool GuardarComo();
        /// <summary>
        /// Método que cierra el formulario.
        /// </summary>
        void Cerrar();
        /// <summary>
        /// Método que valida los cambios realizados al formulario.
        /// </summary>
        /// <returns>Resultado de la operación.</returns>
        bool Validar();
        /// <summary>
        /// Método que imprime el formulario.
        /// </summary>
        /// <returns>Resultado de la operación.</returns>
        bool Imprimir();
        /// <summary>
        /// Método que habilita los controles no habilitados en el formulario.
        /// </summary>
        /// <returns>Resultado de la operación.</returns>
        bool Editar();
        /// <summary>
        /// Método que elimina un registro establecido en la clase de (Controlar Datos).
        /// </summary>
        /// <returns>Resultado de la operación.</returns>
        bool Eliminar();

        /// <summary>
        /// Actions for sending, viewing and generating; like the others, they report success as
        /// bool.
        /// </summary>
        bool Enviar();

        bool Ver();

        bool Generar();

        /// <summary>
        /// Paired operations for restoring and persisting a form variable; the contract gives no
        /// storage format or location.
        /// </summary>
        bool RecuperarVariable();
        bool GuardarVariable();
    }
    /// <summary>
    /// Contract the main window offers to forms so they can request other forms and update their
    /// own title.
    /// </summary>
    public interface IPrincipal
    {
        /// <summary>
        /// Opens the form described by the header; the method string is passed through as given,
        /// with no format fixed here.
        /// </summary>
        void MostrarFormulario(CabeceraFormulario cabecera, string metodo);
        void CerrarFormulario();
        /// <summary>
        /// Updates the displayed title of the current form to the given name.
        /// </summary>
        void ActualizarNombreFormulario(string nombre);
    }
}
