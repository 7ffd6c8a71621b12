// Stand-in for DevExpress WinForms tabs, rich text, splash screens and the navigation bar
// (DevExpress.XtraTab, .XtraRichEdit, .XtraSplashScreen, .XtraWaitForm, .XtraNavBar), built on
// System.Windows.Forms from the project's callers; this is not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InTabControlHeader, InActiveTabPageHeaderAndOnMouseHover, InAllTabPagesAndTabControlHeader }

    /// <summary>A page of an XtraTabControl.</summary>
    public class XtraTabPage : TabPage
    {
        bool _pageVisible = true;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }
        public XtraTabPageAppearance Appearance { get; } = new XtraTabPageAppearance();
        public DefaultBoolean ShowCloseButton { get; set; }
        public XtraTabControl TabControl { get { return Parent as XtraTabControl ?? _owner; } }
        internal XtraTabControl _owner;
        public Image Image { get; set; }
        public TabPageImageOptions ImageOptions { get; } = new TabPageImageOptions();

        /// <summary>A hidden page leaves its control's tab row and comes back in its place.</summary>
        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                if (_pageVisible == value) return;
                _pageVisible = value;
                XtraTabControl owner = TabControl;
                if (owner != null) owner.SetPageVisible(this, value);
            }
        }
    }

    public class TabPageImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class XtraTabPageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    /// <summary>The pages of an XtraTabControl, hidden pages included.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl _owner;
        internal readonly List<XtraTabPage> All = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { _owner = owner; }
        public int Count { get { return All.Count; } }
        public XtraTabPage this[int index] { get { return All[index]; } }
        public void Add(XtraTabPage page) { Insert(All.Count, page); }
        public XtraTabPage Add(string text) { XtraTabPage p = new XtraTabPage(text); Add(p); return p; }
        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page)
        {
            if (All.Contains(page)) return;
            All.Insert(Math.Min(index, All.Count), page);
            page._owner = _owner;
            if (page.PageVisible) _owner.SetPageVisible(page, true);
        }
        public void Remove(XtraTabPage page) { All.Remove(page); _owner.BaseRemove(page); }
        public void RemoveAt(int index) { Remove(All[index]); }
        public void Clear() { foreach (XtraTabPage p in All.ToList()) Remove(p); }
        public bool Contains(XtraTabPage page) { return All.Contains(page); }
        public int IndexOf(XtraTabPage page) { return All.IndexOf(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return All.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>Tabbed pages over a WinForms TabControl.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage _selected;
        bool _syncing;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public new XtraTabPageCollection TabPages { get; private set; }
        /// <summary>
        /// ShowTabHeader and HeaderLocation are only stored here, so the headers always stay on
        /// top. DevExpress hides the header row when ShowTabHeader is False and moves it to
        /// HeaderLocation.
        /// </summary>
        public DefaultBoolean ShowTabHeader { get; set; }
        public TabHeaderLocation HeaderLocation { get; set; }
        public int TabPageWidth { get { return ItemSize.Width; } set { if (value > 0) { SizeMode = TabSizeMode.Fixed; ItemSize = new Size(value, ItemSize.Height); } } }
        public object Images { get; set; }
        /// <summary>
        /// This is only stored, and no close buttons are drawn here. DevExpress shows them on page
        /// headers as this mode and each page's ShowCloseButton say.
        /// </summary>
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public XtraTabPage SelectedTabPage
        {
            get { return base.SelectedTab as XtraTabPage; }
            set { if (value != null && base.TabPages.Contains(value)) base.SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedTabPage != null ? TabPages.IndexOf(SelectedTabPage) : -1; }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        internal void SetPageVisible(XtraTabPage page, bool visible)
        {
            _syncing = true;
            try
            {
                if (!visible) { base.TabPages.Remove(page); return; }
                if (base.TabPages.Contains(page)) return;
                int pos = TabPages.All.Where(p => p.PageVisible && p != page).TakeWhile(p => TabPages.IndexOf(p) < TabPages.IndexOf(page)).Count();
                base.TabPages.Insert(Math.Min(pos, base.TabPages.Count), page);
            }
            finally { _syncing = false; }
            CheckSelected();
        }

        internal void BaseRemove(XtraTabPage page) { base.TabPages.Remove(page); CheckSelected(); }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (_syncing || SelectedPageChanging == null) return;
            TabPageChangingEventArgs a = new TabPageChangingEventArgs(_selected, e.TabPage as XtraTabPage);
            SelectedPageChanging(this, a);
            e.Cancel = a.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CheckSelected();
        }

        void CheckSelected()
        {
            XtraTabPage now = SelectedTabPage;
            if (now == _selected) return;
            XtraTabPage prev = _selected;
            _selected = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple, Draft, PrintLayout }

    /// <summary>A text editor over a RichTextBox.</summary>
    public class RichEditControl : RichTextBox, ISupportInitialize
    {
        public RichEditControl() { Document = new DevExpress.XtraRichEdit.API.Native.Document(this); }
        public DevExpress.XtraRichEdit.API.Native.Document Document { get; private set; }
        public RichEditViewType ActiveViewType { get; set; }
        public string RtfText { get { return Rtf; } set { Rtf = value; } }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The text of a RichEditControl.</summary>
    public class Document
    {
        readonly RichTextBox _box;
        internal Document(RichTextBox box) { _box = box; }
        public string Text { get { return _box.Text; } set { _box.Text = value; } }
        public string RtfText { get { return _box.Rtf; } set { _box.Rtf = value; } }
        public DocumentRange Range { get { return new DocumentRange(0, _box.TextLength); } }
        public DocumentPosition CaretPosition { get { return new DocumentPosition(_box.SelectionStart); } set { _box.Select(value.ToInt(), 0); } }

        /// <summary>Appends the text in the box's own colour and font and returns where it went.</summary>
        public DocumentRange AppendText(string text)
        {
            // Mono's box drops the colours of text it held before its window was made.
            IntPtr handle = _box.Handle;
            int start = _box.TextLength;
            _box.Select(start, 0);
            _box.SelectionColor = _box.ForeColor;
            _box.SelectionFont = _box.Font;
            _box.AppendText(text);
            return new DocumentRange(start, _box.TextLength - start);
        }

        public DocumentRange CreateRange(int start, int length) { return new DocumentRange(start, length); }
        public CharacterProperties BeginUpdateCharacters(DocumentRange range) { return new CharacterProperties(range); }

        /// <summary>
        /// Applies the colours and size set on the properties to their range. Mono's box keeps the
        /// background colour it is given but does not draw it.
        /// </summary>
        public void EndUpdateCharacters(CharacterProperties properties)
        {
            _box.Select(properties.Range.Start.ToInt(), properties.Range.Length);
            if (properties.ForeColor.HasValue) _box.SelectionColor = properties.ForeColor.Value;
            if (properties.BackColor.HasValue) _box.SelectionBackColor = properties.BackColor.Value;
            Font font = _box.SelectionFont ?? _box.Font;
            if (properties.FontSize.HasValue) _box.SelectionFont = new Font(font.FontFamily, properties.FontSize.Value, font.Style);
            _box.Select(_box.TextLength, 0);
        }
        public void Delete() { _box.Clear(); }
    }

    /// <summary>A place in the text, as a character offset.</summary>
    public class DocumentPosition
    {
        readonly int _offset;
        public DocumentPosition(int offset) { _offset = offset; }
        public int ToInt() { return _offset; }
    }

    /// <summary>A run of the text.</summary>
    public class DocumentRange
    {
        public DocumentRange(int start, int length) { Start = new DocumentPosition(start); Length = length; End = new DocumentPosition(start + length); }
        public DocumentPosition Start { get; private set; }
        public DocumentPosition End { get; private set; }
        public int Length { get; private set; }
    }

    /// <summary>The character formatting of a range, applied by Document.EndUpdateCharacters.</summary>
    public class CharacterProperties
    {
        internal CharacterProperties(DocumentRange range) { Range = range; }
        internal DocumentRange Range { get; private set; }
        public Color? ForeColor { get; set; }
        public Color? BackColor { get; set; }
        public float? FontSize { get; set; }
    }
}


namespace DevExpress.XtraWaitForm
{
    /// <summary>A small "please wait" panel: a caption, a description and a marquee bar.</summary>
    public class ProgressPanel : UserControl
    {
        readonly Label _caption = new Label { Dock = DockStyle.Top, Height = 20, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        readonly Label _description = new Label { Dock = DockStyle.Top, Height = 20 };
        public ProgressPanel()
        {
            Controls.Add(new ProgressBar { Dock = DockStyle.Top, Style = ProgressBarStyle.Marquee, Height = 10 });
            Controls.Add(_description);
            Controls.Add(_caption);
            Size = new Size(246, 66);
        }
        public string Caption { get { return _caption.Text; } set { _caption.Text = value; } }
        public string Description { get { return _description.Text; } set { _description.Text = value; } }
        public bool AutoHeight { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>The form a SplashScreenManager shows while work runs.</summary>
    public class WaitForm : XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(246, 73);
        }
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public enum SplashFormStartPosition { Default, Manual, CenterScreen }

    /// <summary>Shows a wait form while work runs, on the thread that asked for it.</summary>
    public class SplashScreenManager : Component
    {
        readonly Type _formType;
        readonly List<Form> _userForms = new List<Form>();
        Form _form;
        string _caption, _description;

        public SplashScreenManager() { }
        /// <summary>
        /// useFadeIn and useFadeOut are ignored here. DevExpress fades the form in and out when
        /// they are true.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut) { ParentForm = parentForm; _formType = splashFormType; }
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool allowGlowEffect) : this(parentForm, splashFormType, useFadeIn, useFadeOut) { }
        public SplashScreenManager(Type splashFormType, bool useFadeIn, bool useFadeOut) : this(null, splashFormType, useFadeIn, useFadeOut) { }
        public SplashScreenManager(IContainer container) { if (container != null) container.Add(this); }

        /// <summary>The manager that the static calls (CloseDefaultWaitForm, CloseForm) act on.</summary>
        public static SplashScreenManager Default { get; set; }
        /// <summary>
        /// This is only stored, so the form closes at once here. DevExpress waits this many
        /// milliseconds before closing it.
        /// </summary>
        public int ClosingDelay { get; set; }
        public Form ParentForm { get; set; }
        public bool IsSplashFormVisible { get { return _form != null && !_form.IsDisposed && _form.Visible; } }
        public SplashFormStartPosition SplashFormStartPosition { get; set; }
        public Point SplashFormLocation { get; set; }

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            _form = _formType != null ? (Form)Activator.CreateInstance(_formType) : new DevExpress.XtraWaitForm.WaitForm();
            if (_caption != null) SetWaitFormCaption(_caption);
            if (_description != null) SetWaitFormDescription(_description);
            if (SplashFormStartPosition == SplashFormStartPosition.Manual) { _form.StartPosition = FormStartPosition.Manual; _form.Location = SplashFormLocation; }
            // The form is shown on the calling thread, so it repaints only while that thread
            // handles messages. DevExpress runs the wait form on a thread of its own.
            _form.Show();
            _form.Refresh();
            if (Default == null) Default = this;
        }
        public void CloseWaitForm()
        {
            if (_form != null && !_form.IsDisposed) { _form.Close(); _form.Dispose(); }
            _form = null;
        }
        public void SetWaitFormCaption(string caption) { _caption = caption; OnWaitForm(f => f.SetCaption(caption)); }
        public void SetWaitFormDescription(string description) { _description = description; OnWaitForm(f => f.SetDescription(description)); }

        /// <summary>Acts on the wait form on its own thread; callers may be on another.</summary>
        void OnWaitForm(Action<DevExpress.XtraWaitForm.WaitForm> act)
        {
            DevExpress.XtraWaitForm.WaitForm f = _form as DevExpress.XtraWaitForm.WaitForm;
            if (f == null || f.IsDisposed) return;
            if (f.InvokeRequired) f.BeginInvoke(act, f);
            else act(f);
        }
        /// <summary>Forms that stay usable while the wait form shows; kept only.</summary>
        public void RegisterUserForm(Form form) { if (form != null) _userForms.Add(form); }
        public void UnregisterUserForm(Form form) { _userForms.Remove(form); }
        public static void CloseDefaultWaitForm() { Default?.CloseWaitForm(); }

        /// <summary>Shows a form of the given type as the splash form.</summary>
        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (Default != null && Default.IsSplashFormVisible) { if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash form has already been opened."); return; }
            SplashScreenManager m = new SplashScreenManager(parentForm, splashFormType, useFadeIn, useFadeOut);
            m.ShowWaitForm();
        }
        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut) { ShowForm(parentForm, splashFormType, useFadeIn, useFadeOut, false); }
        public static void ShowForm(Type splashFormType) { ShowForm(null, splashFormType, false, false, false); }
        public static void CloseForm() { Default?.CloseWaitForm(); }
        /// <summary>
        /// The argument is ignored here, so closing with no form open never throws. DevExpress
        /// throws in that case when the argument is true.
        /// </summary>
        public static void CloseForm(bool throwExceptionIfAlreadyClosed) { CloseForm(); }
    }
}

namespace DevExpress.XtraNavBar
{
    /// <summary>A navigation bar: a plain panel here.</summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
