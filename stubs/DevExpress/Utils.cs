// Stand-in for DevExpress (commercial WinForms suite, not served by any registry), written for this
// project: DevExpress.Utils, DevExpress.LookAndFeel and DevExpress.Skins, the look-and-feel and
// appearance types the program's designers set. They are plain properties; an appearance's colours
// and font are passed on to the control that owns it.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours, font and text options of a control part.</summary>
    public class AppearanceObject
    {
        private Color backColor = Color.Empty, foreColor = Color.Empty;
        private Font font;

        public AppearanceObject()
        {
            this.Options = new AppearanceOptions();
            this.TextOptions = new TextOptions();
        }

        /// <summary>Raised when a colour or the font changes, so the owner can show it.</summary>
        internal event EventHandler Cambio;

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        /// <summary>
        /// BackColor2, BorderColor and TextOptions are only stored and never reach a control,
        /// whereas DevExpress paints gradients, borders and text alignment from them.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        /// <summary>
        /// Setting BackColor, ForeColor or Font here leaves the matching Options flag as it is,
        /// unlike DevExpress, where setting such a property also turns its Use flag on; Aplicar
        /// passes on any non-empty colour or font whatever the flags say.
        /// </summary>
        public Color BackColor { get { return this.backColor; } set { this.backColor = value; this.Avisar(); } }
        public Color ForeColor { get { return this.foreColor; } set { this.foreColor = value; this.Avisar(); } }
        public Font Font { get { return this.font; } set { this.font = value; this.Avisar(); } }

        private void Avisar()
        {
            if (this.Cambio != null)
            {
                this.Cambio(this, EventArgs.Empty);
            }
        }

        /// <summary>Passes the set colours and font on to a control.</summary>
        internal void Aplicar(System.Windows.Forms.Control control)
        {
            if (!this.backColor.IsEmpty) control.BackColor = this.backColor;
            if (!this.foreColor.IsEmpty) control.ForeColor = this.foreColor;
            if (this.font != null) control.Font = this.font;
        }

        internal void Vincular(System.Windows.Forms.Control control)
        {
            this.Cambio += delegate { this.Aplicar(control); };
        }
    }

    public class FormatInfo
    {
        public FormatInfo()
        {
            this.FormatString = string.Empty;
        }

        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        /// <summary>Formats a value by FormatString ("n2" or "{0:n2}"); other values as text.</summary>
        public string Formatear(object valor)
        {
            if (valor == null || valor is DBNull)
            {
                return string.Empty;
            }
            if (this.FormatType != FormatType.None && !string.IsNullOrEmpty(this.FormatString))
            {
                object v = valor;
                decimal numero;
                if (this.FormatType == FormatType.Numeric && v is string && decimal.TryParse((string)v, out numero))
                {
                    v = numero;
                }
                if (this.FormatString.Contains("{0"))
                {
                    return string.Format(this.FormatString, v);
                }
                IFormattable formateable = v as IFormattable;
                if (formateable != null)
                {
                    return formateable.ToString(this.FormatString, null);
                }
            }
            return valor.ToString();
        }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A component that supplies context menus to editors (the ribbon).</summary>
    public interface IDXMenuManager
    {
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal, Hot, Pressed, Disabled, Selected }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public class UserLookAndFeel
    {
        public UserLookAndFeel()
        {
            this.SkinName = "DevExpress Style";
            this.Style = LookAndFeelStyle.Skin;
            this.UseDefaultLookAndFeel = true;
        }

        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
        public bool UseWindowsXPTheme { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel()
        {
            this.LookAndFeel = new UserLookAndFeel();
        }

        public DefaultLookAndFeel(IContainer container) : this()
        {
            container.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>
        /// Does nothing here, unlike DevExpress, where it turns on skinned form title bars and
        /// borders.
        /// </summary>
        public static void EnableFormSkins()
        {
        }
    }
}
