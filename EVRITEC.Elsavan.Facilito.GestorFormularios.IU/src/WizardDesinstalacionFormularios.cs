using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraWizard;
using EVRITEC.Elsavan.Facilito.GestorFormularios.CP;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;

namespace EVRITEC.Elsavan.Facilito.GestorFormularios.IU
{
    /// <summary>
    /// Componente que permite desinstalar los modulos aplicables presentes en el cliente.
    /// </summary>
    public partial class WizardDesinstalacionFormularios : DevExpress.XtraEditors.XtraForm, IAplicativos
    {
        private GestorFormulariosCP gestorFormularios;
        private List<Int32> formulariosADesinstalar;
        private List<Int32> modulosAbiertos;

        /// <summary>
        /// Inicializa una instancia de la clase <see cref="WizardDesinstalacionFormularios"/>.
        /// </summary>
        public WizardDesinstalacionFormularios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Inicializa el componente.
        /// </summary>
        public void Inicializar()
        {
            // This must run before the user changes page or clicks Desinstalar, since both use
            // these fields.
            DialogResult = DialogResult.None;
            gestorFormularios = new GestorFormulariosCP();
            formulariosADesinstalar = new List<Int32>();
            Size = new Size(800, 520);
        }

        /// <summary>
        /// Inicializa el componente.
        /// </summary>
        /// <param name="opcion">Opcion del menu.</param>
        public void Inicializar(OpcionMenu opcion)
        {
        }

        /// <summary>
        /// Carga la pantalla evritec modalidad.
        /// </summary>
        public void Mostrar()
        {
            Show();
        }

        /// <summary>
        /// Carga la pantalla donde se encuentra el asistente en modo modal.
        /// </summary>
        /// <returns>El dialogo generado luego de la operacion de desinstalacion.</returns>
        public DialogResult MostrarDialogo()
        {
            return ShowDialog();
        }

        /// <summary>
        /// Finaliza la pantalla donde se muestra el asistente.
        /// </summary>
        public void Cerrar()
        {
            Close();
        }

        /// <summary>
        /// Carga la lista de los modulos que se encuentran abiertos.
        /// </summary>
        /// <param name="modulos">Modulos abiertos.</param>
        public void CargarModulosAbiertos(List<Int32> modulos)
        {
            // The caller's list is stored by reference, so later changes the caller makes to it
            // are seen by the open-module check.
            modulosAbiertos = modulos;
        }

        #region Wizard
        
        /// <summary>
        /// Se realiza acciones posteriores al cancelar la desinstalacion de formularios.
        /// </summary>
        /// <param name="sender">Objeto origen.</param>
        /// <param name="e">Evento recibido.</param>
        private void WizardControlInstalacionFormulariosCancelClick(object sender, CancelEventArgs e)
        {
            // DialogResult is set before closing, so MostrarDialogo returns Cancel here and OK on
            // Finish.
            DialogResult = DialogResult.Cancel;
            Cerrar();
        }

        /// <summary>
        /// Se realiza acciones posteriores a finalizar la desinstalacion de formularios.
        /// </summary>
        /// <param name="sender">Objeto origen.</param>
        /// <param name="e">Evento recibido.</param>
        private void WizardControlInstalacionFormulariosFinishClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Cerrar();
        }

        /// <summary>
        /// Se realiza acciones previas a cambiar de pagina.
        /// </summary>
        /// <param name="sender">Objeto origen.</param>
        /// <param name="e">Evento recibido.</param>
        private void WizardControlInstalacionFormulariosSelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            if (e.PrevPage == welcomeWizardPage && e.Direction == Direction.Forward)
            {
                Size = new Size(800, 520);
                e.Page = wizardPageInstalacionOnLine;
                // The list page always opens with Next disabled. Only a Desinstalar attempt that
                // ends in success or error enables it; the open-modules warning leaves it
                // disabled.
                this.wizardPageInstalacionOnLine.AllowNext = false;
            }

            if (e.PrevPage == completionWizardPage && e.Direction == Direction.Backward)
            {
                e.Page = wizardPageInstalacionOnLine;
                Size = new Size(800, 520);
                this.wizardPageInstalacionOnLine.AllowNext = false;
            }

            if (e.PrevPage == wizardPageInstalacionOnLine && e.Direction == Direction.Forward)
            {
                e.Page = completionWizardPage;
                Size = new Size(800, 520);
                // Back is disabled on the completion page, so the wizard cannot return to the list
                // after finishing.
                this.completionWizardPage.AllowBack = false;
            }

            if (e.PrevPage == wizardPageInstalacionOnLine && e.Direction == Direction.Backward)
            {
                e.Page = welcomeWizardPage;
                Size = new Size(800, 520);
            }
        }

        /// <summary>
        /// Se realiza acciones posteriores a cambiar de pagina.
        /// </summary>
        /// <param name="sender">Objeto origen.</param>
        /// <param name="e">Evento recibido.</param>
        private void WizardControlInstalacionFormulariosSelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            // Every page change reloads the installed modules from gestorFormularios.
            formulariosADesinstalar.Clear();
            DesplegarFormulariosADesinstalar();
        }

        /// <summary>
        /// Desinstala los formularios seleccionados en la grilla.
        /// </summary>
        /// <param name="sender">El origen del evento.</param>
        /// <param name="e">Listado de los eventos a responder.</param>
        private void BtnDesinstalarClick(object sender, EventArgs e)
        {
            if (formulariosADesinstalar.Count > 0)
            {
                //Actualizando
                this.pictureBoxActualizando.Visible = true;
                // This repaints the form right away, so the busy picture is visible before the
                // uninstall call below blocks the UI thread.
                this.Refresh();

                // The busy picture is shown before the open-module check, so both the warning path
                // and the success path fall through to hide it again further down.
                if (!ExisteModulosAbiertos())
                {
                    String mensaje;

                    if (gestorFormularios.DesinstalarFormularios(formulariosADesinstalar, out mensaje))
                    {
                        XtraMessageBox.Show(this, "Proceso de desinstanlación finalizado correctamente, se recomienda reinciar la aplicación.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.wizardPageInstalacionOnLine.AllowNext = true;
                        this.wizardPageInstalacionOnLine.AllowBack = false;
                    }
                    else
                    {
                        XtraMessageBox.Show(this, "Hubo un error en el proceso de desintalación: " + mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.wizardPageInstalacionOnLine.AllowNext = true;
                        this.pictureBoxActualizando.Visible = false;
                        // Returning early keeps the selection and the grid as they are, so the
                        // user can retry. The busy picture is hidden here because the shared hide
                        // below is skipped.
                        return;
                    }
                }
                else
                {
                    XtraMessageBox.Show(this, "Existen módulos abiertos, por favor cierre los mismos para realizar la desinstalación", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                this.pictureBoxActualizando.Visible = false;
                // Selections are cleared before the grid is rebound, so the list starts empty
                // against the reloaded rows.
                formulariosADesinstalar.Clear();
                DesplegarFormulariosADesinstalar();               
            }
            else
            {
                XtraMessageBox.Show(this, "Seleccione un módulo para desinstalar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Verifica los módulos abiertos.
        /// </summary>
        private Boolean ExisteModulosAbiertos()
        {
            // A null or empty open-module list never blocks. For example, selected {3, 7} and open
            // {7, 9} intersect to {7}, so the uninstall is refused.
            if (modulosAbiertos != null && modulosAbiertos.Count > 0)
            {
                var modulosExistentes = formulariosADesinstalar.Intersect(modulosAbiertos).ToList();

                return modulosExistentes.Count > 0;
            }

            return false;
        }

        /// <summary>
        /// Se realiza la accion sobre los formularios a desinstalar.
        /// </summary>
        /// <param name="sender">El origen del evento.</param>
        /// <param name="e">Listado de los eventos a responder.</param>
        private void GridViewFormulariosRowCellClick(object sender, RowCellClickEventArgs e)
        {
            // The column is matched by its Name, not its FieldName. The column has AllowEdit off,
            // so the tick is toggled here in code rather than by the check editor.
            if (e.Column.Name == "gridColumnInstalar")
            {
                GridView view = sender as GridView;
                String instalado = view.GetRowCellValue(e.RowHandle, view.Columns["Instalado"]).ToString();
                Boolean valor;
                // A value that does not parse leaves valor false, so the row is treated as
                // unticked and this click ticks it.
                Boolean.TryParse(view.GetRowCellValue(e.RowHandle, view.Columns["Instalar"]).ToString(), out valor);
                // Convert throws if the identifier cell is not an integer.
                Int32 identificador = Convert.ToInt32(view.GetRowCellValue(e.RowHandle, view.Columns["Identificador"]).ToString());

                // The cell value and the list are flipped together, so each identifier is added on
                // a tick and removed on an untick.
                if (!valor)
                {
                    view.SetRowCellValue(view.FocusedRowHandle, view.FocusedColumn, true);
                    formulariosADesinstalar.Add(identificador);
                }
                else
                {
                    view.SetRowCellValue(view.FocusedRowHandle, view.FocusedColumn, false);
                    formulariosADesinstalar.Remove(identificador);
                }
            }
        }

        /// <summary>
        /// Funcion para desplegar los formularios instalados.
        /// </summary>
        private void DesplegarFormulariosADesinstalar()
        {
            gestorFormularios.RecuperarFormulariosInstalados();
            gridControlFormularios.DataSource = gestorFormularios.dtPlantillas;
            gridControlFormularios.Refresh();
        }

        #endregion Wizard
    }
}
