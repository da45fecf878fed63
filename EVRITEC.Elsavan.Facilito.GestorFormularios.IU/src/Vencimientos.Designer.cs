using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using EVRITEC.Elsavan.ControlFacilito.CP;
using EVRITEC.Elsavan.ControlFacilito.EN;
using EVRITEC.Elsavan.Facilito.GestorFormularios.CP;
namespace EVRITEC.Elsavan.Facilito.GestorFormularios.IU
{
    public class Vencimientos : Form, IAplicativos
    {
        GestorFormulariosCP formulariosCp;

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPeriodo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnImpuesto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFormulario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFechaPlazo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEstado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDeclarar;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private Label label1;
        private Panel panelMensaje;
        private Label lblMensaje;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private Button btnCerrar;
        private System.ComponentModel.IContainer components = null;

        public Vencimientos()
        {
            InitializeComponent();
        }

        #region IAplicativos Members

        public void Inicializar()
        {
            formulariosCp = new GestorFormulariosCP();
        }

        public void Inicializar(OpcionMenu opcion)
        { }

        #endregion

        public void Mostrar()
        {
            ActualizaTablaVencimientos();
            AsignarDatos();
            Show();
        }

        public DialogResult MostrarDialogo()
        {
            ActualizaTablaVencimientos();
            AsignarDatos();
            return ShowDialog();
        }

        public void Cerrar()
        {
            Close();
        }

        public void MostrarFormularioEnTab(IFormularios formulario)
        { }

        /// <summary>
        /// Recupera de la variable local y muestra los vencimientos del Contribuyente
        /// </summary>
        private void AsignarDatos()
        {
            gridControl.DataSource = formulariosCp.dtVencimientos;
            gridControl.Refresh();
        }

        private void ActualizaTablaVencimientos()
        {
            formulariosCp.ActualizaTablaVencimientos();
        }

        private void BtnCerrarClick(object sender, EventArgs e)
        {
            Cerrar();
        }

        private void GridViewRowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                var row = gridView.GetDataRow(e.RowHandle);
                string accion = string.Empty;
                CabeceraFormulario cabecera = null;
                switch (e.Column.Name)
                {
                    case "gridColumnDeclarar":
                        if (row[6].ToString() == "True")
                        {
                            var listaFormularios = formulariosCp.ObtenerFormulariosUsuario(EstadoFormulario.Todos);
                            cabecera = listaFormularios.FirstOrDefault(f => f.Periodo == row[1].ToString() && f.Impuesto == row[2].ToString() && f.Formulario.ToString() == row[3].ToString());
                            accion = "Editar";
                        }
                        break;
                }

                if (cabecera != null)
                {
                    var frmPrincipal = (IPrincipal)Owner;
                    frmPrincipal.MostrarFormulario(cabecera, accion);
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnPeriodo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnImpuesto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFormulario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFechaPlazo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEstado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDeclarar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.panelMensaje = new System.Windows.Forms.Panel();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnCerrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.panelMensaje.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(12, 41);
            this.gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridControl.Size = new System.Drawing.Size(660, 279);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnPeriodo,
            this.gridColumnImpuesto,
            this.gridColumnFormulario,
            this.gridColumnFechaPlazo,
            this.gridColumnEstado,
            this.gridColumnDeclarar});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.GridViewRowCellClick);
            // 
            // gridColumnPeriodo
            // 
            this.gridColumnPeriodo.Caption = "PERIODO";
            this.gridColumnPeriodo.FieldName = "Periodo";
            this.gridColumnPeriodo.Name = "gridColumnPeriodo";
            this.gridColumnPeriodo.OptionsColumn.AllowEdit = false;
            this.gridColumnPeriodo.OptionsColumn.AllowMove = false;
            this.gridColumnPeriodo.Visible = true;
            this.gridColumnPeriodo.VisibleIndex = 0;
            // 
            // gridColumnImpuesto
            // 
            this.gridColumnImpuesto.Caption = "IMPUESTO";
            this.gridColumnImpuesto.FieldName = "Impuesto";
            this.gridColumnImpuesto.MaxWidth = 60;
            this.gridColumnImpuesto.MinWidth = 60;
            this.gridColumnImpuesto.Name = "gridColumnImpuesto";
            this.gridColumnImpuesto.OptionsColumn.AllowEdit = false;
            this.gridColumnImpuesto.OptionsColumn.AllowMove = false;
            this.gridColumnImpuesto.Visible = true;
            this.gridColumnImpuesto.VisibleIndex = 1;
            this.gridColumnImpuesto.Width = 60;
            // 
            // gridColumnFormulario
            // 
            this.gridColumnFormulario.Caption = "FORMULARIO";
            this.gridColumnFormulario.FieldName = "Formulario";
            this.gridColumnFormulario.Name = "gridColumnFormulario";
            this.gridColumnFormulario.OptionsColumn.AllowEdit = false;
            this.gridColumnFormulario.OptionsColumn.AllowMove = false;
            this.gridColumnFormulario.Visible = true;
            this.gridColumnFormulario.VisibleIndex = 2;
            // 
            // gridColumnFechaPlazo
            // 
            this.gridColumnFechaPlazo.Caption = "FECHA PLAZO";
            this.gridColumnFechaPlazo.FieldName = "FechaPlazo";
            this.gridColumnFechaPlazo.Name = "gridColumnFechaPlazo";
            this.gridColumnFechaPlazo.OptionsColumn.AllowEdit = false;
            this.gridColumnFechaPlazo.OptionsColumn.AllowMove = false;
            this.gridColumnFechaPlazo.Visible = true;
            this.gridColumnFechaPlazo.VisibleIndex = 3;
            // 
            // gridColumnEstado
            // 
            this.gridColumnEstado.Caption = "ESTADO";
            this.gridColumnEstado.FieldName = "Estado";
            this.gridColumnEstado.Name = "gridColumnEstado";
            this.gridColumnEstado.OptionsColumn.AllowEdit = false;
            this.gridColumnEstado.OptionsColumn.AllowMove = false;
            this.gridColumnEstado.Visible = true;
            this.gridColumnEstado.VisibleIndex = 4;
            // 
            // gridColumnDeclarar
            // 
            this.gridColumnDeclarar.Caption = "DECLARAR";
            this.gridColumnDeclarar.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnDeclarar.FieldName = "Declarar";
            this.gridColumnDeclarar.MaxWidth = 60;
            this.gridColumnDeclarar.MinWidth = 60;
            this.gridColumnDeclarar.Name = "gridColumnDeclarar";
            this.gridColumnDeclarar.OptionsColumn.AllowEdit = false;
            this.gridColumnDeclarar.OptionsColumn.AllowMove = false;
            this.gridColumnDeclarar.Visible = true;
            this.gridColumnDeclarar.VisibleIndex = 5;
            this.gridColumnDeclarar.Width = 60;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(348, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Tome en cuenta el vencimiento de los siguientes impuestos:";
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
            this.panelMensaje.Size = new System.Drawing.Size(684, 36);
            this.panelMensaje.TabIndex = 8;
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.ForeColor = System.Drawing.Color.White;
            this.lblMensaje.Location = new System.Drawing.Point(3, 10);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(333, 13);
            this.lblMensaje.TabIndex = 2;
            this.lblMensaje.Text = "Declaraciones pendientes de acuerdo al calendario de vencimientos.";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(896, 5);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(56, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "Cerrar";
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCerrar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnCerrar.Location = new System.Drawing.Point(615, 6);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(55, 23);
            this.btnCerrar.TabIndex = 5;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // Vencimientos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 362);
            this.ControlBox = false;
            this.Controls.Add(this.panelMensaje);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Vencimientos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vencimientos";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.panelMensaje.ResumeLayout(false);
            this.panelMensaje.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
