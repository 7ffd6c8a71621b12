// Stand-in for DevExpress WinForms bars, menus, ribbon and alerts (DevExpress.XtraBars,
// .XtraBars.Ribbon, .XtraBars.Alerter), built on System.Windows.Forms from the project's callers;
// this is not the vendor's code. Menus show as ContextMenuStrips, the ribbon as tabs of buttons,
// and an alert as a small window; clicking an item raises ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class UserProperty
    {
        public UserProperty(string name, object value) { Name = name; Value = value; }
        public string Name { get; private set; }
        public object Value { get; set; }
    }

    /// <summary>Named values kept with an item; a missing name gives null.</summary>
    public class UserPropertyCollection : IEnumerable<UserProperty>
    {
        readonly List<UserProperty> _list = new List<UserProperty>();
        public UserProperty this[string name] { get { return _list.FirstOrDefault(p => p.Name == name); } }
        public int Count { get { return _list.Count; } }
        public UserProperty Add(string name, object value) { Remove(name); UserProperty p = new UserProperty(name, value); _list.Add(p); return p; }
        public bool Remove(string name) { return _list.RemoveAll(p => p.Name == name) > 0; }
        public void Clear() { _list.Clear(); }
        /// <summary>Removes every entry (the collection is never null here).</summary>
        public void ClearNotNull() { _list.Clear(); }
        public IEnumerator<UserProperty> GetEnumerator() { return _list.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A command of a bar, menu or ribbon.</summary>
    public class BarItem : Component
    {
        string _caption;
        public BarItem() { }
        public string Caption { get { return _caption; } set { _caption = value; Changed(); } }
        public string Name { get; set; }
        public int Id { get; set; }
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public string Hint { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// SuperTip and Description are never displayed in this stub. DevExpress shows SuperTip as
        /// the item's tooltip.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public Image LargeGlyph { get { return ImageOptions.LargeImage; } set { ImageOptions.LargeImage = value; } }
        public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        public BarManager Manager { get; set; }
        public UserPropertyCollection UserProperties { get; } = new UserPropertyCollection();
        public event ItemClickEventHandler ItemClick;
        internal event EventHandler ChangedInternal;

        protected void Changed() { ChangedInternal?.Invoke(this, EventArgs.Empty); }
        internal bool IsShown { get { return Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime; } }

        /// <summary>Raises ItemClick, as a click on the item does.</summary>
        public void PerformClick() { PerformClick(null); }
        internal void PerformClick(BarItemLink link)
        {
            if (!Enabled) return;
            ItemClickEventArgs e = new ItemClickEventArgs(this, link);
            OnClick(e);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }
        protected virtual void OnClick(ItemClickEventArgs e) { }

        /// <summary>The control that shows this item in a ribbon group.</summary>
        internal virtual Control CreateRibbonControl()
        {
            Button b = new Button { Text = Caption, AutoSize = true, Enabled = Enabled, Image = LargeGlyph ?? Glyph, TextImageRelation = TextImageRelation.ImageAboveText, Margin = new System.Windows.Forms.Padding(2) };
            b.Click += (s, e) => PerformClick();
            return b;
        }

        /// <summary>The menu entry that shows this item in a popup menu.</summary>
        internal virtual ToolStripItem CreateMenuItem(BarItemLink link)
        {
            ToolStripMenuItem m = new ToolStripMenuItem(Caption, Glyph) { Enabled = Enabled, ToolTipText = Hint };
            m.Click += (s, e) => PerformClick(link);
            return m;
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get; set; }
        public bool ActAsDropDown { get; set; }
        public object DropDownControl { get; set; }
        protected override void OnClick(ItemClickEventArgs e)
        {
            if (ButtonStyle == BarButtonStyle.Check) Down = !Down;
            if (DropDownControl is IDXDropDownControl d && ActAsDropDown) d.Show(Form.ActiveForm, Cursor.Position);
        }
    }

    public class BarStaticItem : BarItem
    {
        /// <summary>A label that follows the caption (a status text), its group box widened to hold it.</summary>
        internal override Control CreateRibbonControl()
        {
            Label l = new Label { Text = Caption, AutoSize = true, Margin = new System.Windows.Forms.Padding(4) };
            ChangedInternal += (s, e) =>
            {
                l.Text = Caption;
                if (l.Parent?.Parent is GroupBox box) box.Width = Math.Max(box.Width, l.Parent.PreferredSize.Width + 8);
            };
            return l;
        }
    }

    public class BarCheckItem : BarItem
    {
        public bool Checked { get; set; }
        public event ItemClickEventHandler CheckedChanged;
        protected override void OnClick(ItemClickEventArgs e) { Checked = !Checked; CheckedChanged?.Invoke(this, e); }
    }

    public class BarToggleSwitchItem : BarCheckItem
    {
        internal override Control CreateRibbonControl()
        {
            CheckBox c = new CheckBox { Text = Caption, Checked = Checked, AutoSize = true, Appearance = System.Windows.Forms.Appearance.Button };
            c.Click += (s, e) => PerformClick();
            return c;
        }
    }

    /// <summary>An editor in a bar or ribbon: Edit is its settings, EditValue its value.</summary>
    public class BarEditItem : BarItem
    {
        object _editValue;
        public BarEditItem() { }
        public BarEditItem(BarManager manager, RepositoryItem edit) { Manager = manager; Edit = edit; }
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public object EditValue
        {
            get { return _editValue; }
            set { if (Equals(_editValue, value)) return; _editValue = value; EditValueChanged?.Invoke(this, EventArgs.Empty); Changed(); }
        }
        public event EventHandler EditValueChanged;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;

        internal override Control CreateRibbonControl()
        {
            FlowLayoutPanel p = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new System.Windows.Forms.Padding(2) };
            if (!string.IsNullOrEmpty(Caption)) p.Controls.Add(new Label { Text = Caption, AutoSize = true, Anchor = AnchorStyles.Left });
            BaseEdit editor = Edit != null ? Edit.CreateEditor() : new TextEdit();
            if (Edit != null) editor.Properties.Assign(Edit);
            editor.Width = EditWidth;
            // The value is copied once. Setting EditValue later does not update this editor,
            // unlike DevExpress.
            editor.EditValue = EditValue;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            p.Controls.Add(editor);
            return p;
        }
    }

    /// <summary>
    /// Shown as a plain caption button in this stub, whereas DevExpress shows a gallery.
    /// </summary>
    public class RibbonGalleryBarItem : BarItem { }
    public class SkinRibbonGalleryBarItem : RibbonGalleryBarItem { }

    /// <summary>One appearance of an item in a menu or group.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
        public string Caption { get { return Item.Caption; } }
        public bool Visible { get; set; } = true;
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) { BarItemLink l = new BarItemLink(item); Add(l); return l; }
        public BarItemLink Add(BarItem item, bool beginGroup) { BarItemLink l = Add(item); l.BeginGroup = beginGroup; return l; }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        public void Remove(BarItem item) { BarItemLink l = this.FirstOrDefault(x => x.Item == item); if (l != null) Remove(l); }
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        public BarItem this[string name] { get { return this.FirstOrDefault(i => i.Name == name); } }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
        public void AddRange(BarDockControl[] controls) { foreach (BarDockControl c in controls) Add(c); }
    }

    /// <summary>
    /// Bars are never drawn in this stub. DevExpress shows each one as a toolbar.
    /// </summary>
    public class Bar : Component
    {
        public string Text { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public void AddItem(BarItem item) { ItemLinks.Add(item); }
    }

    public class Bars : Collection<Bar>
    {
        public void AddRange(Bar[] bars) { foreach (Bar b in bars) Add(b); }
    }

    /// <summary>Owns the items of a form's bars and menus.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { Items = new BarManagerItems(this); }
        public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarItems Items { get; private set; }
        public Bars Bars { get; } = new Bars();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; }
        public Bar StatusBar { get; set; }
        public object Images { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// These have empty bodies here. In DevExpress they batch changes so the bars repaint once
        /// at EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class BarManagerItems : BarItems
    {
        readonly BarManager _manager;
        internal BarManagerItems(BarManager manager) { _manager = manager; }
        protected override void InsertItem(int index, BarItem item) { if (item.Manager == null) item.Manager = _manager; base.InsertItem(index, item); }
    }

    /// <summary>The edge strip a BarManager docks bars into; it takes no room here.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
        public BarDockControl() { Size = Size.Empty; }
    }

    /// <summary>A popup menu of item links, shown as a ContextMenuStrip.</summary>
    public class PopupMenu : Component, ISupportInitialize, IDXDropDownControl
    {
        ContextMenuStrip _menu;
        public PopupMenu() { }
        public PopupMenu(IContainer container) { if (container != null) container.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public object Ribbon { get; set; }
        public bool Visible { get { return _menu != null && _menu.Visible; } }
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public void AddItem(BarItem item) { ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (BarItem i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }

        /// <summary>A menu strip with one entry for each shown item link.</summary>
        public ContextMenuStrip BuildMenu()
        {
            ContextMenuStrip m = new ContextMenuStrip();
            foreach (BarItemLink link in ItemLinks)
            {
                if (!link.Visible || !link.Item.IsShown) continue;
                if (link.BeginGroup && m.Items.Count > 0) m.Items.Add(new ToolStripSeparator());
                m.Items.Add(link.Item.CreateMenuItem(link));
            }
            m.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return m;
        }

        public void ShowPopup(Point screenPoint)
        {
            CancelEventArgs c = new CancelEventArgs();
            BeforePopup?.Invoke(this, c);
            if (c.Cancel) return;
            _menu?.Dispose();
            _menu = BuildMenu();
            Popup?.Invoke(this, EventArgs.Empty);
            _menu.Show(screenPoint);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) { ShowPopup(screenPoint); }

        public void Show(Control owner, Point location)
        {
            CancelEventArgs c = new CancelEventArgs();
            BeforePopup?.Invoke(this, c);
            if (c.Cancel) return;
            _menu?.Dispose();
            _menu = BuildMenu();
            Popup?.Invoke(this, EventArgs.Empty);
            if (owner != null) _menu.Show(owner, location); else _menu.Show(location);
        }

        public void HidePopup() { _menu?.Close(); }
        public void Hide() { HidePopup(); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) _menu?.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>A panel that pops up under a control.</summary>
    public class PopupControlContainer : Panel, IDXDropDownControl
    {
        ToolStripDropDown _drop;
        public PopupControlContainer() { Visible = false; }
        public PopupControlContainer(IContainer container) : this() { if (container != null) container.Add(this); }
        public BarManager Manager { get; set; }
        public object Ribbon { get; set; }
        /// <summary>
        /// Both are ignored in this stub. DevExpress shows a close button and a size grip when they
        /// are set.
        /// </summary>
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public void ShowPopup(Point screenPoint) { Show(null, screenPoint); }
        public void Show(Control owner, Point location)
        {
            if (Parent != null) Parent.Controls.Remove(this);
            Visible = true;
            _drop = new ToolStripDropDown { AutoClose = CloseOnOuterMouseClick, Padding = System.Windows.Forms.Padding.Empty };
            _drop.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = System.Windows.Forms.Padding.Empty, Padding = System.Windows.Forms.Padding.Empty });
            _drop.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            Popup?.Invoke(this, EventArgs.Empty);
            if (owner != null) _drop.Show(owner, location); else _drop.Show(location);
        }
        public void HidePopup() { _drop?.Close(); }
        void IDXDropDownControl.Hide() { HidePopup(); }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019, MacOffice, TabletOffice, OfficeUniversal }
    public enum ShowPageHeadersMode { Default, Show, ShowOnMultiplePages, Hide }

    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { }
        public RibbonPageGroup(string text) { Text = text; }
        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonPage Page { get; internal set; }
        public object Tag { get; set; }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage _page;
        internal RibbonPageGroupCollection(RibbonPage page) { _page = page; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup item) { item.Page = _page; base.InsertItem(index, item); }
    }

    public class RibbonPage : Component
    {
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }
        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public RibbonPageGroupCollection Groups { get; private set; }
        public RibbonControl Ribbon { get; internal set; }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly RibbonControl _ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { _ribbon = ribbon; }
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage p in pages) Add(p); }
        protected override void InsertItem(int index, RibbonPage item) { item.Ribbon = _ribbon; base.InsertItem(index, item); _ribbon.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); _ribbon.Rebuild(); }
    }

    /// <summary>The ribbon: one tab for each page, one box of item buttons for each group.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        int _init;

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            Items = new BarManagerItems(Manager);
            Dock = DockStyle.Top;
            Height = 120;
            Controls.Add(_tabs);
            _tabs.SelectedIndexChanged += (s, e) => SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        public BarManager Manager { get; } = new BarManager();
        public BarItems Items { get; private set; }
        public RibbonPageCollection Pages { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public int MaxItemId { get; set; }
        /// <summary>
        /// Both are ignored in this stub, so every visible page always shows as a tab. DevExpress
        /// hides the headers with Hide.
        /// </summary>
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public object Images { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public event ItemClickEventHandler ItemClick { add { Manager.ItemClick += value; } remove { Manager.ItemClick -= value; } }
        public event EventHandler SelectedPageChanged;

        public RibbonPage SelectedPage
        {
            get { int i = _tabs.SelectedIndex; return i >= 0 ? _tabs.TabPages[i].Tag as RibbonPage : null; }
            set { foreach (TabPage t in _tabs.TabPages) if (t.Tag == value) _tabs.SelectedTab = t; }
        }

        /// <summary>Builds the tabs, group boxes and buttons again from Pages.</summary>
        internal void Rebuild()
        {
            // Only adding or removing a page and EndInit rebuild the ribbon. Groups or links added
            // to a page already in the ribbon stay unseen until then; DevExpress shows them at
            // once.
            if (_init > 0) return;
            _tabs.TabPages.Clear();
            foreach (RibbonPage page in Pages)
            {
                if (!page.Visible) continue;
                TabPage tab = new TabPage(page.Text) { Tag = page };
                FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                foreach (RibbonPageGroup g in page.Groups)
                {
                    if (!g.Visible) continue;
                    GroupBox box = new GroupBox { Text = g.Text };
                    FlowLayoutPanel items = new FlowLayoutPanel { Location = new Point(4, 16), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
                    foreach (BarItemLink link in g.ItemLinks)
                    {
                        if (!link.Visible || !link.Item.IsShown) continue;
                        link.Item.Manager = link.Item.Manager ?? Manager;
                        items.Controls.Add(link.Item.CreateRibbonControl());
                    }
                    box.Controls.Add(items);
                    Size inner = items.PreferredSize;
                    box.Size = new Size(inner.Width + 8, inner.Height + 22);
                    row.Controls.Add(box);
                }
                tab.Controls.Add(row);
                _tabs.TabPages.Add(tab);
            }
        }

        public void BeginInit() { _init++; }
        public void EndInit() { if (_init > 0) _init--; Rebuild(); }
    }

    public class RibbonStatusBar : StatusStrip
    {
        public RibbonControl Ribbon { get; set; }
        /// <summary>
        /// Links added here are never displayed in this stub, unlike DevExpress.
        /// </summary>
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }

    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; private set; }
        public string Text { get; private set; }
    }
    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    /// <summary>Shows a caption and a text in a small window at a corner of the screen for a while.</summary>
    public class AlertControl : Component, ISupportInitialize
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { if (container != null) container.Add(this); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHotCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        public int AutoFormDelay { get; set; } = 7000;
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        /// <summary>
        /// Ignored in this stub; the window has only its tool-window close box.
        /// </summary>
        public bool ShowCloseButton { get; set; } = true;
        /// <summary>
        /// Ignored in this stub, so the text shows as is. DevExpress renders HTML tags in it when
        /// this is true.
        /// </summary>
        public bool AllowHtmlText { get; set; }
        public event AlertClickEventHandler AlertClick;

        public void Show(Form owner, string caption, string text) { Show(owner, caption, text, null); }
        public void Show(Form owner, string caption, string text, Image image)
        {
            Form f = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Text = caption,
                Size = new Size(320, 120),
            };
            Label label = new Label { Dock = DockStyle.Fill, Text = text, Padding = new System.Windows.Forms.Padding(8) };
            label.Click += (s, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(caption, text));
            f.Controls.Add(label);
            if (image != null) f.Controls.Add(new PictureBox { Image = image, Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.Zoom });
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            bool right = FormLocation == AlertFormLocation.BottomRight || FormLocation == AlertFormLocation.TopRight;
            bool bottom = FormLocation == AlertFormLocation.BottomRight || FormLocation == AlertFormLocation.BottomLeft;
            f.Location = new Point(right ? screen.Right - f.Width - 8 : screen.Left + 8, bottom ? screen.Bottom - f.Height - 8 : screen.Top + 8);
            Timer t = new Timer { Interval = Math.Max(AutoFormDelay, 1) };
            t.Tick += (s, e) => { t.Stop(); t.Dispose(); f.Close(); };
            f.FormClosed += (s, e) => { t.Dispose(); f.Dispose(); };
            if (owner != null && owner.IsHandleCreated) f.Show(owner); else f.Show();
            t.Start();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

