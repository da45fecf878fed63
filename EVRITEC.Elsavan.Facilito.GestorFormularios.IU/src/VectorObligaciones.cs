/*
 * Shows the current taxpayer's list of obligations in a read-only grid, with a footer message that
 * gives the date of the last download. The form must be set up with Inicializar, which creates the
 * controller and fills the grid. After that, Mostrar and MostrarDialogo refill the grid from the
 * controller before showing the form. A display-text handler turns periodicity codes and empty
 * dates into readable text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.Facilito.GestorFormularios.CP;

namespace EVRITEC.Elsavan.Facilito.GestorFormularios.IU
{
    public class VectorObligaciones : Form, IAplicativos
    {
        /// <summary>
        /// Created only in Inicializar; DesplegarVectorObligaciones uses it whenever the taxpayer
        /// type is non-zero, so Inicializar must run before Mostrar or MostrarDialogo.
        /// </summary>
        GestorFormulariosCP gestorFormularios;

        private DevExpress.XtraGrid.GridControl gridControlObligaciones;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewObligaciones;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnImpuesto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFormulario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPeriodo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnVencimiento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPeriodoPresentar;
        private Button btnCerrar;
        private Panel panelMensaje;
        private Label lblMensaje;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.ComponentModel.IContainer components = null;

        public VectorObligaciones()
        {
            InitializeComponent();
        }

        #region IAplicativos Members

        public void Inicializar()
        {
            gestorFormularios = new GestorFormulariosCP();
            DesplegarVectorObligaciones();
        }

        /// <summary>
        /// This overload does nothing, so the controller stays null if only this one is called.
        /// </summary>
        public void Inicializar(OpcionMenu opcion)
        { }

        #endregion

        public void Mostrar()
        {
            DesplegarVectorObligaciones();
            Show();
        }

        public DialogResult MostrarDialogo()
        {
            DesplegarVectorObligaciones();
            return ShowDialog();
        }

        public void Cerrar()
        {
            Close();
        }

        private void DesplegarVectorObligaciones()
        {
            long tipoContribuyente = VariablesGlobales.TipoContribuyente;

            // A taxpayer type of zero means there is nothing to load, so the grid is unbound and
            // the controller is not queried.
            if (tipoContribuyente == 0)
            {
                gridControlObligaciones.DataSource = null;
                gridControlObligaciones.Refresh();
                lblMensaje.Text = "Este usuario no cuenta con un Vector de Obligaciones";
            }
            else
            {
                //si el contribuyente tiene Vector de Obligaciones descargados en BD
                //mostrarlos en el grid.
                List<Obligacion> listaObligaciones = gestorFormularios.RecuperarVectorObligaciones();
                DateTime fechaDescarga = gestorFormularios.RecuperarFechaDescarga();

                // DateTime.MinValue stands for no recorded download and gets a message of its own.
                if (fechaDescarga != DateTime.MinValue)
                {
                    lblMensaje.Text = "Vector de Obligaciones actualizado a fecha: " + fechaDescarga.ToShortDateString();
                }
                else
                {
                    lblMensaje.Text = "Este usuario no cuenta con su Vector de Obligaciones";
                }

                // A null list leaves the grid bound to whatever it showed before, so rows from an
                // earlier call stay on screen.
                if (listaObligaciones != null)
                {
                    gridControlObligaciones.DataSource = listaObligaciones;
                    gridControlObligaciones.Refresh();
                }
            }
        }

        private void GridViewObligacionesCustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Maps periodicity codes to text; for example a value of 3 shows as TRIMESTRAL, while
            // any code other than 1, 3 or 12 keeps its default text.
            if (e.Column.Name == "gridColumnPeriodo")
            {
                string valor = (e.Value).ToString();

                switch (valor)
                {
                    case "1":
                        e.DisplayText = "MENSUAL";
                        break;
                    case "3":
                        e.DisplayText = "TRIMESTRAL";
                        break;
                    case "12":
                        e.DisplayText = "ANUAL";
                        break;
                    default:
                        break;
                }
            }

            if (e.Column.Name == "gridColumnVencimiento")
            {
                string valor = (e.Value).ToString();

                // Matches DateTime.MinValue as formatted under the 12-hour a.m. and 24-hour
                // culture patterns, so an unset due date shows blank; other formats of that value
                // pass through unchanged.
                switch (valor)
                {
                    case "01/01/0001 12:00:00 a.m.":
                        e.DisplayText = string.Empty;
                        break;
                    case "01/01/0001 00:00:00":
                        e.DisplayText = string.Empty;
                        break;
                    default:
                        break;
                }
            }
        }

        private void BtnCerrarClick(object sender, EventArgs e)
        {
            Cerrar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each column's FieldName binds to an Obligacion property of the same name, and this is
        /// where the display-text handler above is attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlObligaciones = new DevExpress.XtraGrid.GridControl();
            this.gridViewObligaciones = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnImpuesto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFormulario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPeriodo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnVencimiento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPeriodoPresentar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.panelMensaje = new System.Windows.Forms.Panel();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlObligaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewObligaciones)).BeginInit();
            this.panelMensaje.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlObligaciones
            // 
            this.gridControlObligaciones.Location = new System.Drawing.Point(12, 12);
            this.gridControlObligaciones.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControlObligaciones.MainView = this.gridViewObligaciones;
            this.gridControlObligaciones.Name = "gridControlObligaciones";
            this.gridControlObligaciones.Size = new System.Drawing.Size(670, 308);
            this.gridControlObligaciones.TabIndex = 4;
            this.gridControlObligaciones.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewObligaciones});
            // 
            // gridViewObligaciones
            // 
            this.gridViewObligaciones.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnImpuesto,
            this.gridColumnFormulario,
            this.gridColumnPeriodo,
            this.gridColumnVencimiento,
            this.gridColumnPeriodoPresentar});
            this.gridViewObligaciones.GridControl = this.gridControlObligaciones;
            this.gridViewObligaciones.Name = "gridViewObligaciones";
            this.gridViewObligaciones.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewObligaciones.OptionsCustomization.AllowFilter = false;
            this.gridViewObligaciones.OptionsCustomization.AllowGroup = false;
            this.gridViewObligaciones.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewObligaciones.OptionsCustomization.AllowSort = false;
            this.gridViewObligaciones.OptionsView.ShowGroupPanel = false;
            this.gridViewObligaciones.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.GridViewObligacionesCustomColumnDisplayText);
            // 
            // gridColumnImpuesto
            // 
            this.gridColumnImpuesto.Caption = "IMPUESTO";
            this.gridColumnImpuesto.FieldName = "SiglaImpuesto";
            this.gridColumnImpuesto.Name = "gridColumnImpuesto";
            this.gridColumnImpuesto.OptionsColumn.AllowEdit = false;
            this.gridColumnImpuesto.OptionsColumn.AllowMove = false;
            this.gridColumnImpuesto.Visible = true;
            this.gridColumnImpuesto.VisibleIndex = 0;
            this.gridColumnImpuesto.Width = 78;
            // 
            // gridColumnFormulario
            // 
            this.gridColumnFormulario.Caption = "FORMULARIO";
            this.gridColumnFormulario.FieldName = "CodFormulario";
            this.gridColumnFormulario.Name = "gridColumnFormulario";
            this.gridColumnFormulario.OptionsColumn.AllowEdit = false;
            this.gridColumnFormulario.OptionsColumn.AllowMove = false;
            this.gridColumnFormulario.Visible = true;
            this.gridColumnFormulario.VisibleIndex = 1;
            this.gridColumnFormulario.Width = 99;
            // 
            // gridColumnPeriodo
            // 
            this.gridColumnPeriodo.Caption = "PERIODO";
            this.gridColumnPeriodo.FieldName = "Periodicidad";
            this.gridColumnPeriodo.Name = "gridColumnPeriodo";
            this.gridColumnPeriodo.OptionsColumn.AllowEdit = false;
            this.gridColumnPeriodo.OptionsColumn.AllowMove = false;
            this.gridColumnPeriodo.Visible = true;
            this.gridColumnPeriodo.VisibleIndex = 2;
            this.gridColumnPeriodo.Width = 120;
            // 
            // gridColumnVencimiento
            // 
            this.gridColumnVencimiento.Caption = "PROX. VENCIMIENTO";
            this.gridColumnVencimiento.FieldName = "ProximoVencimiento";
            this.gridColumnVencimiento.Name = "gridColumnVencimiento";
            this.gridColumnVencimiento.OptionsColumn.AllowEdit = false;
            this.gridColumnVencimiento.OptionsColumn.AllowMove = false;
            this.gridColumnVencimiento.Visible = true;
            this.gridColumnVencimiento.VisibleIndex = 3;
            this.gridColumnVencimiento.Width = 140;
            // 
            // gridColumnPeriodoPresentar
            // 
            this.gridColumnPeriodoPresentar.Caption = "PERIODO";
            this.gridColumnPeriodoPresentar.FieldName = "PeriodoAPresentar";
            this.gridColumnPeriodoPresentar.Name = "gridColumnPeriodoPresentar";
            this.gridColumnPeriodoPresentar.OptionsColumn.AllowEdit = false;
            this.gridColumnPeriodoPresentar.OptionsColumn.AllowMove = false;
            this.gridColumnPeriodoPresentar.Visible = true;
            this.gridColumnPeriodoPresentar.VisibleIndex = 4;
            this.gridColumnPeriodoPresentar.Width = 377;
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCerrar.Location = new System.Drawing.Point(625, 5);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(55, 23);
            this.btnCerrar.TabIndex = 5;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // panelMensaje
            // 
            this.panelMensaje.BackColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.panelMensaje.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMensaje.Controls.Add(this.lblMensaje);
            this.panelMensaje.Controls.Add(this.simpleButton1);
            this.panelMensaje.Controls.Add(this.btnCerrar);
            this.panelMensaje.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMensaje.Location = new System.Drawing.Point(0, 326);
            this.panelMensaje.Name = "panelMensaje";
            this.panelMensaje.Size = new System.Drawing.Size(694, 36);
            this.panelMensaje.TabIndex = 7;
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.ForeColor = System.Drawing.Color.White;
            this.lblMensaje.Location = new System.Drawing.Point(3, 10);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(117, 13);
            this.lblMensaje.TabIndex = 2;
            this.lblMensaje.Text = "Vector de Obligaciones";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(896, 5);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(56, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "Cerrar";
            // 
            // VectorObligaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 362);
            this.ControlBox = false;
            this.Controls.Add(this.panelMensaje);
            this.Controls.Add(this.gridControlObligaciones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "VectorObligaciones";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vector Obligaciones";
            ((System.ComponentModel.ISupportInitialize)(this.gridControlObligaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewObligaciones)).EndInit();
            this.panelMensaje.ResumeLayout(false);
            this.panelMensaje.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
