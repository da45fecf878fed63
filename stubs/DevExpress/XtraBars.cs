// Stand-in for DevExpress (commercial WinForms suite, not served by any registry), written for this
// project: DevExpress.XtraBars and DevExpress.XtraBars.Ribbon, built on plain System.Windows.Forms
// controls. The ribbon shows the quick-access toolbar, the application button and page headers on
// top and the selected page's groups of buttons below; the status bar shows its items left and
// right. A button raises its item's ItemClick only while the item is Enabled. The application
// button shows its BackstageViewControl over the form below the ribbon, and hides it again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right, Near, Far }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            this.Item = item;
            this.Link = link;
        }

        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarAndDockingControllerPropertiesBar
    {
        public bool AllowLinkLighting { get; set; }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController()
        {
            this.LookAndFeel = new UserLookAndFeel();
            this.PropertiesBar = new BarAndDockingControllerPropertiesBar();
        }

        public BarAndDockingController(IContainer container) : this()
        {
            container.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
        public BarAndDockingControllerPropertiesBar PropertiesBar { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A command shown by links in ribbon groups, the toolbar or the status bar.</summary>
    public class BarItem : Component
    {
        private string caption = string.Empty;
        private bool enabled = true;
        private Image glyph, largeGlyph;

        public BarItem()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Cambio += delegate { this.Avisar(); };
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raised when the caption, glyph or enabling changes, so its buttons follow.</summary>
        internal event EventHandler Cambio;

        public int Id { get; set; }
        public string Name { get; set; }
        public string AccessibleName { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public string Caption { get { return this.caption; } set { this.caption = value ?? string.Empty; this.Avisar(); } }
        public bool Enabled { get { return this.enabled; } set { this.enabled = value; this.Avisar(); } }
        public Image Glyph { get { return this.glyph; } set { this.glyph = value; this.Avisar(); } }
        public Image LargeGlyph { get { return this.largeGlyph; } set { this.largeGlyph = value; this.Avisar(); } }

        /// <summary>Raises ItemClick as a click on one of its links does (nothing when disabled).</summary>
        public void PerformClick()
        {
            this.Pulsar(null);
        }

        internal void Pulsar(BarItemLink link)
        {
            if (this.enabled && this.ItemClick != null)
            {
                this.ItemClick(this, new ItemClickEventArgs(this, link));
            }
        }

        private void Avisar()
        {
            if (this.Cambio != null)
            {
                this.Cambio(this, EventArgs.Empty);
            }
        }

        public override string ToString()
        {
            return this.caption;
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// Stored only: the Label made for a static item never uses it, whereas DevExpress aligns
        /// the item's text by it.
        /// </summary>
        public StringAlignment TextAlignment { get; set; }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            this.Item = item;
        }

        public BarItem Item { get; private set; }
        public string Caption { get { return this.Item.Caption; } }
    }

    public class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarButtonItem item) : base(item)
        {
        }

        public new BarButtonItem Item { get { return (BarButtonItem)base.Item; } }
    }

    public class BarStaticItemLink : BarItemLink
    {
        internal BarStaticItemLink(BarStaticItem item) : base(item)
        {
        }
    }

    public class BarItemLinkCollection : CollectionBase
    {
        internal Action AlCambiar;

        public BarItemLink this[int index]
        {
            get { return (BarItemLink)this.List[index]; }
        }

        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = item is BarButtonItem ? new BarButtonItemLink((BarButtonItem)item)
                : item is BarStaticItem ? new BarStaticItemLink((BarStaticItem)item) : new BarItemLink(item);
            this.List.Add(link);
            return link;
        }

        protected override void OnInsertComplete(int index, object value)
        {
            if (this.AlCambiar != null) this.AlCambiar();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            if (this.AlCambiar != null) this.AlCambiar();
        }

        protected override void OnClearComplete()
        {
            if (this.AlCambiar != null) this.AlCambiar();
        }
    }

    public class BarItems : CollectionBase
    {
        public BarItem this[int index]
        {
            get { return (BarItem)this.List[index]; }
        }

        public int Add(BarItem item)
        {
            return this.List.Add(item);
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                this.List.Add(item);
            }
        }
    }

    /// <summary>Makes the buttons that show item links and keeps them following their items.</summary>
    internal static class Enlaces
    {
        internal static Control CrearBoton(BarItemLink link, int lado, bool imagenArriba)
        {
            BarItem item = link.Item;
            if (item is BarStaticItem)
            {
                Label etiqueta = new Label { AutoSize = true, Margin = new Padding(4, 4, 4, 0) };
                EventHandler ponerEtiqueta = delegate
                {
                    etiqueta.Text = item.Caption;
                    item.Appearance.Aplicar(etiqueta);
                };
                Vigilar(item, etiqueta, ponerEtiqueta);
                return etiqueta;
            }
            Button boton = new Button
            {
                AutoSize = true,
                FlatStyle = FlatStyle.Flat,
                TextImageRelation = imagenArriba ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText,
                Margin = new Padding(2),
                MinimumSize = new Size(lado + 8, lado + 8)
            };
            boton.FlatAppearance.BorderSize = 0;
            EventHandler poner = delegate
            {
                Image imagen = (imagenArriba ? item.LargeGlyph : null) ?? item.Glyph;
                boton.Text = item.Caption;
                boton.Image = imagen == null ? null : new Bitmap(imagen, new Size(lado, lado));
                boton.Enabled = item.Enabled;
                item.Appearance.Aplicar(boton);
            };
            Vigilar(item, boton, poner);
            boton.Click += delegate { item.Pulsar(link); };
            return boton;
        }

        private static void Vigilar(BarItem item, Control control, EventHandler poner)
        {
            poner(item, EventArgs.Empty);
            item.Cambio += poner;
            control.Disposed += delegate { item.Cambio -= poner; };
        }

        internal static void Vaciar(Control contenedor)
        {
            while (contenedor.Controls.Count > 0)
            {
                contenedor.Controls[0].Dispose();
            }
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice }

    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup()
        {
            this.ItemLinks = new BarItemLinkCollection();
            this.ItemLinks.AlCambiar = delegate { if (this.Page != null) this.Page.Avisar(); };
        }

        public RibbonPage Page { get; internal set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool AllowTextClipping { get; set; }
        /// <summary>
        /// AllowTextClipping and ShowCaptionButton are only stored here: no caption button is drawn
        /// and captions are not clipped, unlike in DevExpress. Setting Text after the group is on a
        /// page does not rebuild the ribbon either.
        /// </summary>
        public bool ShowCaptionButton { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }
    }

    public class RibbonPageGroupCollection : CollectionBase
    {
        private readonly RibbonPage page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            this.page = page;
        }

        public RibbonPageGroup this[int index]
        {
            get { return (RibbonPageGroup)this.List[index]; }
        }

        public void Add(RibbonPageGroup group)
        {
            this.List.Add(group);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((RibbonPageGroup)value).Page = this.page;
            this.page.Avisar();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((RibbonPageGroup)value).Page = null;
            this.page.Avisar();
        }

        protected override void OnClearComplete()
        {
            this.page.Avisar();
        }
    }

    public class RibbonPage : Component
    {
        public RibbonPage()
        {
            this.Groups = new RibbonPageGroupCollection(this);
            this.Visible = true;
        }

        public RibbonControl Ribbon { get; internal set; }
        public string Name { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Read only when Construir runs, so changing Visible later does not hide or show the
        /// header until something else rebuilds the ribbon, unlike DevExpress, where the page
        /// header follows at once.
        /// </summary>
        public bool Visible { get; set; }
        public RibbonPageGroupCollection Groups { get; private set; }

        internal void Avisar()
        {
            if (this.Ribbon != null)
            {
                this.Ribbon.Construir();
            }
        }
    }

    public class RibbonPageCollection : CollectionBase
    {
        internal Action<RibbonPage, bool> AlCambiar;

        public RibbonPage this[int index]
        {
            get { return (RibbonPage)this.List[index]; }
        }

        public void Add(RibbonPage page)
        {
            this.List.Add(page);
        }

        public int IndexOf(RibbonPage page)
        {
            return this.List.IndexOf(page);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            if (this.AlCambiar != null) this.AlCambiar((RibbonPage)value, true);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            if (this.AlCambiar != null) this.AlCambiar((RibbonPage)value, false);
        }

        protected override void OnClear()
        {
            while (this.Count > 0)
            {
                this.RemoveAt(this.Count - 1);
            }
        }
    }

    /// <summary>A contextual set of pages: its pages join the ribbon's headers while it is visible.</summary>
    public class RibbonPageCategory : Component
    {
        private bool visible;

        public RibbonPageCategory()
        {
            this.Pages = new RibbonPageCollection();
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public RibbonPageCollection Pages { get; private set; }
        /// <summary>
        /// Set only by RibbonPageCategoryCollection.Add. A category's own pages keep Ribbon null,
        /// so groups added to them later do not rebuild the ribbon, whereas DevExpress shows such
        /// changes.
        /// </summary>
        internal RibbonControl Ribbon { get; set; }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                this.visible = value;
                if (this.Ribbon == null) return;
                if (!value && this.Pages.IndexOf(this.Ribbon.SelectedPage) >= 0)
                {
                    this.Ribbon.SelectedPage = this.Ribbon.Pages.Count > 0 ? this.Ribbon.Pages[0] : null;
                }
                this.Ribbon.Construir();
            }
        }
    }

    public class RibbonPageCategoryCollection : CollectionBase
    {
        internal RibbonControl Ribbon;

        public RibbonPageCategory this[int index]
        {
            get { return (RibbonPageCategory)this.List[index]; }
        }

        public void Add(RibbonPageCategory category)
        {
            category.Ribbon = this.Ribbon;
            this.List.Add(category);
            this.Ribbon.Construir();
        }
    }

    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar()
        {
            this.ItemLinks = new BarItemLinkCollection();
        }

        public BarItemLinkCollection ItemLinks { get; private set; }
    }

    public class RibbonControl : Control, ISupportInitialize, IDXMenuManager
    {
        private const int AltoCabecera = 28, AltoPagina = 92;
        private readonly FlowLayoutPanel cabecera = new FlowLayoutPanel();
        private readonly FlowLayoutPanel grupos = new FlowLayoutPanel();
        private RibbonPage selectedPage;
        private object applicationButtonDropDownControl;
        private bool construyendo;

        public RibbonControl()
        {
            this.Pages = new RibbonPageCollection();
            this.Pages.AlCambiar = this.PaginaCambiada;
            this.PageCategories = new RibbonPageCategoryCollection { Ribbon = this };
            this.Items = new BarItems();
            this.Toolbar = new RibbonQuickAccessToolbar();
            this.Toolbar.ItemLinks.AlCambiar = this.Construir;
            this.ExpandCollapseItem = new BarButtonItem { Name = "ExpandCollapseItem" };
            this.cabecera.WrapContents = false;
            this.cabecera.BackColor = SystemColors.ControlLight;
            this.grupos.WrapContents = false;
            this.grupos.BackColor = SystemColors.Window;
            this.Controls.Add(this.cabecera);
            this.Controls.Add(this.grupos);
            this.Dock = DockStyle.Top;
            this.Height = AltoCabecera + AltoPagina;
        }

        public RibbonPageCollection Pages { get; private set; }
        public RibbonPageCategoryCollection PageCategories { get; private set; }
        public BarItems Items { get; private set; }
        public RibbonQuickAccessToolbar Toolbar { get; private set; }
        public BarItem ExpandCollapseItem { get; private set; }
        public BarAndDockingController Controller { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        /// <summary>
        /// RibbonStyle is only stored and does not change how anything is drawn, unlike DevExpress.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        /// <summary>
        /// Only Hidden changes anything: Above, Below and Default all put the toolbar links at the
        /// start of the header row, whereas DevExpress draws a Below toolbar under the ribbon.
        /// </summary>
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        /// <summary>
        /// Only stored: ExpandCollapseItem never gets a button, and the ribbon cannot be collapsed,
        /// unlike DevExpress.
        /// </summary>
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public object ApplicationButtonDropDownControl
        {
            get { return this.applicationButtonDropDownControl; }
            set { this.applicationButtonDropDownControl = value; this.Construir(); }
        }

        public int MaxItemId { get; set; }

        public RibbonPage SelectedPage
        {
            get { return this.selectedPage; }
            set
            {
                this.selectedPage = value;
                this.Construir();
            }
        }

        private void PaginaCambiada(RibbonPage pagina, bool agregada)
        {
            pagina.Ribbon = agregada ? this : null;
            if (agregada && this.selectedPage == null)
            {
                this.selectedPage = pagina;
            }
            if (!agregada && this.selectedPage == pagina)
            {
                this.selectedPage = this.Pages.Count > 0 ? this.Pages[0] : null;
            }
            this.Construir();
        }

        /// <summary>Builds the header row and the selected page's groups again.</summary>
        internal void Construir()
        {
            if (this.construyendo)
            {
                return;
            }
            this.construyendo = true;
            this.SuspendLayout();
            try
            {
                Enlaces.Vaciar(this.cabecera);
                Enlaces.Vaciar(this.grupos);
                if (this.ToolbarLocation != RibbonQuickAccessToolbarLocation.Hidden)
                {
                    foreach (BarItemLink link in this.Toolbar.ItemLinks)
                    {
                        this.cabecera.Controls.Add(Enlaces.CrearBoton(link, 16, false));
                    }
                }
                BackstageViewControl vista = this.applicationButtonDropDownControl as BackstageViewControl;
                if (vista != null)
                {
                    Button aplicacion = new Button { Text = "Archivo", AutoSize = true, FlatStyle = FlatStyle.Flat, BackColor = SystemColors.Highlight, ForeColor = SystemColors.HighlightText, Margin = new Padding(2, 2, 0, 0) };
                    aplicacion.Click += delegate { vista.Alternar(this.Parent); };
                    this.cabecera.Controls.Add(aplicacion);
                }
                List<RibbonPage> paginas = this.Pages.Cast<RibbonPage>().ToList();
                foreach (RibbonPageCategory categoria in this.PageCategories)
                {
                    if (categoria.Visible) paginas.AddRange(categoria.Pages.Cast<RibbonPage>());
                }
                foreach (RibbonPage pagina in paginas)
                {
                    RibbonPage p = pagina;
                    Button titulo = new Button
                    {
                        Text = p.Text,
                        AutoSize = true,
                        FlatStyle = FlatStyle.Flat,
                        Visible = p.Visible,
                        BackColor = p == this.selectedPage ? SystemColors.Window : SystemColors.ControlLight,
                        Margin = new Padding(2, 2, 0, 0)
                    };
                    titulo.FlatAppearance.BorderSize = p == this.selectedPage ? 1 : 0;
                    titulo.Click += delegate { this.SelectedPage = p; };
                    this.cabecera.Controls.Add(titulo);
                }
                if (this.selectedPage != null)
                {
                    foreach (RibbonPageGroup grupo in this.selectedPage.Groups)
                    {
                        this.grupos.Controls.Add(this.CrearGrupo(grupo));
                    }
                }
            }
            finally
            {
                this.ResumeLayout();
                this.construyendo = false;
            }
        }

        private Control CrearGrupo(RibbonPageGroup grupo)
        {
            Panel panel = new Panel { Height = AltoPagina - 6, Margin = new Padding(2, 2, 2, 2), BorderStyle = BorderStyle.FixedSingle };
            FlowLayoutPanel botones = new FlowLayoutPanel { WrapContents = false, AutoSize = true, Location = new Point(0, 0) };
            foreach (BarItemLink link in grupo.ItemLinks)
            {
                botones.Controls.Add(Enlaces.CrearBoton(link, 32, true));
            }
            Label titulo = new Label { Text = grupo.Text, Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
            panel.Controls.Add(botones);
            panel.Controls.Add(titulo);
            panel.Width = Math.Max(botones.PreferredSize.Width, TextRenderer.MeasureText(grupo.Text ?? string.Empty, titulo.Font).Width + 8);
            return panel;
        }

        /// <summary>
        /// Every height asked for is replaced by 120 (28 for the header plus 92 for the page),
        /// whereas the DevExpress ribbon works out its own height from its style and content.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, AltoCabecera + AltoPagina, specified);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            this.cabecera.SetBounds(0, 0, this.ClientSize.Width, AltoCabecera);
            this.grupos.SetBounds(0, AltoCabecera, this.ClientSize.Width, AltoPagina);
        }

        /// <summary>
        /// Does nothing here, so every change made between BeginInit and EndInit still rebuilds all
        /// the buttons, whereas DevExpress holds back updates until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.Construir();
        }
    }

    public class RibbonStatusBar : Control
    {
        private readonly FlowLayoutPanel izquierda = new FlowLayoutPanel { WrapContents = false, Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel derecha = new FlowLayoutPanel { WrapContents = false, Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };

        public RibbonStatusBar()
        {
            this.ItemLinks = new BarItemLinkCollection();
            this.ItemLinks.AlCambiar = this.Construir;
            this.Controls.Add(this.izquierda);
            this.Controls.Add(this.derecha);
            this.Dock = DockStyle.Bottom;
            this.Height = 26;
            this.BackColor = SystemColors.ControlLight;
        }

        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }

        private void Construir()
        {
            Enlaces.Vaciar(this.izquierda);
            Enlaces.Vaciar(this.derecha);
            foreach (BarItemLink link in this.ItemLinks)
            {
                bool alFinal = link.Item.Alignment == BarItemLinkAlignment.Far || link.Item.Alignment == BarItemLinkAlignment.Right;
                (alFinal ? this.derecha : this.izquierda).Controls.Add(Enlaces.CrearBoton(link, 16, false));
            }
        }
    }

    public class BackstageViewItem : Component
    {
        public string Caption { get; set; }
    }

    public class BackstageViewButtonItem : BackstageViewItem
    {
        /// <summary>
        /// Never raised here: Alternar builds buttons only for tab items, so button items do not
        /// appear at all, unlike DevExpress, where they are listed and raise ItemClick when
        /// clicked.
        /// </summary>
        public event EventHandler ItemClick;
    }

    public class BackstageViewTabItem : BackstageViewItem
    {
        public BackstageViewTabItem()
        {
            this.ContentControl = new Panel();
        }

        public Control ContentControl { get; private set; }
    }

    /// <summary>The application button's view: its tab items on the left, the chosen one's content beside them.</summary>
    public class BackstageViewControl : Control
    {
        private readonly FlowLayoutPanel pestanas = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 160, FlowDirection = FlowDirection.TopDown, BackColor = SystemColors.ControlLight };
        private readonly Panel contenido = new Panel { Dock = DockStyle.Fill, BackColor = SystemColors.Window };

        public BackstageViewControl()
        {
            this.Items = new List<BackstageViewItem>();
            this.Dock = DockStyle.Fill;
            this.Controls.Add(this.contenido);
            this.Controls.Add(this.pestanas);
        }

        public List<BackstageViewItem> Items { get; private set; }

        /// <summary>Shows the view over the form, the first tab chosen, or hides it when it is shown.</summary>
        internal void Alternar(Control formulario)
        {
            if (this.Parent != null)
            {
                this.Parent.Controls.Remove(this);
                return;
            }
            Enlaces.Vaciar(this.pestanas);
            foreach (BackstageViewTabItem item in this.Items.OfType<BackstageViewTabItem>())
            {
                BackstageViewTabItem pestana = item;
                Button titulo = new Button { Text = item.Caption, Width = 150, FlatStyle = FlatStyle.Flat };
                titulo.Click += delegate { this.Mostrar(pestana); };
                this.pestanas.Controls.Add(titulo);
            }
            formulario.Controls.Add(this);
            this.BringToFront();
            this.Mostrar(this.Items.OfType<BackstageViewTabItem>().FirstOrDefault());
        }

        private void Mostrar(BackstageViewTabItem pestana)
        {
            this.contenido.Controls.Clear();
            if (pestana != null)
            {
                pestana.ContentControl.Dock = DockStyle.Fill;
                this.contenido.Controls.Add(pestana.ContentControl);
            }
        }
    }
}
