// Stand-in for DevExpress WinForms editors (DevExpress.XtraEditors), built on System.Windows.Forms
// from the project's callers; this is not the vendor's code. Each editor hosts a plain WinForms
// control, keeps EditValue in step with what the control shows and raises the editor events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum DropDownArrowStyle { Default, Show, SplitButton, Hide }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }

    /// <summary>The shared tool tip that editors and buttons use for their ToolTip text.</summary>
    internal static class SharedToolTip
    {
        internal static readonly ToolTip Tip = new ToolTip();
    }

    public class StyleController : Component
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>Common base of the stand-in controls: look-and-feel and tool-tip settings.</summary>
    public class BaseControl : Control, ISupportInitialize
    {
        string _toolTip;
        object _styleController;
        public object StyleController
        {
            get { return _styleController; }
            set { _styleController = value; DevExpress.XtraLayout.LayoutItem.OnStyleControllerSet(this, value); }
        }
        /// <summary>
        /// This LookAndFeel is only stored and is never applied to drawing, unlike DevExpress,
        /// where it picks the skin and paint style the control uses.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ToolTipController ToolTipController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; SharedToolTip.Tip.SetToolTip(this, value); }
        }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>
    /// Base of the editors. Each editor puts one WinForms control inside itself; EditValue is the
    /// value, the inner control shows it, and changes either way raise EditValueChanged.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        readonly RepositoryItem _properties;
        object _editValue;
        protected bool Syncing;
        protected Control Inner;

        public BaseEdit()
        {
            _properties = CreateRepositoryItem();
            _properties.SetOwnerEdit(this);
            Inner = CreateInner();
            if (Inner != null)
            {
                Inner.Dock = DockStyle.Fill;
                Controls.Add(Inner);
                HookInner(Inner);
            }
            Size = new Size(100, 20);
        }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
        protected virtual Control CreateInner() { return null; }

        /// <summary>The inner control's input events are raised as this editor's events.</summary>
        protected void HookInner(Control c)
        {
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.MouseDown += (s, e) => OnMouseDown(e);
            c.MouseUp += (s, e) => OnMouseUp(e);
            c.MouseMove += (s, e) => OnMouseMove(e);
            c.MouseEnter += (s, e) => OnMouseEnter(e);
            c.MouseLeave += (s, e) => OnMouseLeave(e);
            c.DragEnter += (s, e) => OnDragEnter(e);
            c.DragOver += (s, e) => OnDragOver(e);
            c.DragDrop += (s, e) => OnDragDrop(e);
            c.DragLeave += (s, e) => OnDragLeave(e);
        }

        public RepositoryItem Properties { get { return _properties; } }
        public virtual string EditorTypeName { get { return GetType().Name; } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value)) return;
                ChangingEventArgs args = new ChangingEventArgs(_editValue, value);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel) { ShowValue(); return; }
                _editValue = value;
                ShowValue();
                RaiseEditValueChanged();
            }
        }

        /// <summary>Stores a value that came from the inner control, without redrawing it.</summary>
        protected void SetValueFromInner(object value)
        {
            if (Equals(_editValue, value)) return;
            _editValue = value;
            RaiseEditValueChanged();
        }

        protected virtual void RaiseEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            _properties.RaiseEditValueChanged(this);
            base.OnTextChanged(EventArgs.Empty);
        }

        void ShowValue()
        {
            Syncing = true;
            try { ShowValueCore(); }
            finally { Syncing = false; }
        }

        /// <summary>Puts EditValue into the inner control.</summary>
        protected virtual void ShowValueCore() { if (Inner != null) Inner.Text = Text; }

        public override string Text
        {
            get { return _properties.GetDisplayText(_editValue); }
            set { EditValue = value; }
        }

        public void Reset() { EditValue = null; }
        public virtual void SelectAll() { }
        public bool ReadOnly { get { return _properties.ReadOnly; } set { _properties.ReadOnly = value; } }

        /// <summary>Called by Properties when a setting changes.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            if (Inner is TextBoxBase tb) tb.ReadOnly = _properties.ReadOnly;
            else if (Inner != null && !(this is TextEdit)) Inner.Enabled = !_properties.ReadOnly;
            ShowValue();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            _properties.RaiseValidating(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && Inner.CanFocus) Inner.Focus();
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; if (Inner != null) Inner.AllowDrop = value; }
        }
    }

    /// <summary>A one-line text editor over a TextBox.</summary>
    public class TextEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        protected override Control CreateInner()
        {
            TextBox box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            box.TextChanged += (s, e) => { if (!Syncing) SetValueFromInner(box.Text); };
            // A key that would leave text the mask refuses is dropped.
            box.KeyPress += (s, e) =>
            {
                if (char.IsControl(e.KeyChar)) return;
                string next = box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, e.KeyChar.ToString());
                if (!Properties.Mask.Accepts(next)) e.Handled = true;
            };
            return box;
        }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        public TextBoxBase MaskBox { get { return Inner as TextBoxBase; } }
        public int SelectionStart
        {
            get { return MaskBox != null ? MaskBox.SelectionStart : 0; }
            set { if (MaskBox != null) MaskBox.SelectionStart = value; }
        }
        public int SelectionLength
        {
            get { return MaskBox != null ? MaskBox.SelectionLength : 0; }
            set { if (MaskBox != null) MaskBox.SelectionLength = value; }
        }
        public string SelectedText
        {
            get { return MaskBox != null ? MaskBox.SelectedText : ""; }
            set { if (MaskBox != null) MaskBox.SelectedText = value; }
        }
        public override void SelectAll() { MaskBox?.SelectAll(); }
        public void DeselectAll() { MaskBox?.DeselectAll(); }
        public void ScrollToCaret() { MaskBox?.ScrollToCaret(); }

        protected internal override void OnPropertiesChanged()
        {
            if (Inner is TextBox box)
            {
                box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                if (Properties.PasswordChar != '\0') box.PasswordChar = Properties.PasswordChar;
                box.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
                box.CharacterCasing = Properties.CharacterCasing;
            }
            base.OnPropertiesChanged();
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            TextBox box = (TextBox)Inner;
            box.Multiline = true;
            box.AcceptsReturn = true;
            box.ScrollBars = ScrollBars.Vertical;
            Size = new Size(100, 96);
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        public string[] Lines { get { return ((TextBox)Inner).Lines; } set { Text = string.Join(Environment.NewLine, value ?? new string[0]); } }
    }

    /// <summary>A text editor with the buttons of Properties.Buttons at its right.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };

        public ButtonEdit()
        {
            Controls.Add(_buttons);
            Properties.Buttons.Changed += (s, e) => BuildButtons();
            BuildButtons();
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        void BuildButtons()
        {
            _buttons.Controls.Clear();
            bool dropShown = InnerHasDropDown;
            foreach (EditorButton eb in Properties.Buttons)
            {
                if (!eb.Visible) continue;
                if (eb.Kind == ButtonPredefines.Combo || eb.Kind == ButtonPredefines.DropDown)
                {
                    if (dropShown) continue;
                    dropShown = true;
                }
                EditorButton b = eb;
                Button btn = new Button { Text = b.DisplayText, Width = b.Width > 0 ? b.Width : 22, Height = 20, Margin = Padding.Empty, Enabled = b.Enabled, Tag = b, FlatStyle = FlatStyle.Flat };
                if (b.ImageOptions.Image != null) btn.Image = b.ImageOptions.Image;
                if (!string.IsNullOrEmpty(b.ToolTip)) SharedToolTip.Tip.SetToolTip(btn, b.ToolTip);
                btn.MouseDown += (s, e) => OnButtonPressed(b);
                btn.Click += (s, e) => OnButtonClick(b);
                _buttons.Controls.Add(btn);
            }
            _buttons.Visible = _buttons.Controls.Count > 0;
        }

        /// <summary>True where the inner control opens its own drop-down, so no drop-down button is added.</summary>
        protected virtual bool InnerHasDropDown { get { return false; } }

        protected virtual void OnButtonPressed(EditorButton b)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(b);
            ButtonPressed?.Invoke(this, e);
            Properties.RaiseButtonPressed(this, e);
        }

        protected virtual void OnButtonClick(EditorButton b)
        {
            b.RaiseClick();
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(b);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }

        /// <summary>Raises ButtonClick for a button, as a click on it would.</summary>
        public void PerformClick(EditorButton button) { OnButtonClick(button); }

        protected internal override void OnPropertiesChanged()
        {
            if (Inner is TextBox box) box.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            base.OnPropertiesChanged();
            if (Inner is TextBox box2) box2.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
        }
    }

    /// <summary>An editor that can open a drop-down below itself.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown _drop;

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public event ClosedEventHandler Closed;
        public event CloseUpEventHandler CloseUp;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;

        public bool IsPopupOpen { get { return _drop != null && _drop.Visible; } }

        /// <summary>The control shown in the drop-down; null when there is none.</summary>
        protected virtual Control GetPopupContent() { return null; }

        protected override void OnButtonClick(EditorButton b)
        {
            base.OnButtonClick(b);
            if (b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown) ShowPopup();
        }

        public virtual void ShowPopup()
        {
            CancelEventArgs q = new CancelEventArgs();
            QueryPopUp?.Invoke(this, q);
            Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel) return;
            Properties.RaisePopup(this);
            Control content = GetPopupContent();
            if (content == null) return;
            _drop = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty };
            _drop.Items.Add(new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty, Padding = Padding.Empty });
            // A click outside the drop-down accepts it as a click inside does; Escape cancels.
            _drop.Closed += (s, e) => OnPopupClosed(e.CloseReason == ToolStripDropDownCloseReason.ItemClicked || e.CloseReason == ToolStripDropDownCloseReason.AppClicked ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
            Popup?.Invoke(this, EventArgs.Empty);
            if (IsHandleCreated) _drop.Show(this, new Point(0, Height));
        }

        protected virtual void OnPopupClosed(PopupCloseMode mode)
        {
            CloseUpEventArgs cu = new CloseUpEventArgs(EditValue);
            CloseUp?.Invoke(this, cu);
            ClosedEventArgs closed = new ClosedEventArgs(mode);
            Closed?.Invoke(this, closed);
            Properties.RaiseClosed(this, closed);
        }

        public virtual void ClosePopup()
        {
            if (_drop != null && _drop.Visible) _drop.Close(ToolStripDropDownCloseReason.ItemClicked);
            else OnPopupClosed(PopupCloseMode.Normal);
        }
    }

    /// <summary>A combo box over Properties.Items; EditValue is the chosen item.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        int _lastIndex = -1;

        public ComboBoxEdit()
        {
            Properties.Items.Changed += (s, e) => FillInner();
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        protected override Control CreateInner()
        {
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, FormattingEnabled = true };
            box.SelectedIndexChanged += (s, e) =>
            {
                if (Syncing || box.SelectedIndex < 0) return;
                EditValue = Properties.Items[box.SelectedIndex];
            };
            box.TextChanged += (s, e) =>
            {
                if (Syncing || box.SelectedIndex >= 0 || Properties.TextEditStyle != TextEditStyles.Standard) return;
                SetValueFromInner(box.Text);
                CheckIndex();
            };
            box.DropDown += (s, e) =>
            {
                Properties.RaisePopup(this);
                box.DrawMode = Properties.HasDrawItem ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            };
            box.DrawItem += (s, e) =>
            {
                ListBoxDrawItemEventArgs a = new ListBoxDrawItemEventArgs(e.Graphics, e.Bounds, e.Index, e.Index >= 0 && e.Index < Properties.Items.Count ? Properties.Items[e.Index] : null,
                    new AppearanceObject { BackColor = e.BackColor, ForeColor = e.ForeColor, Font = e.Font });
                Properties.RaiseDrawItem(this, a);
                if (!a.Handled) { e.DrawBackground(); if (a.Item != null) TextRenderer.DrawText(e.Graphics, a.Item.ToString(), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter); }
            };
            box.DropDownClosed += (s, e) => OnPopupClosed(PopupCloseMode.Normal);
            return box;
        }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        protected override bool InnerHasDropDown { get { return true; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        void FillInner()
        {
            ComboBox box = (ComboBox)Inner;
            Syncing = true;
            try
            {
                box.Items.Clear();
                foreach (object o in Properties.Items) box.Items.Add(o ?? "");
                box.SelectedIndex = SelectedIndex;
                box.Text = Text;
            }
            finally { Syncing = false; }
            CheckIndex();
        }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set
            {
                if (value < 0 || value >= Properties.Items.Count) EditValue = null;
                else EditValue = Properties.Items[value];
            }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set { EditValue = value; }
        }

        protected override void ShowValueCore()
        {
            ComboBox box = (ComboBox)Inner;
            int i = SelectedIndex;
            if (box.Items.Count != Properties.Items.Count) { box.Items.Clear(); foreach (object o in Properties.Items) box.Items.Add(o ?? ""); }
            box.SelectedIndex = i < box.Items.Count ? i : -1;
            if (i < 0) box.Text = Text;
        }

        protected override void RaiseEditValueChanged()
        {
            base.RaiseEditValueChanged();
            CheckIndex();
        }

        void CheckIndex()
        {
            int i = SelectedIndex;
            if (i == _lastIndex) return;
            _lastIndex = i;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public override void ShowPopup() { ((ComboBox)Inner).DroppedDown = true; }
        public override void ClosePopup() { ((ComboBox)Inner).DroppedDown = false; }

        protected internal override void OnPropertiesChanged()
        {
            ComboBox box = (ComboBox)Inner;
            box.Enabled = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }
    }

    /// <summary>A date editor over a DateTimePicker; EditValue is a DateTime or null.</summary>
    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        protected override Control CreateInner()
        {
            DateTimePicker p = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd" };
            p.ValueChanged += (s, e) => { if (!Syncing) SetValueFromInner(p.Value); };
            return p;
        }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        protected override bool InnerHasDropDown { get { return true; } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public DateTime? DateTimeOffset { get { return EditValue as DateTime?; } }

        protected override void ShowValueCore()
        {
            DateTimePicker p = (DateTimePicker)Inner;
            string fmt = Properties.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(fmt)) fmt = Properties.Mask.EditMask;
            // With no DisplayFormat or mask, dates are shown as yyyy-MM-dd. DevExpress DateEdit
            // shows the culture's short date pattern by default.
            p.CustomFormat = string.IsNullOrEmpty(fmt) ? "yyyy-MM-dd" : fmt;
            object v = EditValue;
            if (v is string s && DateTime.TryParse(s, out DateTime parsed)) v = parsed;
            if (v is DateTime d && d >= p.MinDate && d <= p.MaxDate) p.Value = d;
            else p.CustomFormat = " ";
        }

        public override string Text
        {
            get
            {
                if (!(EditValue is DateTime d)) return EditValue?.ToString() ?? "";
                string fmt = Properties.DisplayFormat.FormatString;
                if (string.IsNullOrEmpty(fmt)) fmt = Properties.Mask.EditMask;
                return string.IsNullOrEmpty(fmt) ? d.ToString("yyyy-MM-dd") : d.ToString(fmt);
            }
            set
            {
                if (string.IsNullOrEmpty(value)) EditValue = null;
                else if (DateTime.TryParse(value, out DateTime d)) EditValue = d;
                else EditValue = value;
            }
        }
    }

    /// <summary>A time editor; EditValue is a DateTime, or the typed text until it is read as one.</summary>
    public class TimeEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }
        public DateTime Time
        {
            get { return EditValue is DateTime d ? d : DateTime.TryParse(Convert.ToString(EditValue), out DateTime t) ? t : DateTime.MinValue; }
            set { EditValue = value; }
        }
    }

    /// <summary>A colour editor; EditValue is a Color.</summary>
    public class ColorPickEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemColorPickEdit(); }
        public new RepositoryItemColorPickEdit Properties { get { return (RepositoryItemColorPickEdit)base.Properties; } }
        public Color Color
        {
            get { return EditValue is Color c ? c : Color.Empty; }
            set { EditValue = value; }
        }
        /// <summary>
        /// This opens a modal ColorDialog instead of a drop-down palette under the editor.
        /// DevExpress ColorPickEdit shows the palette as a drop-down.
        /// </summary>
        public override void ShowPopup()
        {
            using (ColorDialog dlg = new ColorDialog { Color = Color })
            {
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK) { Color = dlg.Color; OnPopupClosed(PopupCloseMode.Normal); }
                else OnPopupClosed(PopupCloseMode.Cancel);
            }
        }
        protected override void ShowValueCore()
        {
            base.ShowValueCore();
            if (EditValue is Color c && !c.IsEmpty) Inner.BackColor = c;
        }
    }

    /// <summary>An editor whose drop-down shows Properties.PopupControl.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
        protected override Control GetPopupContent() { return Properties.PopupControl; }
    }

    /// <summary>A drop-down list of check boxes; EditValue joins the checked values with the separator.</summary>
    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        readonly CheckedListBox _list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None, Size = new Size(200, 150) };
        bool _filling;

        public CheckedComboBoxEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            if (Properties.Buttons.Count == 0) Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            _list.ItemCheck += (s, e) =>
            {
                if (_filling) return;
                Properties.Items[e.Index].CheckState = e.NewValue == System.Windows.Forms.CheckState.Checked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                RefreshEditValue();
            };
            Properties.Items.Changed += (s, e) => RefreshEditValue();
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        protected override Control GetPopupContent()
        {
            _filling = true;
            _list.Items.Clear();
            foreach (CheckedListBoxItem it in Properties.Items) _list.Items.Add(it, it.CheckState == System.Windows.Forms.CheckState.Checked);
            _filling = false;
            _list.Width = Math.Max(Width, 120);
            return _list;
        }

        void RefreshEditValue()
        {
            string sep = Properties.SeparatorChar + " ";
            EditValue = string.Join(sep, Properties.Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == System.Windows.Forms.CheckState.Checked).Select(i => Convert.ToString(i.Value)));
        }

        public void CheckAll() { foreach (CheckedListBoxItem it in Properties.Items) it.CheckState = System.Windows.Forms.CheckState.Checked; RefreshEditValue(); }
        public void UnCheckAll() { foreach (CheckedListBoxItem it in Properties.Items) it.CheckState = System.Windows.Forms.CheckState.Unchecked; RefreshEditValue(); }
    }

    /// <summary>A number editor over a NumericUpDown; EditValue is a decimal.</summary>
    public class SpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        protected override Control CreateInner()
        {
            NumericUpDown n = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
            n.ValueChanged += (s, e) => { if (!Syncing) SetValueFromInner(n.Value); };
            // A number typed in is the value at once, as a dialog's OK may close it before the
            // box is left.
            n.TextChanged += (s, e) => { decimal d; if (!Syncing && decimal.TryParse(n.Text, out d)) SetValueFromInner(d); };
            return n;
        }
        public SpinEdit() { EditValue = 0m; }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        protected override bool InnerHasDropDown { get { return true; } }

        public decimal Value
        {
            get { try { return Convert.ToDecimal(EditValue); } catch (Exception) { return 0m; } }
            set { EditValue = value; }
        }

        protected override void ShowValueCore()
        {
            NumericUpDown n = (NumericUpDown)Inner;
            decimal v = Value;
            n.DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            n.Increment = Properties.Increment;
            n.Minimum = Properties.MinValue < Properties.MaxValue ? Properties.MinValue : decimal.MinValue;
            n.Maximum = Properties.MinValue < Properties.MaxValue ? Properties.MaxValue : decimal.MaxValue;
            n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, v));
        }

        public override string Text
        {
            get { return Convert.ToString(EditValue); }
            set { decimal d; EditValue = decimal.TryParse(value, out d) ? d : 0m; }
        }

        protected internal override void OnPropertiesChanged()
        {
            ((NumericUpDown)Inner).ReadOnly = Properties.ReadOnly;
            base.OnPropertiesChanged();
        }
    }

    /// <summary>A search box; its text is what the caller filters on.</summary>
    public class SearchControl : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSearchControl(); }
        public new RepositoryItemSearchControl Properties { get { return (RepositoryItemSearchControl)base.Properties; } }
    }

    /// <summary>A check box; EditValue is Properties.ValueChecked or ValueUnchecked.</summary>
    public class CheckEdit : BaseEdit
    {
        public CheckEdit() { EditValue = Properties.ValueUnchecked; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        protected override Control CreateInner()
        {
            CheckBox box = new CheckBox { AutoSize = false };
            box.CheckStateChanged += (s, e) =>
            {
                if (Syncing) return;
                SetValueFromInner(box.CheckState == System.Windows.Forms.CheckState.Checked ? Properties.ValueChecked
                    : box.CheckState == System.Windows.Forms.CheckState.Indeterminate ? Properties.ValueGrayed : Properties.ValueUnchecked);
            };
            return box;
        }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public bool Checked
        {
            get { return Equals(EditValue, Properties.ValueChecked); }
            set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        }

        public System.Windows.Forms.CheckState CheckState
        {
            get { return Checked ? System.Windows.Forms.CheckState.Checked : Equals(EditValue, Properties.ValueUnchecked) ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Indeterminate; }
            set { EditValue = value == System.Windows.Forms.CheckState.Checked ? Properties.ValueChecked : value == System.Windows.Forms.CheckState.Unchecked ? Properties.ValueUnchecked : Properties.ValueGrayed; }
        }

        protected override void ShowValueCore()
        {
            CheckBox box = (CheckBox)Inner;
            box.Text = Properties.Caption;
            box.CheckState = CheckState;
        }

        protected override void RaiseEditValueChanged()
        {
            base.RaiseEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this);
        }

        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the chosen item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        public AppearanceObject Appearance { get { return Properties.Appearance; } }
        public BorderStyles BorderStyle { get { return Properties.BorderStyle; } set { Properties.BorderStyle = value; } }
        int _lastIndex = -1;

        public RadioGroup()
        {
            Properties.Items.Changed += (s, e) => ShowValueCore();
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }
        protected override Control CreateInner() { return new FlowLayoutPanel { WrapContents = true }; }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i;
                return -1;
            }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void ShowValueCore()
        {
            FlowLayoutPanel panel = (FlowLayoutPanel)Inner;
            int sel = SelectedIndex;
            if (panel.Controls.Count != Properties.Items.Count)
            {
                panel.Controls.Clear();
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    int index = i;
                    RadioButton rb = new RadioButton { AutoSize = true, Text = Properties.Items[i].Description, Enabled = Properties.Items[i].Enabled };
                    rb.CheckedChanged += (s, e) => { if (!Syncing && rb.Checked) SelectedIndex = index; };
                    rb.Click += (s, e) => OnClick(e);
                    panel.Controls.Add(rb);
                }
            }
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                RadioButton rb = (RadioButton)panel.Controls[i];
                rb.Text = Properties.Items[i].Description;
                rb.Checked = i == sel;
            }
        }

        protected override void RaiseEditValueChanged()
        {
            Syncing = true;
            try { ShowValueCore(); } finally { Syncing = false; }
            base.RaiseEditValueChanged();
            int i = SelectedIndex;
            if (i == _lastIndex) return;
            _lastIndex = i;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
        }
    }

    /// <summary>A picture box; EditValue is the Image.</summary>
    public class PictureEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        protected override Control CreateInner() { return new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }; }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
        public Image Image
        {
            get { return EditValue as Image; }
            set { EditValue = value; }
        }
        protected override void ShowValueCore()
        {
            PictureBox box = (PictureBox)Inner;
            box.Image = Image;
            box.SizeMode = Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal
                : Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage
                : PictureBoxSizeMode.Zoom;
        }
        public override string Text { get { return ""; } set { } }
    }

    /// <summary>A progress bar; Position runs from Properties.Minimum to Properties.Maximum.</summary>
    public class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl() { EditValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
        protected override Control CreateInner() { return new ProgressBar(); }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

        public int Position
        {
            get { try { return Convert.ToInt32(EditValue); } catch (Exception) { return 0; } }
            set { EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
        }

        public event EventHandler PositionChanged;

        public void Increment(int value) { Position += value; }

        protected override void ShowValueCore()
        {
            ProgressBar bar = (ProgressBar)Inner;
            bar.Minimum = Properties.Minimum;
            bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position));
        }

        protected override void RaiseEditValueChanged()
        {
            base.RaiseEditValueChanged();
            PositionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A text label.</summary>
    public class LabelControl : Label, ISupportInitialize
    {
        string _toolTip;
        public LabelControl() { AutoSize = true; Appearance.Changed += (s, e) => Invalidate(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>The text colour set in Appearance, else the label's own.</summary>
        public override Color ForeColor { get { return Appearance.ForeColor.IsEmpty ? base.ForeColor : Appearance.ForeColor; } set { base.ForeColor = value; } }
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public LabelAutoSizeMode AutoSizeMode
        {
            // Reading AutoSizeMode gives only Horizontal or None, whatever was set. DevExpress
            // returns the mode that was set, and with Vertical it wraps the text and grows the
            // height, while here Vertical just turns AutoSize off.
            get { return AutoSize ? LabelAutoSizeMode.Horizontal : LabelAutoSizeMode.None; }
            set { AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
        public LabelImageOptions ImageOptions { get; } = new LabelImageOptions();
        public string ToolTip { get { return _toolTip; } set { _toolTip = value; SharedToolTip.Tip.SetToolTip(this, value); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public ContentAlignment Alignment { get; set; }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public event HyperlinkClickEventHandler HyperlinkClick;
        /// <summary>
        /// HyperlinkClick is raised on any click, with Link holding the whole text. In DevExpress
        /// it is raised only for a click on a link marked in the text, and Link holds that link's
        /// target.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Text = Text, Link = Text });
        }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Text { get; set; }
        public string Link { get; set; }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class ButtonImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public ImageLocation Location { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
    }

    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button, ISupportInitialize
    {
        string _toolTip;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        /// <summary>
        /// ImageOptions is only stored and is never passed to the button, so its image is not
        /// drawn, unlike DevExpress SimpleButton, which shows it.
        /// </summary>
        public ButtonImageOptions ImageOptions { get; } = new ButtonImageOptions();
        /// <summary>The image's place in ImageOptions.ImageList, kept with or without a list.</summary>
        public new int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        public object StyleController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// AllowFocus is only stored, so the button still takes focus when it is false. In
        /// DevExpress, false keeps the button from taking focus.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public ToolTipController ToolTipController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get { return _toolTip; } set { _toolTip = value; SharedToolTip.Tip.SetToolTip(this, value); } }
        public string ToolTipTitle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Mono's button leaves out a caption whose line is taller than the inside it draws it in
        /// (4 px in from each edge, at least the font's height), as in a 20 px layout row: the
        /// caption is drawn here then.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Rectangle inside = Rectangle.Inflate(ClientRectangle, -4, -4);
            using (StringFormat format = new StringFormat(StringFormatFlags.LineLimit))
            {
                pevent.Graphics.MeasureString(Text, Font, new SizeF(inside.Width, Math.Max(inside.Height, Font.Height)), format, out _, out int lines);
                if (lines == 0) TextRenderer.DrawText(pevent.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }

    public interface IDXDropDownControl
    {
        void Show(Control owner, Point location);
        void Hide();
    }

    /// <summary>A button that shows its DropDownControl (a menu) below itself.</summary>
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public DefaultBoolean ShowArrowButton { get; set; }
        public event EventHandler ArrowButtonClick;
        public event EventHandler ShowDropDownControl;

        /// <summary>Shows the menu under the button.</summary>
        public void ShowDropDown()
        {
            ShowDropDownControl?.Invoke(this, EventArgs.Empty);
            if (DropDownControl is IDXDropDownControl d) d.Show(this, new Point(0, Height));
            else if (DropDownControl is ContextMenuStrip m) m.Show(this, new Point(0, Height));
        }

        /// <summary>Without a separate arrow, a click opens the menu; else a click on the arrow does.</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownControl == null) return;
            if (DropDownArrowStyle == DropDownArrowStyle.Hide || ActAsDropDown) ShowDropDown();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (DropDownArrowStyle != DropDownArrowStyle.Hide && !ActAsDropDown && mevent.X > Width - 16)
            {
                ArrowButtonClick?.Invoke(this, EventArgs.Empty);
                ShowDropDown();
            }
        }

        /// <summary>A separate arrow is drawn on the rightmost 16 px, where a click opens the menu.</summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (DropDownArrowStyle == DropDownArrowStyle.Hide || ActAsDropDown) return;
            int x = Width - 8, y = Height / 2;
            pevent.Graphics.DrawLine(SystemPens.ControlDark, Width - 16, 4, Width - 16, Height - 5);
            pevent.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }
    }

    /// <summary>A form.</summary>
    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public DevExpress.XtraEditors.FormShowMode FormShowMode { get; set; }
    }

    public enum FormShowMode { AfterInitialization, Default }

    public class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
        /// <summary>Scrolls one small step up or down.</summary>
        public void ScrollUp() { AutoScrollPosition = new Point(-AutoScrollPosition.X, Math.Max(0, -AutoScrollPosition.Y - VerticalScroll.SmallChange)); }
        public void ScrollDown() { AutoScrollPosition = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y + VerticalScroll.SmallChange); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>A panel with a caption at its top.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// ShowCaption is only stored, so the GroupBox caption shows even when it is false, unlike
        /// DevExpress, where false hides the caption bar.
        /// </summary>
        public bool ShowCaption { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>Two panels with a splitter between them.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        public new SplitterPanel Panel1 { get { return base.Panel1; } }
        public new SplitterPanel Panel2 { get { return base.Panel2; } }
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { try { SplitterDistance = value; } catch (ArgumentException) { } }
        }
        public new SplitFixedPanel FixedPanel
        {
            get { return base.FixedPanel == System.Windows.Forms.FixedPanel.Panel1 ? SplitFixedPanel.Panel1 : base.FixedPanel == System.Windows.Forms.FixedPanel.Panel2 ? SplitFixedPanel.Panel2 : SplitFixedPanel.None; }
            set { base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; }
        }
        public SplitContainerControl() { SplitterMoved += (s, e) => SplitterPositionChanged?.Invoke(this, EventArgs.Empty); }
        public event EventHandler SplitterPositionChanged;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A list box over Items.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public int ItemCount { get { return Items.Count; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A list of check boxes; CheckedItems lists the values of the checked items.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        readonly CheckedListBoxItemCollection _items = new CheckedListBoxItemCollection();
        bool _filling;

        public CheckedListBoxControl()
        {
            _items.Changed += (s, e) => Fill();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public new CheckedListBoxItemCollection Items { get { return _items; } }
        public int ItemCount { get { return _items.Count; } }

        /// <summary>The values of the checked items.</summary>
        public new IEnumerable<object> CheckedItems
        {
            get { return _items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == System.Windows.Forms.CheckState.Checked).Select(i => i.Value).ToList(); }
        }

        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        void Fill()
        {
            _filling = true;
            base.Items.Clear();
            foreach (CheckedListBoxItem it in _items) base.Items.Add(it, it.CheckState);
            _filling = false;
            FitColumns();
        }

        /// <summary>A multi-column list shares its width among the columns its items need, so all show.</summary>
        void FitColumns()
        {
            int rows = Math.Max(1, ClientSize.Height / ItemHeight);
            if (MultiColumn && _items.Count > 0) ColumnWidth = Math.Max(1, ClientSize.Width / ((_items.Count + rows - 1) / rows));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitColumns();
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (_filling || ice.Index < 0 || ice.Index >= _items.Count) return;
            _items[ice.Index].CheckState = ice.NewValue;
            BeginInvokeIfHandle(() => ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(ice.Index, ice.NewValue)));
        }

        void BeginInvokeIfHandle(Action a) { if (IsHandleCreated) BeginInvoke(a); else a(); }

        public void SetItemChecked(int index, bool value) { SetItemCheckState(index, value ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked); }
        public new void SetItemCheckState(int index, System.Windows.Forms.CheckState state)
        {
            _items[index].CheckState = state;
            _filling = true;
            base.SetItemCheckState(index, state);
            _filling = false;
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, state));
        }
        public new bool GetItemChecked(int index) { return _items[index].CheckState == System.Windows.Forms.CheckState.Checked; }
        public void CheckAll() { for (int i = 0; i < _items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < _items.Count; i++) SetItemChecked(i, false); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Shows messages in a WinForms message box.</summary>
    public static class XtraMessageBox
    {
        /// <summary>
        /// The text is shown in a plain WinForms MessageBox, unlike DevExpress, whose
        /// XtraMessageBox shows its own skinned dialog.
        /// </summary>
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        /// <summary>
        /// AllowHtmlText is only stored and never read, so HTML tags in the text show as typed. In
        /// DevExpress, setting it to true renders them as formatting.
        /// </summary>
        public static bool AllowHtmlText { get; set; }
    }

    /// <summary>The control a PopupContainerEdit shows in its drop-down.</summary>
    public class PopupContainerControl : Panel
    {
        public PopupContainerEdit OwnerEdit { get; set; }
    }
}
