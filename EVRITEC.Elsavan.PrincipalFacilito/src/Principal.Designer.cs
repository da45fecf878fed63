namespace EVRITEC.Elsavan.PrincipalFacilito
{
	public partial class Principal
	{
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageMenuGrafico;
		private System.Windows.Forms.FlowLayoutPanel flpMenuGrafico;
		private DevExpress.XtraBars.BarAndDockingController barAndDockingController;
		private System.IO.FileSystemWatcher fileSystemWatcherMenus;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private DevExpress.XtraEditors.PictureEdit dxPeCallCenter;
		private DevExpress.XtraEditors.PictureEdit dxPeTransparencia;
		private DevExpress.XtraEditors.LabelControl dxLblCallCenter;
		private DevExpress.XtraEditors.LabelControl dxLblTransparencia;

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
			this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageMenuGrafico = new DevExpress.XtraTab.XtraTabPage();
			this.flpMenuGrafico = new System.Windows.Forms.FlowLayoutPanel();
			this.fileSystemWatcherMenus = new System.IO.FileSystemWatcher();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.dxPeCallCenter = new DevExpress.XtraEditors.PictureEdit();
			this.dxPeTransparencia = new DevExpress.XtraEditors.PictureEdit();
			this.dxLblCallCenter = new DevExpress.XtraEditors.LabelControl();
			this.dxLblTransparencia = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
			this.xtraTabControl.SuspendLayout();
			this.xtraTabPageMenuGrafico.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherMenus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxPeCallCenter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxPeTransparencia.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl
			// 
			this.ribbonControl.Controller = this.barAndDockingController;
			this.ribbonControl.ExpandCollapseItem.Id = 0;
			this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.ribbonControl.ExpandCollapseItem});
			this.ribbonControl.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl.MaxItemId = 1;
			this.ribbonControl.Name = "ribbonControl";
			this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
			this.ribbonControl.Size = new System.Drawing.Size(1008, 47);
			this.ribbonControl.StatusBar = this.ribbonStatusBar;
			this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
			// 
			// barAndDockingController
			// 
			this.barAndDockingController.LookAndFeel.SkinName = "Office 2010 Silver";
			this.barAndDockingController.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.barAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
			this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 705);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbonControl;
			this.ribbonStatusBar.Size = new System.Drawing.Size(1008, 25);
			// 
			// xtraTabControl
			// 
			this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl.Location = new System.Drawing.Point(0, 47);
			this.xtraTabControl.Name = "xtraTabControl";
			this.xtraTabControl.SelectedTabPage = this.xtraTabPageMenuGrafico;
			this.xtraTabControl.Size = new System.Drawing.Size(1008, 658);
			this.xtraTabControl.TabIndex = 6;
			this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabPageMenuGrafico});
			this.xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.XtraTabControlSelectedPageChanged);
			this.xtraTabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.XtraTabControlSelectedPageChanging);
			// 
			// xtraTabPageMenuGrafico
			// 
			this.xtraTabPageMenuGrafico.Controls.Add(this.flpMenuGrafico);
			this.xtraTabPageMenuGrafico.Name = "xtraTabPageMenuGrafico";
			this.xtraTabPageMenuGrafico.Size = new System.Drawing.Size(1002, 639);
			this.xtraTabPageMenuGrafico.Paint += new System.Windows.Forms.PaintEventHandler(this.XtraTabPageMenuGrafico_Paint);
			// 
			// flpMenuGrafico
			// 
			this.flpMenuGrafico.Location = new System.Drawing.Point(186, 77);
			this.flpMenuGrafico.Name = "flpMenuGrafico";
			this.flpMenuGrafico.Size = new System.Drawing.Size(618, 466);
			this.flpMenuGrafico.TabIndex = 0;
			// 
			// fileSystemWatcherMenus
			// 
			this.fileSystemWatcherMenus.EnableRaisingEvents = true;
			this.fileSystemWatcherMenus.SynchronizingObject = this;
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "openFileDialog1";
			// 
			// dxPeCallCenter
			// 
			this.dxPeCallCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dxPeCallCenter.BackgroundImage")));
			this.dxPeCallCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.dxPeCallCenter.EditValue = resources.GetObject("dxPeCallCenter.EditValue");
			this.dxPeCallCenter.Location = new System.Drawing.Point(659, 8);
			this.dxPeCallCenter.MenuManager = this.ribbonControl;
			this.dxPeCallCenter.Name = "dxPeCallCenter";
			this.dxPeCallCenter.Size = new System.Drawing.Size(31, 32);
			this.dxPeCallCenter.TabIndex = 21;
			// 
			// dxPeTransparencia
			// 
			this.dxPeTransparencia.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dxPeTransparencia.BackgroundImage")));
			this.dxPeTransparencia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.dxPeTransparencia.EditValue = resources.GetObject("dxPeTransparencia.EditValue");
			this.dxPeTransparencia.Location = new System.Drawing.Point(810, 7);
			this.dxPeTransparencia.Name = "dxPeTransparencia";
			this.dxPeTransparencia.Size = new System.Drawing.Size(31, 32);
			this.dxPeTransparencia.TabIndex = 21;
			// 
			// dxLblCallCenter
			// 
			this.dxLblCallCenter.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dxLblCallCenter.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dxLblCallCenter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.dxLblCallCenter.CausesValidation = false;
			this.dxLblCallCenter.LineVisible = true;
			this.dxLblCallCenter.Location = new System.Drawing.Point(690, 8);
			this.dxLblCallCenter.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dxLblCallCenter.Name = "dxLblCallCenter";
			this.dxLblCallCenter.Padding = new System.Windows.Forms.Padding(4, 2, 1, 3);
			this.dxLblCallCenter.ShowLineShadow = false;
			this.dxLblCallCenter.Size = new System.Drawing.Size(75, 31);
			this.dxLblCallCenter.TabIndex = 22;
			this.dxLblCallCenter.Text = "   Call Center\r\n(800-10-0000)";
			// 
			// dxLblTransparencia
			// 
			this.dxLblTransparencia.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dxLblTransparencia.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dxLblTransparencia.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.dxLblTransparencia.CausesValidation = false;
			this.dxLblTransparencia.LineVisible = true;
			this.dxLblTransparencia.Location = new System.Drawing.Point(841, 7);
			this.dxLblTransparencia.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dxLblTransparencia.Name = "dxLblTransparencia";
			this.dxLblTransparencia.Padding = new System.Windows.Forms.Padding(4, 2, 1, 3);
			this.dxLblTransparencia.ShowLineShadow = false;
			this.dxLblTransparencia.Size = new System.Drawing.Size(76, 31);
			this.dxLblTransparencia.TabIndex = 22;
			this.dxLblTransparencia.Text = " Transparencia\r\n(800-100-000)";
			// 
			// Principal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 730);
			this.Controls.Add(this.dxLblTransparencia);
			this.Controls.Add(this.dxLblCallCenter);
			this.Controls.Add(this.dxPeTransparencia);
			this.Controls.Add(this.dxPeCallCenter);
			this.Controls.Add(this.xtraTabControl);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbonControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.IsMdiContainer = true;
			this.Name = "Principal";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FACILITO [Versión 1.1.0.5] x 64";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrincipalFormClosing);
			this.Resize += new System.EventHandler(this.Principal_Resize);
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
			this.xtraTabControl.ResumeLayout(false);
			this.xtraTabPageMenuGrafico.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcherMenus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxPeCallCenter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxPeTransparencia.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
