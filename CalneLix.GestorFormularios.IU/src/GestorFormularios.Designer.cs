using DevExpress.XtraEditors.Repository;

namespace CalneLix.GestorFormularios.IU
{
    partial class GestorFormularios
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnPeriodo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnImpuesto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFormulario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumeroOrden = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumeroTramite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFechaPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMonto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEstado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEditar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumnEliminar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEnviar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnGenerar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnVer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnImprimir = new DevExpress.XtraGrid.Columns.GridColumn();
            this.fileSystemWatcher = new System.IO.FileSystemWatcher();
            this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.panelMensaje = new System.Windows.Forms.Panel();
            this.lblMensaje = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            this.panelMensaje.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(12, 18);
            this.gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridControl.Size = new System.Drawing.Size(960, 302);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnPeriodo,
            this.gridColumnImpuesto,
            this.gridColumnFormulario,
            this.gridColumnNumeroOrden,
            this.gridColumnNumeroTramite,
            this.gridColumnFechaPago,
            this.gridColumnMonto,
            this.gridColumnEstado,
            this.gridColumnEditar,
            this.gridColumnEliminar,
            this.gridColumnEnviar,
            this.gridColumnGenerar,
            this.gridColumnVer,
            this.gridColumnImprimir});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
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
            // gridColumnNumeroOrden
            // 
            this.gridColumnNumeroOrden.Caption = "NUMERO ORDEN";
            this.gridColumnNumeroOrden.FieldName = "NumeroOrden";
            this.gridColumnNumeroOrden.Name = "gridColumnNumeroOrden";
            this.gridColumnNumeroOrden.OptionsColumn.AllowEdit = false;
            this.gridColumnNumeroOrden.OptionsColumn.AllowMove = false;
            this.gridColumnNumeroOrden.Visible = true;
            this.gridColumnNumeroOrden.VisibleIndex = 3;
            // 
            // gridColumnNumeroTramite
            // 
            this.gridColumnNumeroTramite.Caption = "NUMERO TRAMITE";
            this.gridColumnNumeroTramite.FieldName = "NumeroTramite";
            this.gridColumnNumeroTramite.Name = "gridColumnNumeroTramite";
            this.gridColumnNumeroTramite.OptionsColumn.AllowEdit = false;
            this.gridColumnNumeroTramite.OptionsColumn.AllowMove = false;
            this.gridColumnNumeroTramite.Visible = true;
            this.gridColumnNumeroTramite.VisibleIndex = 4;
            // 
            // gridColumnFechaPago
            // 
            this.gridColumnFechaPago.Caption = "FECHA PAGO";
            this.gridColumnFechaPago.FieldName = "FechaPago";
            this.gridColumnFechaPago.Name = "gridColumnFechaPago";
            this.gridColumnFechaPago.OptionsColumn.AllowEdit = false;
            this.gridColumnFechaPago.OptionsColumn.AllowMove = false;
            // 
            // gridColumnMonto
            // 
            this.gridColumnMonto.Caption = "MONTO";
            this.gridColumnMonto.FieldName = "Monto";
            this.gridColumnMonto.Name = "gridColumnMonto";
            this.gridColumnMonto.OptionsColumn.AllowEdit = false;
            this.gridColumnMonto.OptionsColumn.AllowMove = false;
            // 
            // gridColumnEstado
            // 
            this.gridColumnEstado.Caption = "ESTADO";
            this.gridColumnEstado.FieldName = "Estado";
            this.gridColumnEstado.Name = "gridColumnEstado";
            this.gridColumnEstado.OptionsColumn.AllowEdit = false;
            this.gridColumnEstado.OptionsColumn.AllowMove = false;
            this.gridColumnEstado.Visible = true;
            this.gridColumnEstado.VisibleIndex = 5;
            // 
            // gridColumnEditar
            // 
            this.gridColumnEditar.Caption = "EDITAR";
            this.gridColumnEditar.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnEditar.FieldName = "Editar";
            this.gridColumnEditar.MaxWidth = 60;
            this.gridColumnEditar.MinWidth = 60;
            this.gridColumnEditar.Name = "gridColumnEditar";
            this.gridColumnEditar.OptionsColumn.AllowEdit = false;
            this.gridColumnEditar.OptionsColumn.AllowMove = false;
            this.gridColumnEditar.Visible = true;
            this.gridColumnEditar.VisibleIndex = 6;
            this.gridColumnEditar.Width = 60;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridColumnEliminar
            // 
            this.gridColumnEliminar.Caption = "ELIMINAR";
            this.gridColumnEliminar.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnEliminar.FieldName = "Eliminar";
            this.gridColumnEliminar.MaxWidth = 60;
            this.gridColumnEliminar.MinWidth = 60;
            this.gridColumnEliminar.Name = "gridColumnEliminar";
            this.gridColumnEliminar.OptionsColumn.AllowEdit = false;
            this.gridColumnEliminar.OptionsColumn.AllowMove = false;
            this.gridColumnEliminar.Visible = true;
            this.gridColumnEliminar.VisibleIndex = 7;
            this.gridColumnEliminar.Width = 60;
            // 
            // gridColumnEnviar
            // 
            this.gridColumnEnviar.Caption = "ENVIAR";
            this.gridColumnEnviar.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnEnviar.FieldName = "Enviar";
            this.gridColumnEnviar.MaxWidth = 60;
            this.gridColumnEnviar.MinWidth = 60;
            this.gridColumnEnviar.Name = "gridColumnEnviar";
            this.gridColumnEnviar.OptionsColumn.AllowEdit = false;
            this.gridColumnEnviar.OptionsColumn.AllowMove = false;
            this.gridColumnEnviar.Visible = true;
            this.gridColumnEnviar.VisibleIndex = 8;
            this.gridColumnEnviar.Width = 60;
            // 
            // gridColumnGenerar
            // 
            this.gridColumnGenerar.Caption = "GENERAR";
            this.gridColumnGenerar.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnGenerar.FieldName = "Generar";
            this.gridColumnGenerar.MaxWidth = 60;
            this.gridColumnGenerar.MinWidth = 60;
            this.gridColumnGenerar.Name = "gridColumnGenerar";
            this.gridColumnGenerar.OptionsColumn.AllowEdit = false;
            this.gridColumnGenerar.OptionsColumn.AllowMove = false;
            this.gridColumnGenerar.Visible = true;
            this.gridColumnGenerar.VisibleIndex = 9;
            this.gridColumnGenerar.Width = 60;
            // 
            // gridColumnVer
            // 
            this.gridColumnVer.Caption = "VER";
            this.gridColumnVer.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnVer.FieldName = "Ver";
            this.gridColumnVer.MaxWidth = 60;
            this.gridColumnVer.MinWidth = 60;
            this.gridColumnVer.Name = "gridColumnVer";
            this.gridColumnVer.OptionsColumn.AllowEdit = false;
            this.gridColumnVer.OptionsColumn.AllowMove = false;
            this.gridColumnVer.Visible = true;
            this.gridColumnVer.VisibleIndex = 10;
            this.gridColumnVer.Width = 60;
            // 
            // gridColumnImprimir
            // 
            this.gridColumnImprimir.Caption = "IMPRIMIR";
            this.gridColumnImprimir.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnImprimir.FieldName = "Imprimir";
            this.gridColumnImprimir.MaxWidth = 60;
            this.gridColumnImprimir.MinWidth = 60;
            this.gridColumnImprimir.Name = "gridColumnImprimir";
            this.gridColumnImprimir.OptionsColumn.AllowEdit = false;
            this.gridColumnImprimir.OptionsColumn.AllowMove = false;
            this.gridColumnImprimir.Visible = true;
            this.gridColumnImprimir.VisibleIndex = 11;
            this.gridColumnImprimir.Width = 60;
            // 
            // fileSystemWatcher
            // 
            this.fileSystemWatcher.EnableRaisingEvents = true;
            this.fileSystemWatcher.SynchronizingObject = this;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(914, 6);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(56, 23);
            this.btnCerrar.TabIndex = 1;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.BtnCerrarClick);
            // 
            // panelMensaje
            // 
            this.panelMensaje.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.panelMensaje.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMensaje.Controls.Add(this.lblMensaje);
            this.panelMensaje.Controls.Add(this.btnCerrar);
            this.panelMensaje.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMensaje.Location = new System.Drawing.Point(0, 326);
            this.panelMensaje.Name = "panelMensaje";
            this.panelMensaje.Size = new System.Drawing.Size(984, 36);
            this.panelMensaje.TabIndex = 2;
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.ForeColor = System.Drawing.Color.White;
            this.lblMensaje.Location = new System.Drawing.Point(3, 10);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(301, 13);
            this.lblMensaje.TabIndex = 2;
            this.lblMensaje.Text = "Listado de Declaraciones, de acuerdo al estado de las mismas";
            // 
            // GestorFormularios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 362);
            this.ControlBox = false;
            this.Controls.Add(this.panelMensaje);
            this.Controls.Add(this.gridControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GestorFormularios";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gestor Formularios";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
            this.panelMensaje.ResumeLayout(false);
            this.panelMensaje.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPeriodo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnImpuesto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFormulario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumeroOrden;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumeroTramite;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFechaPago;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMonto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEstado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEditar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEliminar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEnviar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGenerar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnVer;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnImprimir;
        private System.IO.FileSystemWatcher fileSystemWatcher;
        private DevExpress.XtraEditors.SimpleButton btnCerrar;
        private System.Windows.Forms.Panel panelMensaje;
        private System.Windows.Forms.Label lblMensaje;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    }
}
