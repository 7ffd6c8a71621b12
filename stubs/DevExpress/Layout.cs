// Stand-in for the DevExpress WinForms layout control (DevExpress.XtraLayout), built on
// System.Windows.Forms from the project's callers; this is not the vendor's code. Items keep the
// bounds the designer gives them, scaled to the control's width; each item's control is moved
// into the LayoutControl and placed beside the item's caption, which the LayoutControl paints.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    [Flags]
    public enum InsertType { Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum LayoutVisibility { Always, Never, OnlyInRuntime }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum LayoutMode { Regular, Flow, Table }

    /// <summary>Spacing inside an item: left, right, top, bottom.</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get { return Left; } set { Left = Right = Top = Bottom = value; } }
        public static readonly Padding Empty = new Padding(0);
    }

    /// <summary>A setting that takes a bool or a DefaultBoolean.</summary>
    public struct BoolSetting
    {
        readonly DefaultBoolean _value;
        BoolSetting(DefaultBoolean value) { _value = value; }
        public static implicit operator BoolSetting(bool value) { return new BoolSetting(value ? DefaultBoolean.True : DefaultBoolean.False); }
        public static implicit operator BoolSetting(DefaultBoolean value) { return new BoolSetting(value); }
        public static implicit operator bool(BoolSetting value) { return value._value == DefaultBoolean.True; }
        public static implicit operator DefaultBoolean(BoolSetting value) { return value._value; }
    }

    public class OptionsToolTip
    {
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
    }

    public class OptionsTableLayoutItem
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public int RowSpan { get; set; } = 1;
        public int ColumnSpan { get; set; } = 1;
    }

    public class RowDefinition
    {
        public RowDefinition() { }
        public RowDefinition(double height, SizeType sizeType) { Height = height; SizeType = sizeType; }
        public double Height { get; set; } = 26;
        public SizeType SizeType { get; set; } = SizeType.Absolute;
    }

    public class ColumnDefinition
    {
        public ColumnDefinition() { }
        public ColumnDefinition(double width, SizeType sizeType) { Width = width; SizeType = sizeType; }
        public double Width { get; set; } = 50;
        public SizeType SizeType { get; set; } = SizeType.Percent;
    }

    public class OptionsTableLayoutGroup
    {
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
    }

    /// <summary>A piece of a layout: bounds, caption and visibility.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        Point _location;
        Size _size = new Size(100, 26);
        string _text;
        bool _textVisible = true;
        LayoutVisibility _visibility;

        internal bool LocationSet;

        public string Name { get; set; }
        public object Tag { get; set; }
        public virtual string Text { get { return _text; } set { _text = value; Changed(); } }
        public string CustomizationFormText { get; set; }
        public Point Location { get { return _location; } set { _location = value; LocationSet = true; Changed(); } }
        public Size Size { get { return _size; } set { _size = value; Changed(); } }
        public int Width { get { return _size.Width; } set { Size = new Size(value, _size.Height); } }
        public int Height { get { return _size.Height; } set { Size = new Size(_size.Width, value); } }
        public int X { get { return _location.X; } set { Location = new Point(value, _location.Y); } }
        public int Y { get { return _location.Y; } set { Location = new Point(_location.X, value); } }
        public Rectangle Bounds { get { return new Rectangle(_location, _size); } }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Padding Padding { get; set; } = new Padding(2);
        public Padding Spacing { get; set; }
        public bool TextVisible { get { return _textVisible; } set { _textVisible = value; Changed(); } }
        public Locations TextLocation { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public OptionsToolTip OptionsToolTip { get; } = new OptionsToolTip();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public InsertType InsertTypes { get; set; } = InsertType.Left | InsertType.Right | InsertType.Top | InsertType.Bottom;
        public LayoutControlGroup Parent { get; set; }
        public virtual LayoutControl Owner { get { return Parent?.Owner; } }
        public LayoutVisibility Visibility { get { return _visibility; } set { _visibility = value; Changed(); } }
        public bool Visible { get { return _visibility == LayoutVisibility.Always || _visibility == LayoutVisibility.OnlyInRuntime; } }
        public bool Selected { get; set; }

        protected void Changed() { Owner?.RelayoutItems(); }
        internal virtual void OnOwnerChanged() { }

        /// <summary>Moves this item next to another one, on the given side.</summary>
        public bool Move(BaseLayoutItem target, InsertType type)
        {
            if (target == null || target == this || target.Parent == null) return false;
            Parent?.Items.Remove(this);
            Rectangle t = target.Bounds;
            LayoutControlGroup group = target.Parent;
            switch (type)
            {
                case InsertType.Left: Location = new Point(Math.Max(0, t.Left - Width), t.Top); break;
                case InsertType.Top: Location = new Point(t.Left, Math.Max(0, t.Top - Height)); break;
                case InsertType.Bottom: Location = new Point(t.Left, t.Bottom); break;
                default: Location = new Point(t.Right, t.Top); break;
            }
            group.Items.Insert(Math.Max(0, group.Items.IndexOf(target) + (type == InsertType.Left || type == InsertType.Top ? 0 : 1)), this);
            return true;
        }
        public bool MoveBefore(BaseLayoutItem target) { return Move(target, InsertType.Left); }
        public bool MoveAfter(BaseLayoutItem target) { return Move(target, InsertType.Right); }
        public void RestoreFromCustomization() { Visibility = LayoutVisibility.Always; }
        public void RestoreFromCustomization(BaseLayoutItem baseItem, InsertType type) { Visibility = LayoutVisibility.Always; Move(baseItem, type); }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>A layout item that shows one control beside its caption.</summary>
    public class LayoutItem : BaseLayoutItem
    {
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Control, LayoutItem> Orphans = new System.Runtime.CompilerServices.ConditionalWeakTable<Control, LayoutItem>();
        Control _control;
        public Control Control
        {
            get { return _control; }
            set
            {
                _control = value;
                OnOwnerChanged();
                if (value != null && Owner == null) { Orphans.Remove(value); Orphans.Add(value, this); }
                Changed();
            }
        }

        /// <summary>
        /// Called when a control names its StyleController: an item outside any group that shows
        /// this control joins that LayoutControl.
        /// </summary>
        public static void OnStyleControllerSet(Control control, object styleController)
        {
            LayoutItem item;
            if (control == null || !(styleController is LayoutControl) || !Orphans.TryGetValue(control, out item)) return;
            Orphans.Remove(control);
            if (item.Control == control && item.Owner == null) item.OnOwnerChanged();
        }

        /// <summary>
        /// Puts the control into this item's LayoutControl (or, for an item outside any group, the
        /// LayoutControl named as the control's StyleController, whose root then takes the item).
        /// </summary>
        internal override void OnOwnerChanged()
        {
            if (_control == null) return;
            LayoutControl owner = Owner;
            if (owner == null && Parent == null && StyleControllerOf(_control) is LayoutControl lc)
            {
                lc.Root.Items.Add(this);
                owner = lc;
            }
            if (owner != null && _control.Parent != owner) owner.Controls.Add(_control);
        }

        static object StyleControllerOf(Control c)
        {
            System.Reflection.PropertyInfo p = c.GetType().GetProperty("StyleController");
            return p?.GetValue(c, null);
        }

        public LayoutItemImageOptions ImageOptions { get; } = new LayoutItemImageOptions();
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
    }

    public class LayoutItemImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class LayoutControlItem : LayoutItem
    {
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { layoutControl.Root.Items.Add(this); Control = control; }
    }

    /// <summary>Blank room in a layout.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
        public EmptySpaceItem(LayoutControlGroup parent) : this() { parent?.Items.Add(this); }
    }

    /// <summary>A line between items.</summary>
    public class SimpleSeparator : BaseLayoutItem
    {
        public SimpleSeparator() { TextVisible = false; }
    }

    public class SplitterItem : BaseLayoutItem
    {
        public SplitterItem() { TextVisible = false; }
    }

    /// <summary>The items of a group; adding one makes the group its parent.</summary>
    public class LayoutItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup _group;
        internal LayoutItemCollection(LayoutControlGroup group) { _group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            if (item.Parent != null && item.Parent != _group) item.Parent.Items.Remove(item);
            if (Contains(item)) return;
            item.Parent = _group;
            base.InsertItem(index, item);
            if (!item.LocationSet) _group.PlaceAtBottom(item);
            item.OnOwnerChanged();
            _group.Owner?.RelayoutItems();
        }
        protected override void RemoveItem(int index)
        {
            BaseLayoutItem item = this[index];
            base.RemoveItem(index);
            item.Parent = null;
            if (item is LayoutItem li && li.Control != null && li.Control.Parent is LayoutControl lc && lc.GetItemByControl(li.Control) == null) li.Control.Visible = false;
            _group.Owner?.RelayoutItems();
        }
        protected override void ClearItems() { while (Count > 0) RemoveItem(Count - 1); }
    }

    /// <summary>A group of items, with an optional border and caption.</summary>
    public class LayoutControlGroup : LayoutItem
    {
        LayoutControl _owner;
        public LayoutControlGroup() { Items = new LayoutItemCollection(this); Padding = new Padding(0); }

        public LayoutItemCollection Items { get; private set; }
        public override LayoutControl Owner { get { return _owner ?? Parent?.Owner; } }
        internal void SetOwner(LayoutControl owner) { _owner = owner; OnOwnerChanged(); }
        public bool GroupBordersVisible { get; set; } = true;
        public BoolSetting EnableIndentsWithoutBorders { get; set; }
        /// <summary>
        /// No expand button is painted here, whatever this is set to, unlike DevExpress, which
        /// draws the button in the group's caption.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }
        public DevExpress.Utils.Controls.ExpandButtonMode ExpandButtonMode { get; set; }
        /// <summary>
        /// Expanded is stored but never read, so a collapsed group still lays out and shows all its
        /// items. In DevExpress, a collapsed group shows only its caption.
        /// </summary>
        public bool Expanded { get; set; } = true;
        public LayoutMode LayoutMode { get; set; }
        public OptionsTableLayoutGroup OptionsTableLayout { get; } = new OptionsTableLayoutGroup();
        public int ItemCount { get { return Items.Count; } }
        public Image BackgroundImage { get; set; }
        public ContentAlignment BackgroundImageAlignment { get; set; }
        public ImageLayout BackgroundImageLayout { get; set; }

        /// <summary>The item of this group or its subgroups that shows a control.</summary>
        public BaseLayoutItem GetItemByControl(Control control)
        {
            foreach (BaseLayoutItem i in Items)
            {
                if (i is LayoutControlGroup sub) { BaseLayoutItem found = sub.GetItemByControl(control); if (found != null) return found; }
                else if (i is LayoutItem li && li.Control == control && control != null) return li;
            }
            return null;
        }

        internal override void OnOwnerChanged()
        {
            foreach (BaseLayoutItem i in Items) i.OnOwnerChanged();
        }

        /// <summary>Gives an item without a location a row of its own under the other items.</summary>
        internal void PlaceAtBottom(BaseLayoutItem item)
        {
            int bottom = Items.Where(i => i != item).Select(i => i.Bounds.Bottom).DefaultIfEmpty(0).Max();
            int width = Items.Where(i => i != item).Select(i => i.Bounds.Right).DefaultIfEmpty(0).Max();
            int height = item is LayoutItem li && li.Control != null ? Math.Max(li.Control.Height + 4, 24) : item.Height;
            item.Size = new Size(width > 0 ? width : Math.Max(Width, 200), height);
            item.Location = new Point(0, bottom);
        }

        /// <summary>Adds a new item that shows a control, under the other items.</summary>
        public LayoutControlItem AddItem(string text, Control control)
        {
            LayoutControlItem item = new LayoutControlItem { Text = text, Name = control?.Name };
            Items.Add(item);
            item.Control = control;
            if (control != null) item.Height = Math.Max(control.Height + 4, 24);
            if (string.IsNullOrEmpty(text)) item.TextVisible = false;
            return item;
        }
        public LayoutControlItem AddItem(string text) { return AddItem(text, null); }
        public LayoutControlItem AddItem() { return AddItem(null, null); }

        /// <summary>Adds a new item that shows a control, beside another item.</summary>
        public LayoutControlItem AddItem(string text, Control control, BaseLayoutItem baseItem, InsertType insertType)
        {
            LayoutControlItem item = AddItem(text, control);
            if (baseItem != null && baseItem.Parent == this)
            {
                Rectangle b = baseItem.Bounds;
                if (insertType == InsertType.Right || insertType == InsertType.Left)
                {
                    item.Size = new Size(b.Width, b.Height);
                    item.Location = insertType == InsertType.Right ? new Point(b.Right, b.Top) : new Point(Math.Max(0, b.Left - b.Width), b.Top);
                }
                else item.Location = insertType == InsertType.Bottom ? new Point(b.Left, b.Bottom) : new Point(b.Left, Math.Max(0, b.Top - item.Height));
            }
            return item;
        }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        public BaseLayoutItem AddItem(BaseLayoutItem item, BaseLayoutItem baseItem, InsertType insertType) { Items.Add(item); if (baseItem != null) item.Move(baseItem, insertType); return item; }
        public LayoutControlGroup AddGroup(string text) { LayoutControlGroup g = new LayoutControlGroup { Text = text }; Items.Add(g); return g; }
        public LayoutControlGroup AddGroup() { return AddGroup(null); }
        public void Clear() { Items.Clear(); }
        public void Remove(BaseLayoutItem item) { Items.Remove(item); }
        public void BeginUpdate() { Owner?.BeginUpdate(); }
        public void EndUpdate() { Owner?.EndUpdate(); }
    }

    public class OptionsFocus
    {
        public bool EnableAutoTabOrder { get; set; } = true;
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; } = 5;
    }

    /// <summary>Places its items' controls and paints their captions.</summary>
    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        LayoutControlGroup _root;
        int _update;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }

        public LayoutControlGroup Root
        {
            get { return _root; }
            set { _root?.SetOwner(null); _root = value; _root?.SetOwner(this); RelayoutItems(); }
        }

        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public bool AllowCustomization { get; set; }
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>All items of all groups.</summary>
        public List<BaseLayoutItem> Items { get { List<BaseLayoutItem> all = new List<BaseLayoutItem>(); Collect(_root, all); return all; } }

        static void Collect(LayoutControlGroup g, List<BaseLayoutItem> all)
        {
            if (g == null) return;
            foreach (BaseLayoutItem i in g.Items)
            {
                all.Add(i);
                if (i is LayoutControlGroup sub) Collect(sub, all);
            }
        }

        public LayoutControlItem GetItemByControl(Control control) { return control == null ? null : Items.OfType<LayoutControlItem>().LastOrDefault(i => i.Control == control); }
        public LayoutControlItem GetItemByControl(Control control, LayoutControlGroup group) { return GetItemByControl(control); }
        public BaseLayoutItem GetItemByName(string name) { return Items.FirstOrDefault(i => i.Name == name); }

        /// <summary>Takes a control out of this LayoutControl and returns the item that showed it.</summary>
        public BaseLayoutItem RemoveControl(Control control)
        {
            LayoutControlItem item = GetItemByControl(control);
            if (control != null && control.Parent == this) Controls.Remove(control);
            return item;
        }

        public void BeginUpdate() { _update++; }
        public void EndUpdate() { if (_update > 0) _update--; RelayoutItems(); }
        public void BeginInit() { _update++; }
        public void EndInit() { if (_update > 0) _update--; RelayoutItems(); }
        /// <summary>
        /// This only lays the items out again and resizes no item. The DevExpress method resizes
        /// items to fit their contents.
        /// </summary>
        public void BestFit() { RelayoutItems(); }
        public void Clear() { _root?.Clear(); }
        public LayoutControlGroup AddGroup(string text) { return _root.AddGroup(text); }
        public LayoutControlItem AddItem(string text, Control control) { return _root.AddItem(text, control); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (_update == 0 && _root != null) LayoutGroup(_root, ClientRectangle);
        }

        /// <summary>Places all items again.</summary>
        internal void RelayoutItems() { if (_update == 0) { PerformLayout(); Invalidate(); } }

        readonly Dictionary<BaseLayoutItem, Rectangle> _placed = new Dictionary<BaseLayoutItem, Rectangle>();

        static bool Shows(BaseLayoutItem i) { return i.Visible && (!(i is LayoutControlItem ci) || ci.Control != null); }

        void LayoutGroup(LayoutControlGroup g, Rectangle area)
        {
            if (g == _root) _placed.Clear();
            Rectangle content = new Rectangle(area.Left + g.Padding.Left, area.Top + g.Padding.Top, area.Width - g.Padding.Left - g.Padding.Right, area.Height - g.Padding.Top - g.Padding.Bottom);
            if (g != _root && g.GroupBordersVisible) content = new Rectangle(content.Left + 4, content.Top + Font.Height + 6, content.Width - 8, content.Height - Font.Height - 10);
            List<BaseLayoutItem> items = g.Items.Where(Shows).ToList();
            foreach (LayoutItem hidden in g.Items.OfType<LayoutItem>().Where(i => !Shows(i) && i.Control != null && !(i is LayoutControlGroup))) hidden.Control.Visible = false;
            // Flow mode gets no flow placement here; it is laid out like Regular, by the items'
            // stored bounds. DevExpress wraps the items of a Flow group into rows. A Table group
            // with no column definitions also falls back to that placement.
            if (g.LayoutMode == LayoutMode.Table && g.OptionsTableLayout.ColumnDefinitions.Count > 0)
            {
                LayoutTable(g, items, content);
                return;
            }
            int extentW = items.Select(i => i.Bounds.Right).DefaultIfEmpty(0).Max();
            int extentH = items.Select(i => i.Bounds.Bottom).DefaultIfEmpty(0).Max();
            double fx = extentW > 0 ? (double)content.Width / extentW : 1;
            int delta = content.Height - extentH;
            List<BaseLayoutItem> tall = items.Where(i => i.Height > 60 && !(i.MaxSize.Height > 0 && i.MaxSize.Height <= i.Height)).ToList();
            foreach (BaseLayoutItem i in items)
            {
                Rectangle b = i.Bounds;
                int dy = delta != 0 && tall.Any(t => t != i && t.Bounds.Bottom <= b.Top) ? delta : 0;
                int dh = delta != 0 && tall.Contains(i) ? delta : 0;
                Rectangle r = new Rectangle(content.Left + (int)(b.Left * fx), content.Top + b.Top + dy, Math.Max(1, (int)(b.Width * fx)), Math.Max(1, b.Height + dh));
                Place(i, r);
            }
        }

        void LayoutTable(LayoutControlGroup g, List<BaseLayoutItem> items, Rectangle content)
        {
            List<ColumnDefinition> cols = g.OptionsTableLayout.ColumnDefinitions;
            List<RowDefinition> rows = g.OptionsTableLayout.RowDefinitions;
            int fixedW = (int)cols.Where(c => c.SizeType == SizeType.Absolute).Sum(c => c.Width);
            double pct = cols.Where(c => c.SizeType != SizeType.Absolute).Sum(c => c.Width);
            int[] xs = new int[cols.Count + 1];
            xs[0] = content.Left;
            for (int c = 0; c < cols.Count; c++)
                xs[c + 1] = xs[c] + (cols[c].SizeType == SizeType.Absolute ? (int)cols[c].Width : (int)((content.Width - fixedW) * (pct > 0 ? cols[c].Width / pct : 0)));
            int[] ys = new int[Math.Max(rows.Count, 1) + 1];
            ys[0] = content.Top;
            for (int r = 0; r < ys.Length - 1; r++) ys[r + 1] = ys[r] + (r < rows.Count ? (int)rows[r].Height : 26);
            foreach (BaseLayoutItem i in items)
            {
                OptionsTableLayoutItem t = i.OptionsTableLayoutItem;
                int c0 = Math.Min(t.ColumnIndex, cols.Count - 1), c1 = Math.Min(c0 + Math.Max(t.ColumnSpan, 1), cols.Count);
                int r0 = Math.Min(t.RowIndex, ys.Length - 2), r1 = Math.Min(r0 + Math.Max(t.RowSpan, 1), ys.Length - 1);
                Place(i, Rectangle.FromLTRB(xs[c0], ys[r0], xs[c1], ys[r1]));
            }
        }

        void Place(BaseLayoutItem i, Rectangle r)
        {
            _placed[i] = r;
            if (i is LayoutControlGroup sub) { LayoutGroup(sub, r); return; }
            if (!(i is LayoutItem li) || li.Control == null) return;
            Rectangle inner = new Rectangle(r.Left + i.Padding.Left, r.Top + i.Padding.Top, r.Width - i.Padding.Left - i.Padding.Right, r.Height - i.Padding.Top - i.Padding.Bottom);
            Rectangle caption = CaptionBounds(i, inner);
            Rectangle ctl = inner;
            if (!caption.IsEmpty)
            {
                int gap = i.TextToControlDistance;
                switch (i.TextLocation)
                {
                    case Locations.Top: ctl = Rectangle.FromLTRB(inner.Left, caption.Bottom + gap, inner.Right, inner.Bottom); break;
                    case Locations.Bottom: ctl = Rectangle.FromLTRB(inner.Left, inner.Top, inner.Right, caption.Top - gap); break;
                    case Locations.Right: ctl = Rectangle.FromLTRB(inner.Left, inner.Top, caption.Left - gap, inner.Bottom); break;
                    default: ctl = Rectangle.FromLTRB(caption.Right + gap, inner.Top, inner.Right, inner.Bottom); break;
                }
            }
            Control c = li.Control;
            if (c.Parent != this) Controls.Add(c);
            c.Visible = true;
            c.Bounds = new Rectangle(ctl.Left, ctl.Top, Math.Max(ctl.Width, 1), Math.Max(ctl.Height, 1));
        }

        Rectangle CaptionBounds(BaseLayoutItem i, Rectangle inner)
        {
            if (!i.TextVisible || string.IsNullOrEmpty(i.Text)) return Rectangle.Empty;
            Size measured = TextRenderer.MeasureText(i.Text, i.AppearanceItemCaption.Options.UseFont ? i.AppearanceItemCaption.Font : Font);
            int w = i.TextSize.Width > 0 ? i.TextSize.Width : measured.Width;
            int h = measured.Height;
            switch (i.TextLocation)
            {
                case Locations.Top: return new Rectangle(inner.Left, inner.Top, inner.Width, h);
                case Locations.Bottom: return new Rectangle(inner.Left, inner.Bottom - h, inner.Width, h);
                case Locations.Right: return new Rectangle(inner.Right - w, inner.Top, w, inner.Height);
                default: return new Rectangle(inner.Left, inner.Top, w, inner.Height);
            }
        }

        /// <summary>Paints captions, group borders and separators.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (KeyValuePair<BaseLayoutItem, Rectangle> p in _placed)
            {
                BaseLayoutItem i = p.Key;
                Rectangle r = p.Value;
                if (i is SimpleSeparator)
                {
                    int y = r.Top + r.Height / 2;
                    if (r.Width >= r.Height) e.Graphics.DrawLine(SystemPens.ControlDark, r.Left, y, r.Right, y);
                    else e.Graphics.DrawLine(SystemPens.ControlDark, r.Left + r.Width / 2, r.Top, r.Left + r.Width / 2, r.Bottom);
                    continue;
                }
                if (i is LayoutControlGroup g)
                {
                    if (g == _root || !g.GroupBordersVisible) continue;
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.Left, r.Top, r.Width - 1, r.Height - 1);
                    if (g.TextVisible) TextRenderer.DrawText(e.Graphics, g.Text, Font, new Point(r.Left + 4, r.Top + 3), ForeColor);
                    continue;
                }
                if (!(i is LayoutItem)) continue;
                Rectangle inner = new Rectangle(r.Left + i.Padding.Left, r.Top + i.Padding.Top, r.Width - i.Padding.Left - i.Padding.Right, r.Height - i.Padding.Top - i.Padding.Bottom);
                Rectangle cap = CaptionBounds(i, inner);
                if (cap.IsEmpty) continue;
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                HorzAlignment h = i.AppearanceItemCaption.TextOptions.HAlignment;
                if (h == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
                else if (h == HorzAlignment.Far) flags |= TextFormatFlags.Right;
                Color fore = i.AppearanceItemCaption.ForeColor.IsEmpty ? ForeColor : i.AppearanceItemCaption.ForeColor;
                if (!i.AppearanceItemCaption.BackColor.IsEmpty) using (SolidBrush b = new SolidBrush(i.AppearanceItemCaption.BackColor)) e.Graphics.FillRectangle(b, r);
                TextRenderer.DrawText(e.Graphics, i.Text, i.AppearanceItemCaption.Options.UseFont ? i.AppearanceItemCaption.Font : Font, cap, fore, flags);
            }
        }
    }
}

