// Stand-in for DevExpress (commercial WinForms suite, not served by any registry), written for this
// project: DevExpress.XtraWizard, a page-by-page assistant built on plain System.Windows.Forms
// controls. Next/Back raise NextClick (or PrevClick), the page's PageValidating, then
// SelectedPageChanging (the handler may change the target page or cancel), then switch pages and
// raise SelectedPageChanged. The last button is Finish on a CompletionWizardPage.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace DevExpress.XtraWizard
{
    public enum Direction { Forward, Backward }

    public enum WizardStyle { Wizard97, WizardAero }

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page)
        {
            this.Page = page;
        }

        public BaseWizardPage Page { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardPageValidatingEventArgs : EventArgs
    {
        public WizardPageValidatingEventArgs(Direction direction)
        {
            this.Direction = direction;
            this.Valid = true;
            this.ErrorText = string.Empty;
        }

        public Direction Direction { get; private set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
        public string ErrorIconType { get; set; }
    }

    public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);

    public class WizardPageChangingEventArgs : EventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            this.PrevPage = prevPage;
            this.Page = page;
            this.Direction = direction;
        }

        public BaseWizardPage PrevPage { get; private set; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            this.PrevPage = prevPage;
            this.Page = page;
            this.Direction = direction;
        }

        public BaseWizardPage PrevPage { get; private set; }
        public BaseWizardPage Page { get; private set; }
        public Direction Direction { get; private set; }
    }

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    /// <summary>A page of the wizard; its Allow* flags enable the buttons while it is shown.</summary>
    public class BaseWizardPage : Panel
    {
        private bool allowBack = true, allowNext = true, allowCancel = true, allowFinish = true;

        public event WizardPageValidatingEventHandler PageValidating;
        public event EventHandler PageInit;

        public WizardControl Owner { get; internal set; }

        public bool AllowBack { get { return this.allowBack; } set { this.allowBack = value; this.Avisar(); } }
        public bool AllowNext { get { return this.allowNext; } set { this.allowNext = value; this.Avisar(); } }
        public bool AllowCancel { get { return this.allowCancel; } set { this.allowCancel = value; this.Avisar(); } }
        public bool AllowFinish { get { return this.allowFinish; } set { this.allowFinish = value; this.Avisar(); } }

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; this.Avisar(); }
        }

        internal void ValidarPagina(WizardPageValidatingEventArgs e)
        {
            if (this.PageValidating != null)
            {
                this.PageValidating(this, e);
            }
        }

        internal void IniciarPagina()
        {
            if (this.PageInit != null)
            {
                this.PageInit(this, EventArgs.Empty);
            }
        }

        private void Avisar()
        {
            if (this.Owner != null)
            {
                this.Owner.ActualizarBotones();
            }
        }
    }

    public class WizardPage : BaseWizardPage
    {
        /// <summary>
        /// DescriptionText is stored but never shown by this stub; DevExpress shows it under the
        /// page title in the wizard's header.
        /// </summary>
        public string DescriptionText { get; set; }
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        /// <summary>
        /// IntroductionText and ProceedText are stored but never drawn here. In DevExpress, both
        /// texts are shown on the welcome page.
        /// </summary>
        public string IntroductionText { get; set; }
        public string ProceedText { get; set; }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        /// <summary>
        /// FinishText and ProceedText are stored but never drawn here. In DevExpress, both texts
        /// are shown on the completion page.
        /// </summary>
        public string FinishText { get; set; }
        public string ProceedText { get; set; }
    }

    public class WizardPageCollection : CollectionBase
    {
        private readonly WizardControl owner;

        internal WizardPageCollection(WizardControl owner)
        {
            this.owner = owner;
        }

        public BaseWizardPage this[int index]
        {
            get { return (BaseWizardPage)this.List[index]; }
        }

        public int Add(BaseWizardPage page)
        {
            return this.List.Add(page);
        }

        public void AddRange(BaseWizardPage[] pages)
        {
            foreach (BaseWizardPage page in pages)
            {
                this.List.Add(page);
            }
        }

        public int IndexOf(BaseWizardPage page)
        {
            return this.List.IndexOf(page);
        }

        public bool Contains(BaseWizardPage page)
        {
            return this.List.Contains(page);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            this.owner.PaginaAgregada((BaseWizardPage)value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            this.owner.PaginaQuitada((BaseWizardPage)value);
        }
    }

    public class WizardControl : Control, ISupportInitialize
    {
        private const int AltoCabecera = 48, AltoBotonera = 44;
        private readonly Label titulo = new Label();
        private readonly Panel botonera = new Panel();
        private readonly Button botonAtras = new Button();
        private readonly Button botonSiguiente = new Button();
        private readonly Button botonCancelar = new Button();
        private BaseWizardPage seleccionada;
        private string nextText = "&Next >", finishText = "&Finish", cancelText = "Cancel", previousText = "< &Back";

        public WizardControl()
        {
            this.Pages = new WizardPageCollection(this);
            this.LookAndFeel = new UserLookAndFeel();
            this.titulo.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.titulo.TextAlign = ContentAlignment.MiddleLeft;
            this.titulo.Padding = new Padding(12, 0, 0, 0);
            this.titulo.BackColor = SystemColors.Window;
            foreach (Button boton in new[] { this.botonAtras, this.botonSiguiente, this.botonCancelar })
            {
                boton.Size = new Size(90, 26);
                this.botonera.Controls.Add(boton);
            }
            this.botonAtras.Click += delegate { this.Atras(); };
            this.botonSiguiente.Click += delegate { this.SiguienteOFinalizar(); };
            this.botonCancelar.Click += delegate { this.Cancelar(); };
            this.Controls.Add(this.titulo);
            this.Controls.Add(this.botonera);
            this.ActualizarBotones();
        }

        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;

        public WizardPageCollection Pages { get; private set; }
        /// <summary>
        /// LookAndFeel is created here but never read by this stub, so skin or style settings made
        /// through it change nothing. In DevExpress, these settings decide how the wizard is
        /// painted.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; private set; }
        /// <summary>
        /// WizardStyle is stored but never read, so the layout is the same for both values. In
        /// DevExpress, it switches the wizard between the Wizard 97 and Aero appearances.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }

        public string NextText { get { return this.nextText; } set { this.nextText = value; this.ActualizarBotones(); } }
        public string FinishText { get { return this.finishText; } set { this.finishText = value; this.ActualizarBotones(); } }
        public string CancelText { get { return this.cancelText; } set { this.cancelText = value; this.ActualizarBotones(); } }
        public string PreviousText { get { return this.previousText; } set { this.previousText = value; this.ActualizarBotones(); } }

        /// <summary>The shown page; setting it switches with the changing/changed events.</summary>
        public BaseWizardPage SelectedPage
        {
            get { return this.seleccionada; }
            set
            {
                if (value == null || value == this.seleccionada || !this.Pages.Contains(value))
                {
                    return;
                }
                Direction direccion = this.seleccionada != null && this.Pages.IndexOf(value) < this.Pages.IndexOf(this.seleccionada) ? Direction.Backward : Direction.Forward;
                this.Cambiar(value, direccion);
            }
        }

        /// <summary>Next (or Finish on the completion page), as its button does.</summary>
        public void SiguienteOFinalizar()
        {
            if (this.seleccionada == null)
            {
                return;
            }
            if (this.EsUltima(this.seleccionada))
            {
                if (this.seleccionada.AllowFinish)
                {
                    this.Finalizar();
                }
                return;
            }
            if (!this.seleccionada.AllowNext)
            {
                return;
            }
            WizardCommandButtonClickEventArgs e = new WizardCommandButtonClickEventArgs(this.seleccionada);
            if (this.NextClick != null)
            {
                this.NextClick(this, e);
            }
            if (!e.Handled)
            {
                this.Avanzar(Direction.Forward);
            }
        }

        /// <summary>Back, as its button does.</summary>
        public void Atras()
        {
            if (this.seleccionada == null || !this.seleccionada.AllowBack || this.Pages.IndexOf(this.seleccionada) <= 0)
            {
                return;
            }
            WizardCommandButtonClickEventArgs e = new WizardCommandButtonClickEventArgs(this.seleccionada);
            if (this.PrevClick != null)
            {
                this.PrevClick(this, e);
            }
            if (!e.Handled)
            {
                this.Avanzar(Direction.Backward);
            }
        }

        /// <summary>Cancel, as its button does: raises CancelClick (closing is left to its handler).</summary>
        public void Cancelar()
        {
            if (this.seleccionada != null && !this.seleccionada.AllowCancel)
            {
                return;
            }
            if (this.CancelClick != null)
            {
                this.CancelClick(this, new CancelEventArgs());
            }
        }

        private void Finalizar()
        {
            WizardPageValidatingEventArgs validacion = new WizardPageValidatingEventArgs(Direction.Forward);
            if (!this.Validar(validacion))
            {
                return;
            }
            if (this.FinishClick != null)
            {
                this.FinishClick(this, new CancelEventArgs());
            }
        }

        private bool Validar(WizardPageValidatingEventArgs validacion)
        {
            this.seleccionada.ValidarPagina(validacion);
            if (!validacion.Valid)
            {
                if (!string.IsNullOrEmpty(validacion.ErrorText))
                {
                    // This stub ignores ErrorIconType and always shows the error icon in the
                    // message box. In DevExpress, that property chooses the icon shown with the
                    // error text.
                    XtraMessageBox.Show(this.FindForm(), validacion.ErrorText, this.seleccionada.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
            return true;
        }

        private void Avanzar(Direction direccion)
        {
            int indice = this.Pages.IndexOf(this.seleccionada) + (direccion == Direction.Forward ? 1 : -1);
            if (indice < 0 || indice >= this.Pages.Count)
            {
                return;
            }
            if (!this.Validar(new WizardPageValidatingEventArgs(direccion)))
            {
                return;
            }
            this.Cambiar(this.Pages[indice], direccion);
        }

        private void Cambiar(BaseWizardPage destino, Direction direccion)
        {
            BaseWizardPage anterior = this.seleccionada;
            WizardPageChangingEventArgs cambio = new WizardPageChangingEventArgs(anterior, destino, direccion);
            if (this.SelectedPageChanging != null)
            {
                this.SelectedPageChanging(this, cambio);
            }
            if (cambio.Cancel || cambio.Page == null || cambio.Page == anterior)
            {
                return;
            }
            this.Mostrar(cambio.Page);
            if (this.SelectedPageChanged != null)
            {
                this.SelectedPageChanged(this, new WizardPageChangedEventArgs(anterior, cambio.Page, direccion));
            }
        }

        private void Mostrar(BaseWizardPage pagina)
        {
            this.seleccionada = pagina;
            foreach (BaseWizardPage p in this.Pages)
            {
                p.Visible = p == pagina;
            }
            this.ActualizarBotones();
            this.PerformLayout();
            pagina.IniciarPagina();
        }

        private bool EsUltima(BaseWizardPage pagina)
        {
            return pagina is CompletionWizardPage || this.Pages.IndexOf(pagina) == this.Pages.Count - 1;
        }

        internal void ActualizarBotones()
        {
            BaseWizardPage p = this.seleccionada;
            bool ultima = p != null && this.EsUltima(p);
            this.titulo.Text = p == null ? string.Empty : p.Text;
            this.botonAtras.Text = this.previousText;
            this.botonSiguiente.Text = ultima ? this.finishText : this.nextText;
            this.botonCancelar.Text = this.cancelText;
            this.botonAtras.Enabled = p != null && p.AllowBack && this.Pages.IndexOf(p) > 0;
            this.botonSiguiente.Enabled = p != null && (ultima ? p.AllowFinish : p.AllowNext);
            this.botonCancelar.Enabled = p == null || p.AllowCancel;
        }

        internal void PaginaAgregada(BaseWizardPage pagina)
        {
            pagina.Owner = this;
            if (!this.Controls.Contains(pagina))
            {
                this.Controls.Add(pagina);
            }
            if (this.seleccionada == null)
            {
                this.Mostrar(pagina);
            }
            else
            {
                pagina.Visible = false;
                this.ActualizarBotones();
            }
        }

        internal void PaginaQuitada(BaseWizardPage pagina)
        {
            pagina.Owner = null;
            this.Controls.Remove(pagina);
            if (this.seleccionada == pagina)
            {
                this.seleccionada = null;
                if (this.Pages.Count > 0)
                {
                    this.Mostrar(this.Pages[0]);
                }
            }
            this.ActualizarBotones();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            BaseWizardPage pagina = e.Control as BaseWizardPage;
            if (pagina != null && pagina != this.seleccionada)
            {
                pagina.Visible = this.seleccionada == null && this.Pages.Count == 0;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle area = this.ClientRectangle;
            this.titulo.SetBounds(0, 0, area.Width, AltoCabecera);
            this.botonera.SetBounds(0, Math.Max(AltoCabecera, area.Height - AltoBotonera), area.Width, AltoBotonera);
            int x = area.Width - 12;
            foreach (Button boton in new[] { this.botonCancelar, this.botonSiguiente, this.botonAtras })
            {
                x -= boton.Width;
                boton.Location = new Point(x, (AltoBotonera - boton.Height) / 2);
                x -= boton == this.botonSiguiente ? 16 : 6;
            }
            Rectangle contenido = new Rectangle(0, AltoCabecera, area.Width, Math.Max(0, area.Height - AltoCabecera - AltoBotonera));
            foreach (BaseWizardPage pagina in this.Pages)
            {
                pagina.Bounds = contenido;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.PerformLayout();
        }
    }
}
