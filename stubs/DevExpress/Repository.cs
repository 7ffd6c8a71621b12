// Stand-in for DevExpress WinForms editor settings (DevExpress.XtraEditors.Repository and
// .Controls), built on System.Windows.Forms from the project's callers; this is not the vendor's
// code. A RepositoryItem holds an editor's settings and tells its editor when they change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, DropDown, Plus, Minus, Delete, OK, Undo, Redo, Search, Clear, Separator }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum ProgressViewStyle { Solid, Broken, SolidOverlay }
    public enum ShowDropDown { Never, SingleClick, DoubleClick }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum CheckBoxStyle { Default, SvgCheckBox, SvgCheckBox1, SvgCheckBox2, SvgToggle, SvgStar, SvgHeart, SvgFlag, SvgLock, SvgThumb, SvgRadio, Custom }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    /// <summary>A button of a ButtonEdit.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public int Width { get; set; } = -1;
        public BorderStyles ButtonStyle { get; set; }
        /// <summary>The button's place in its collection.</summary>
        public int Index { get { return Collection != null ? Collection.IndexOf(this) : -1; } }
        internal EditorButtonCollection Collection;
        public event EventHandler Click;
        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "v";
                    case ButtonPredefines.Up: return "^";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "x";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "ok";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.Glyph: return "";
                    default: return "...";
                }
            }
        }
    }

    /// <summary>A list that says when it changes.</summary>
    public class NotifyList<T> : Collection<T>
    {
        int _lock;
        public event EventHandler Changed;
        protected void OnChanged() { if (_lock == 0) Changed?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        public void AddRange(IEnumerable<T> items) { _lock++; foreach (T i in items) Add(i); _lock--; OnChanged(); }
        public void BeginUpdate() { _lock++; }
        public void EndUpdate() { if (_lock > 0) _lock--; OnChanged(); }
    }

    public class EditorButtonCollection : NotifyList<EditorButton>
    {
        protected override void InsertItem(int index, EditorButton item) { item.Collection = this; base.InsertItem(index, item); }
        public void AddRange(EditorButton[] buttons) { base.AddRange(buttons); }
        public EditorButton this[string caption] { get { foreach (EditorButton b in this) if (b.Caption == caption) return b; return null; } }
    }

    /// <summary>The items of a combo box (any objects).</summary>
    public class ComboBoxItemCollection : NotifyList<object>
    {
        public void AddRange(object[] items) { base.AddRange(items); }
        public void AddRange(ICollection items) { foreach (object o in items) Add(o); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public RadioGroupItem(object value, string description, bool enabled, object tag) : this(value, description, enabled) { Tag = tag; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() { return Description; }
    }

    public class RadioGroupItemCollection : NotifyList<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) { base.AddRange(items); }
    }

    /// <summary>A check-box item: a value, its description shown to the user, and its check state.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value) { CheckState = isChecked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, System.Windows.Forms.CheckState checkState) : this(value, description) { CheckState = checkState; }
        public CheckedListBoxItem(object value, string description, System.Windows.Forms.CheckState checkState, bool enabled) : this(value, description, checkState) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public System.Windows.Forms.CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        /// <summary>The description, or the value when there is none.</summary>
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public class CheckedListBoxItemCollection : NotifyList<object>
    {
        public new CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)base[index]; } set { base[index] = value; } }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item as CheckedListBoxItem ?? new CheckedListBoxItem(item)); }
        public void AddRange(CheckedListBoxItem[] items) { base.AddRange(items); }
        public void Add(object value, string description) { Add(new CheckedListBoxItem(value, description)); }
        public void Add(object value, bool isChecked) { Add(new CheckedListBoxItem(value, isChecked)); }
        public void Add(object value, string description, System.Windows.Forms.CheckState state, bool enabled) { Add(new CheckedListBoxItem(value, description, state, enabled)); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; private set; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; AcceptValue = true; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, System.Windows.Forms.CheckState state) { Index = index; State = state; }
        public int Index { get; private set; }
        public System.Windows.Forms.CheckState State { get; private set; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    /// <summary>Drawing of one item of a combo box's list.</summary>
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, Rectangle bounds, int index, object item, AppearanceObject appearance)
        { Graphics = graphics; Bounds = bounds; Index = index; Item = item; Appearance = appearance; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public int Index { get; private set; }
        public object Item { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
}

namespace DevExpress.XtraEditors.Repository
{
    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>
    /// An editor's input mask. Only numeric masks act here: "d" takes whole numbers, "n2" or "f3"
    /// numbers with at most that many places (two without a count); the mask also writes the
    /// value when UseMaskAsDisplayFormat is set.
    /// </summary>
    public class MaskProperties
    {
        public string EditMask { get; set; }
        public DevExpress.XtraEditors.Mask.MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }

        /// <summary>
        /// Only a numeric mask counts in this stub, so it lets any text through under DateTime,
        /// RegEx and the other mask types, while DevExpress limits input under those too.
        /// </summary>
        bool IsNumeric { get { return MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric && !string.IsNullOrEmpty(EditMask); } }

        int Decimals
        {
            get
            {
                if (char.ToLower(EditMask[0]) == 'd') return 0;
                int places;
                return int.TryParse(EditMask.Substring(1), out places) ? places : 2;
            }
        }

        /// <summary>True when the text may stand in the editor: anything without a numeric mask.</summary>
        internal bool Accepts(string text)
        {
            if (!IsNumeric) return true;
            string pattern = Decimals > 0 ? @"^-?[\d,]*(\.\d{0," + Decimals + "})?$" : @"^-?[\d,]*$";
            return System.Text.RegularExpressions.Regex.IsMatch(text, pattern);
        }

        /// <summary>The value written by a numeric mask, or null where none applies.</summary>
        internal string Format(object value)
        {
            decimal number;
            // Only numeric masks write the value in this stub; in DevExpress,
            // UseMaskAsDisplayFormat also writes values with a DateTime mask.
            if (!UseMaskAsDisplayFormat || !IsNumeric || !decimal.TryParse(Convert.ToString(value), out number)) return null;
            return char.ToLower(EditMask[0]) == 'd' ? decimal.Truncate(number).ToString("F0") : number.ToString(EditMask);
        }
    }

    /// <summary>The settings of an editor. Changes are passed on to the editor that owns them.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool _readOnly;
        int _init;
        public RepositoryItem() { }

        public BaseEdit OwnerEdit { get; private set; }
        internal void SetOwnerEdit(BaseEdit edit) { OwnerEdit = edit; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; OnChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public string NullText { get; set; }
        public virtual string EditorTypeName { get { return GetType().Name.Replace("RepositoryItem", ""); } }
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public Padding Padding { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler Click;
        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyDown;
        public event CancelEventHandler Validating;
        internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }

        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }

        /// <summary>The text that shows a value: DisplayFormat, then CustomDisplayText.</summary>
        public virtual string GetDisplayText(object value)
        {
            string text;
            if (value == null || value is DBNull) text = "";
            else if (!string.IsNullOrEmpty(DisplayFormat.FormatString) && value is IFormattable f)
            {
                try { text = DisplayFormat.FormatString.Contains("{") ? string.Format(DisplayFormat.FormatString, value) : f.ToString(DisplayFormat.FormatString, null); }
                catch (FormatException) { text = value.ToString(); }
            }
            else text = value.ToString();
            if (CustomDisplayText != null)
            {
                CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, text);
                CustomDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        protected void OnChanged() { if (_init == 0) OwnerEdit?.OnPropertiesChanged(); }
        public void BeginInit() { _init++; }
        public void EndInit() { if (_init > 0) _init--; OnChanged(); }
        public void BeginUpdate() { BeginInit(); }
        public void EndUpdate() { EndInit(); }
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            _readOnly = item._readOnly; AutoHeight = item.AutoHeight; NullText = item.NullText;
            Appearance.Assign(item.Appearance);
        }
        public virtual BaseEdit CreateEditor() { return new TextEdit(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int _maxLength;
        char _passwordChar;
        bool _useSystemPasswordChar;
        CharacterCasing _casing;
        public int MaxLength { get { return _maxLength; } set { _maxLength = value; OnChanged(); } }
        public char PasswordChar { get { return _passwordChar; } set { _passwordChar = value; OnChanged(); } }
        public bool UseSystemPasswordChar { get { return _useSystemPasswordChar; } set { _useSystemPasswordChar = value; OnChanged(); } }
        public CharacterCasing CharacterCasing { get { return _casing; } set { _casing = value; OnChanged(); } }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public override BaseEdit CreateEditor() { return new TextEdit(); }
        public override string GetDisplayText(object value) { return base.GetDisplayText(Mask.Format(value) ?? value); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public override BaseEdit CreateEditor() { return new MemoEdit(); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles _style;
        public RepositoryItemButtonEdit() { Buttons.Add(new EditorButton()); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return _style; } set { _style = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); }
        public override BaseEdit CreateEditor() { return new ButtonEdit(); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        public event ClosedEventHandler Closed;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        internal void RaisePopup(object sender) { Popup?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseClosed(object sender, ClosedEventArgs e) { Closed?.Invoke(sender, e); }
        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { QueryPopUp?.Invoke(sender, e); }
        /// <summary>Takes the other item's settings and its popup handlers, as an in-place editor does.</summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (!(item is RepositoryItemPopupBase other)) return;
            Closed += other.Closed;
            QueryPopUp += other.QueryPopUp;
            Popup += other.Popup;
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool AutoComplete { get; set; } = true;
        public ShowDropDown ShowDropDown { get; set; }
        public bool SelectAllItemOnClick { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public event ListBoxDrawItemEventHandler DrawItem;
        internal bool HasDrawItem { get { return DrawItem != null; } }
        internal void RaiseDrawItem(object sender, ListBoxDrawItemEventArgs e) { DrawItem?.Invoke(sender, e); }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); }
        public override BaseEdit CreateEditor() { return new ComboBoxEdit(); }
    }

    public class VistaTimeProperties
    {
        public string EditMask { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public VistaTimeProperties VistaTimeProperties { get; } = new VistaTimeProperties();
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public override BaseEdit CreateEditor() { return new DateEdit(); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override BaseEdit CreateEditor() { return new TimeEdit(); }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public bool ShowMoreColorsButton { get; set; } = true;
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public override BaseEdit CreateEditor() { return new ColorPickEdit(); }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public override BaseEdit CreateEditor() { return new PopupContainerEdit(); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPopupContainerEdit other) PopupControl = other.PopupControl;
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public override BaseEdit CreateEditor() { return new CheckedComboBoxEdit(); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal _min, _max, _inc = 1;
        bool _isFloat = true;
        public RepositoryItemSpinEdit() { Buttons.Clear(); }
        public decimal MinValue { get { return _min; } set { _min = value; OnChanged(); } }
        public decimal MaxValue { get { return _max; } set { _max = value; OnChanged(); } }
        public decimal Increment { get { return _inc; } set { _inc = value; OnChanged(); } }
        public bool IsFloatValue { get { return _isFloat; } set { _isFloat = value; OnChanged(); } }
        public override BaseEdit CreateEditor() { return new SpinEdit(); }
    }

    public class RepositoryItemSearchControl : RepositoryItemButtonEdit
    {
        public RepositoryItemSearchControl() { Buttons.Clear(); }
        public override BaseEdit CreateEditor() { return new SearchControl(); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string _caption;
        public string Caption { get { return _caption; } set { _caption = value; OnChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); CheckStateChanged?.Invoke(sender, EventArgs.Empty); }
        public override BaseEdit CreateEditor() { return new CheckEdit(); }
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); }
        public override BaseEdit CreateEditor() { return new RadioGroup(); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode _mode;
        public PictureSizeMode SizeMode { get { return _mode; } set { _mode = value; OnChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public override BaseEdit CreateEditor() { return new PictureEdit(); }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int _min, _max = 100;
        public int Minimum { get { return _min; } set { _min = value; OnChanged(); } }
        public int Maximum { get { return _max; } set { _max = value; OnChanged(); } }
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public override BaseEdit CreateEditor() { return new ProgressBarControl(); }
    }

    public class RepositoryItemHypertextLabel : RepositoryItem { }

    /// <summary>The repository of a grid or tree: editors that columns share.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
    }
}
