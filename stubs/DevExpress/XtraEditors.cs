// Stand-in for DevExpress (commercial WinForms suite, not served by any registry), written for this
// project: DevExpress.XtraEditors and its Controls, Mask and Repository namespaces, built on plain
// System.Windows.Forms controls with only the members the program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates DevExpress editors with ordinary WinForms controls: each control carries appearance
    /// and look-and-feel objects and maps only a few settings onto the base control. Settings live
    /// in repository items, which reach their editor through internal callbacks: a MaxLength change
    /// resizes the TextBox limit, and any change to the radio items rebuilds the group's buttons.
    /// XtraMessageBox hands its text to the WinForms MessageBox unless a test has set a replacement
    /// answer.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Vincular(this);
            this.LookAndFeel = new UserLookAndFeel();
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Vincular(this);
            this.LookAndFeel = new UserLookAndFeel();
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    /// <summary>Shows the message through MessageBox.</summary>
    public static class XtraMessageBox
    {
        /// <summary>Stand-in only: when set (by tests), answers in place of the shown box.</summary>
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Respuesta;

        public static DialogResult Show(string text)
        {
            return Show(null, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (Respuesta != null)
            {
                return Respuesta(text, caption, buttons, icon);
            }
            return owner == null ? MessageBox.Show(text, caption, buttons, icon) : MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    public class SimpleButton : Button
    {
        private readonly ToolTip ayuda = new ToolTip();
        private string toolTip = string.Empty;

        public SimpleButton()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Vincular(this);
            this.LookAndFeel = new UserLookAndFeel();
            this.AllowFocus = true;
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        /// <summary>
        /// Only stored, so the button's look never changes, whereas the real SimpleButton draws the
        /// border style chosen here.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        public bool AllowFocus { get { return this.GetStyle(ControlStyles.Selectable); } set { this.SetStyle(ControlStyles.Selectable, value); } }

        public string ToolTip
        {
            get { return this.toolTip; }
            set
            {
                this.toolTip = value ?? string.Empty;
                this.ayuda.SetToolTip(this, this.toolTip);
            }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Vincular(this);
            this.LookAndFeel = new UserLookAndFeel();
            this.AutoSize = true;
            this.BackColor = Color.Transparent;
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        /// <summary>
        /// Only stored and never drawn, whereas the real LabelControl paints the chosen border.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// Horizontal and Vertical both just switch AutoSize on and read back as Default, whereas
        /// the real label keeps and honours each mode separately.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return this.AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; }
            set { this.AutoSize = value != LabelAutoSizeMode.None; }
        }
        /// <summary>
        /// Both line settings are only stored, so no line is ever drawn, unlike the real
        /// LabelControl, which draws a line beside its text when LineVisible is set.
        /// </summary>
        public bool LineVisible { get; set; }
        public bool ShowLineShadow { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles estiloBorde;

        public PanelControl()
        {
            this.Appearance = new AppearanceObject();
            this.Appearance.Vincular(this);
            this.LookAndFeel = new UserLookAndFeel();
            this.BorderStyle = BorderStyles.Default;
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return this.estiloBorde; }
            set
            {
                this.estiloBorde = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : (value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PictureEdit : PictureBox
    {
        private object editValue;

        public PictureEdit()
        {
            this.Properties = new RepositoryItemPictureEdit();
            this.LookAndFeel = new UserLookAndFeel();
            this.SizeMode = PictureBoxSizeMode.Zoom;
        }

        public RepositoryItemPictureEdit Properties { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public IDXMenuManager MenuManager { get; set; }

        /// <summary>The picture, as an Image or the bytes of one.</summary>
        public object EditValue
        {
            get { return this.editValue; }
            set
            {
                this.editValue = value;
                this.Image = Imagenes.DesdeValor(value);
            }
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            this.Properties = new RepositoryItemTextEdit();
            // A MaxLength of 0 falls back to 32767, the TextBox default, whereas in the real
            // TextEdit 0 means no limit at all.
            this.Properties.AlCambiarLongitud = delegate { this.MaxLength = this.Properties.MaxLength > 0 ? this.Properties.MaxLength : 32767; };
            this.Properties.Appearance.Vincular(this);
            this.LookAndFeel = new UserLookAndFeel();
        }

        /// <summary>
        /// Of these settings, only MaxLength, Mask, Appearance and the disabled ForeColor take
        /// effect; Properties.ReadOnly, for example, never makes this box read-only as it does in
        /// the real editor.
        /// </summary>
        public RepositoryItemTextEdit Properties { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        public event EventHandler EditValueChanged;

        /// <summary>
        /// Always gives back the text as a string, whereas the real TextEdit keeps the object that
        /// was assigned, so an int set here reads back as its text.
        /// </summary>
        public object EditValue
        {
            get { return this.Text; }
            set { this.Text = value == null ? string.Empty : value.ToString(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (this.EditValueChanged != null)
            {
                this.EditValueChanged(this, e);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!this.Properties.AppearanceDisabled.ForeColor.IsEmpty && !this.Enabled)
            {
                this.ForeColor = this.Properties.AppearanceDisabled.ForeColor;
            }
        }

        /// <summary>With a RegEx mask, a typed character is refused when the text it gives no longer matches.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            MaskProperties mascara = this.Properties.Mask;
            // Only RegEx masks are enforced; Numeric, DateTime and the other mask types have no
            // effect here, unlike in the real editor.
            if (e.Handled || char.IsControl(e.KeyChar) || mascara.MaskType != MaskType.RegEx || string.IsNullOrEmpty(mascara.EditMask))
            {
                return;
            }
            string texto = this.Text.Substring(0, this.SelectionStart) + e.KeyChar + this.Text.Substring(this.SelectionStart + this.SelectionLength);
            // The whole text must match the pattern after every key, so with the mask \d{3} the
            // first digit "1" is refused. The real RegEx mask accepts an incomplete entry that can
            // still grow into a match.
            if (!Regex.IsMatch(texto, "^(?:" + mascara.EditMask + ")$"))
            {
                e.Handled = true;
            }
        }
    }

    public class RadioGroup : Panel
    {
        private readonly List<RadioButton> botones = new List<RadioButton>();
        private int selectedIndex = -1;
        private object editValue;

        public RadioGroup()
        {
            this.Properties = new RepositoryItemRadioGroup();
            this.Properties.Items.AlCambiar = this.Construir;
            this.Properties.Appearance.Vincular(this);
            this.LookAndFeel = new UserLookAndFeel();
        }

        public RepositoryItemRadioGroup Properties { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public int SelectedIndex
        {
            get { return this.selectedIndex; }
            set
            {
                if (value < -1 || value >= this.Properties.Items.Count || value == this.selectedIndex)
                {
                    return;
                }
                this.selectedIndex = value;
                this.editValue = value >= 0 ? this.Properties.Items[value].Value : null;
                for (int i = 0; i < this.botones.Count; i++)
                {
                    this.botones[i].Checked = i == value;
                }
                if (this.SelectedIndexChanged != null) this.SelectedIndexChanged(this, EventArgs.Empty);
                if (this.EditValueChanged != null) this.EditValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The value of the selected item; setting it selects the item with that value.</summary>
        public object EditValue
        {
            get { return this.editValue; }
            set
            {
                int indice = this.Properties.Items.IndiceDe(value);
                if (indice >= 0)
                {
                    this.SelectedIndex = indice;
                }
                this.editValue = value;
            }
        }

        private void Construir()
        {
            foreach (RadioButton boton in this.botones)
            {
                this.Controls.Remove(boton);
                boton.Dispose();
            }
            this.botones.Clear();
            for (int i = 0; i < this.Properties.Items.Count; i++)
            {
                int indice = i;
                RadioButton boton = new RadioButton { Text = this.Properties.Items[i].Description, AutoSize = true, Checked = i == this.selectedIndex };
                boton.CheckedChanged += delegate { if (boton.Checked) this.SelectedIndex = indice; };
                this.botones.Add(boton);
                this.Controls.Add(boton);
            }
            if (this.selectedIndex < 0)
            {
                int indiceValor = this.Properties.Items.IndiceDe(this.editValue);
                if (indiceValor >= 0)
                {
                    this.selectedIndex = indiceValor;
                    this.botones[indiceValor].Checked = true;
                }
            }
            this.PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int n = this.botones.Count;
            if (n == 0)
            {
                return;
            }
            int alto = Math.Max(1, (this.ClientSize.Height - 4) / n);
            for (int i = 0; i < n; i++)
            {
                this.botones[i].SetBounds(6, 2 + i * alto, Math.Max(10, this.ClientSize.Width - 8), Math.Min(alto, 24));
            }
        }
    }

    internal static class Imagenes
    {
        /// <summary>An Image from an Image or its bytes; anything else gives none.</summary>
        internal static Image DesdeValor(object valor)
        {
            Image imagen = valor as Image;
            if (imagen != null)
            {
                return imagen;
            }
            byte[] bytes = valor as byte[];
            if (bytes != null && bytes.Length > 0)
            {
                try
                {
                    return Image.FromStream(new MemoryStream(bytes));
                }
                catch (ArgumentException)
                {
                }
            }
            return null;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object value, string description)
        {
            this.Value = value;
            this.Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }

        public override string ToString()
        {
            return this.Description;
        }
    }

    public class RadioGroupItemCollection : CollectionBase
    {
        internal Action AlCambiar;

        public RadioGroupItem this[int index]
        {
            get { return (RadioGroupItem)this.List[index]; }
        }

        public int Add(RadioGroupItem item)
        {
            int indice = this.List.Add(item);
            return indice;
        }

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items)
            {
                this.List.Add(item);
            }
        }

        internal int IndiceDe(object valor)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (object.Equals(this[i].Value, valor))
                {
                    return i;
                }
            }
            return -1;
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
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public MaskProperties()
        {
            this.EditMask = string.Empty;
        }

        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor, kept apart so a grid column can share them.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            this.Appearance = new AppearanceObject();
            this.AppearanceDisabled = new AppearanceObject();
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool ReadOnly { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        internal Action AlCambiarLongitud;

        public RepositoryItemTextEdit()
        {
            this.Mask = new MaskProperties();
        }

        public MaskProperties Mask { get; private set; }

        public int MaxLength
        {
            get { return this.maxLength; }
            set
            {
                this.maxLength = value;
                if (this.AlCambiarLongitud != null) this.AlCambiarLongitud();
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
    }

    public class RepositoryItemRichTextEdit : RepositoryItem
    {
        public bool ShowCaretInReadOnly { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            this.Items = new RadioGroupItemCollection();
        }

        public RadioGroupItemCollection Items { get; private set; }
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index]
        {
            get { return (RepositoryItem)this.List[index]; }
        }

        public int Add(RepositoryItem item)
        {
            return this.List.Add(item);
        }

        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
            {
                this.List.Add(item);
            }
        }
    }
}
