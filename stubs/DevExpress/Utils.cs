// Stand-in for DevExpress WinForms (utilities, appearance, look-and-feel, skins), built on
// System.Windows.Forms from the project's callers; this is not the vendor's code. Appearance,
// skins and look-and-feel only keep what is set: nothing is painted from them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindowsLogo }
    public enum CheckState { Unchecked, Checked, Indeterminate }
    public enum BeakPanelBeakLocation { Default, Left, Top, Right, Bottom }

    /// <summary>Which appearance values count as set.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    /// <summary>Colours and font that a caller sets; they are kept, not painted.</summary>
    public class AppearanceObject
    {
        Font _font;
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public Font Font { get { return _font ?? Control.DefaultFont; } set { _font = value; Options.UseFont = value != null; } }
        Color _foreColor;
        /// <summary>Raised when ForeColor is set, so that a control drawing it draws again.</summary>
        internal event EventHandler Changed;
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            _font = source._font; ForeColor = source.ForeColor; BackColor = source.BackColor;
            BackColor2 = source.BackColor2; BorderColor = source.BorderColor; Image = source.Image;
        }
        public Color GetForeColor() { return ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor; }
        public void Reset() { _font = null; ForeColor = BackColor = BackColor2 = BorderColor = Color.Empty; Image = null; }
        /// <summary>
        /// BeginUpdate and EndUpdate batch nothing here: setting ForeColor raises Changed at once,
        /// unlike DevExpress, where change notice waits for EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class ToolTipItem
    {
        public int LeftIndent { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    public class SuperToolTip
    {
        public SuperToolTip() { Items = new System.Collections.Generic.List<ToolTipItem>(); }
        public System.Collections.Generic.List<ToolTipItem> Items { get; private set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        internal string JoinedText()
        {
            string text = "";
            foreach (ToolTipItem item in Items) text += (text.Length > 0 ? "\n" : "") + System.Text.RegularExpressions.Regex.Replace(item.Text ?? "", "<[^>]*>", "");
            return text;
        }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipIconType IconType { get; set; }
        public Image ImageOptions { get; set; }
    }

    /// <summary>Shows tool tips through a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip _tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) { if (container != null) container.Add(this); }
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        public bool AllowHtmlText { get; set; }
        public int AutoPopDelay { get { return _tip.AutoPopDelay; } set { _tip.AutoPopDelay = value; } }
        public int InitialDelay { get { return _tip.InitialDelay; } set { _tip.InitialDelay = value; } }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public bool ShowShadow { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void SetToolTip(Control control, string text) { _tip.SetToolTip(control, text); }
        public void ShowHint(string text, Control control) { if (control != null) _tip.Show(text, control); }
        public void ShowHint(string text, Point location) { Form f = Form.ActiveForm; if (f != null) _tip.Show(text, f, f.PointToClient(location)); }
        public void ShowHint(ToolTipControllerShowEventArgs args, Point location) { ShowHint(args.SuperTip != null ? args.SuperTip.JoinedText() : args.ToolTip, location); }
        /// <summary>Shows the hint beside the mouse pointer.</summary>
        public void ShowHint(ToolTipControllerShowEventArgs args) { ShowHint(args, Cursor.Position); }
        public ToolTipControllerShowEventArgs CreateShowArgs() { return new ToolTipControllerShowEventArgs(); }
        protected override void Dispose(bool disposing) { if (disposing) _tip.Dispose(); base.Dispose(disposing); }
    }

    public enum OptionsLayoutBase { FullLayout }

    public class FlyoutPanelButtonOptions
    {
        public bool ShowExpandButton { get; set; } = true;
    }

    /// <summary>A panel that pops up beside its owner control when asked.</summary>
    public class FlyoutPanel : UserControl
    {
        ToolStripDropDown _drop;
        public FlyoutPanel() { Visible = false; }
        public Control OwnerControl { get; set; }
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public FlyoutPanelButtonOptions OptionsButtonPanel { get; } = new FlyoutPanelButtonOptions();
        public BeakPanelBeakLocation BeakLocation { get; set; }
        public bool IsPopupOpen { get { return _drop != null && _drop.Visible; } }

        /// <summary>
        /// Shows the panel next to OwnerControl, on the side BeakLocation names. A panel without
        /// an owner shows next to the owner of the panel inside it, and shows that panel too.
        /// </summary>
        public void ShowPopup()
        {
            FlyoutPanel inner = OwnerControl == null ? Inner(this) : null;
            Control owner = OwnerControl ?? inner?.OwnerControl;
            if (owner == null || !owner.IsHandleCreated) return;
            if (inner != null) inner.Visible = true;
            // The drop-down is made once: disposing it would dispose the panel it holds.
            if (_drop == null)
            {
                if (Parent != null) Parent.Controls.Remove(this);
                Visible = true;
                _drop = new ToolStripDropDown { AutoClose = true, Padding = System.Windows.Forms.Padding.Empty };
                _drop.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = System.Windows.Forms.Padding.Empty, Padding = System.Windows.Forms.Padding.Empty });
            }
            Point at;
            switch (BeakLocation)
            {
                case BeakPanelBeakLocation.Left: at = new Point(owner.Width, 0); break;
                case BeakPanelBeakLocation.Right: at = new Point(-Width, 0); break;
                case BeakPanelBeakLocation.Bottom: at = new Point(0, -Height); break;
                default: at = new Point(0, owner.Height); break;
            }
            _drop.Show(owner, at);
        }

        /// <summary>The first panel with an owner among the controls inside c.</summary>
        static FlyoutPanel Inner(Control c)
        {
            foreach (Control child in c.Controls)
            {
                FlyoutPanel found = child is FlyoutPanel f && f.OwnerControl != null ? f : Inner(child);
                if (found != null) return found;
            }
            return null;
        }
        public void ShowBeakForm() { ShowPopup(); }
        /// <summary>
        /// The location is ignored in this stub; DevExpress shows the beak form at that point.
        /// </summary>
        public void ShowBeakForm(Point location) { ShowPopup(); }
        public void HidePopup() { _drop?.Close(); }
    }

    public class FlyoutPanelOptions
    {
        public BeakPanelBeakLocation BeakLocation { get; set; }
    }

    public class FlyoutPanelControl : Panel
    {
        public FlyoutPanel FlyoutPanel { get; set; }
    }

    /// <summary>Images kept by index.</summary>
    public class ImageCollection : Component
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { if (container != null) container.Add(this); }
        public System.Collections.Generic.List<Image> Images { get; } = new System.Collections.Generic.List<Image>();
    }

    public class SvgImageCollection : ImageCollection
    {
        public SvgImageCollection() { }
        public SvgImageCollection(IContainer container) : base(container) { }
    }
}

namespace DevExpress.Utils.Controls
{
    public enum ExpandButtonMode { Normal, Inverted }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG picture is not drawn here: it stands in as an empty image.</summary>
    public class SvgImage
    {
        /// <summary>
        /// The path is ignored and no file is read in this stub, so a missing file gives an empty
        /// image where DevExpress fails to load.
        /// </summary>
        public static SvgImage FromFile(string path) { return new SvgImage(); }
        public static SvgImage FromStream(System.IO.Stream stream) { return new SvgImage(); }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; if (click != null) Click += click; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public bool Checked { get; set; }
    }

    public class DXPopupMenu : DXMenuItem
    {
        public System.Collections.Generic.List<DXMenuItem> Items { get; } = new System.Collections.Generic.List<DXMenuItem>();
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Remembers the chosen skin; nothing is restyled.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseWindowsXPTheme { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public event EventHandler StyleChanged;
        public void SetSkinStyle(string skinName) { SkinName = skinName; StyleChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// The palette name is ignored in this stub, unlike DevExpress, which applies that palette
        /// with the skin.
        /// </summary>
        public void SetSkinStyle(string skinName, string paletteName) { SetSkinStyle(skinName); }
    }

    public static class LookAndFeelHelper
    {
        /// <summary>The system colour as the look-and-feel shows it (the plain system colour here).</summary>
        public static Color GetSystemColorEx(UserLookAndFeel lookAndFeel, Color color) { return color; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { if (container != null) container.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class SkinManager
    {
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// Registers nothing in this stub, while DevExpress adds the bonus skins so their names can
        /// be chosen.
        /// </summary>
        public static void Register() { }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.Data.Filtering
{
    public class CriteriaOperator
    {
        /// <summary>
        /// In this stub the text is kept as given and the parameters are ignored, with no syntax
        /// check; DevExpress parses the text into an operator tree and throws on invalid criteria.
        /// </summary>
        public static CriteriaOperator Parse(string text, params object[] parameters) { return new CriteriaOperator { Text = text }; }
        public string Text { get; private set; }
        public override string ToString() { return Text; }
    }
}
