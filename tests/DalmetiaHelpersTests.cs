using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using Xunit;

namespace tests
{
    public class DalmetiaHelpersTests
    {
        /// <summary>Whether the editor drops the key typed at the end of text.</summary>
        static bool Refuses(TextEdit edit, string text, char key)
        {
            // The key is judged against the inner text box, so text and caret are set there rather
            // than on the editor.
            TextBox box = (TextBox)edit.MaskBox;
            box.Text = text;
            // Caret at the end, so the key is taken as appended to the whole text.
            box.SelectionStart = text.Length;
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            DalmetiaControlsTests.Call(box, typeof(Control), "OnKeyPress", e);
            // Handled set to true by the key handler means the key was dropped.
            return e.Handled;
        }

        /// <summary>The lines action writes to Trace.</summary>
        internal static List<string> Traced(Action action)
        {
            StringWriter writer = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(writer);
            Trace.Listeners.Add(listener);
            // Flush runs before the listener is removed so all its output reaches writer. The
            // finally removes it even if action throws, so later Trace output never lands here.
            try { action(); listener.Flush(); }
            finally { Trace.Listeners.Remove(listener); }
            // Splitting on '\n' and trimming '\r' gives the same lines for both line endings.
            // Empty lines are dropped.
            return writer.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToList();
        }

        /// <summary>
        /// A minimal form implementing ISubFormProc, so GetIfc has something to find. Its members
        /// stay empty because only identity is checked.
        /// </summary>
        class HostedForm : XtraForm, ISubFormProc
        {
            public void DoShortKeyProc(KeyEventArgs i) { }
            public void DoStopAll() { }
            public void DoActiveRefresh() { }
        }

        [Fact]
        public void TextEditExtensions_NumberMasksLimitTyping()
        {
            TextEdit money = new TextEdit();
            money.BeUsedAsDecimal(2);
            // Two decimals are allowed: "12.3" takes a '4', "12.34" refuses a third digit, and
            // letters are refused.
            Assert.False(Refuses(money, "12.3", '4'));
            Assert.True(Refuses(money, "12.34", '5'));
            Assert.True(Refuses(money, "12", 'x'));

            TextEdit count = new TextEdit();
            count.BeUsedAsInt32Num();
            Assert.True(Refuses(count, "12", '.'));
            Assert.False(Refuses(count, "-12", '3'));
            // 11 is the length of int.MinValue, "-2147483648", sign included.
            Assert.Equal(11, count.Properties.MaxLength);
            TextEdit big = new TextEdit();
            big.BeUsedAsInt64Num();
            Assert.True(Refuses(big, "7", '.'));
            // 20 is the length of long.MinValue, "-9223372036854775808".
            Assert.Equal(20, big.Properties.MaxLength);
        }

        [Fact]
        public void TextInputCondHelp_GetKeywordListTakesOneKeywordALine()
        {
            // Each line is trimmed and blank lines are dropped. A space inside a line stays, so
            // one line is one keyword. Null gives an empty list.
            Assert.Equal(new List<string> { "手机", "数据线 快充" }, TextInputCondHelp.GetKeywordList(" 手机\r\n\r\n数据线 快充 \n"));
            Assert.Empty(TextInputCondHelp.GetKeywordList(null));
        }

        [Fact]
        public void TabHelpers_GetIfcFindsTheHostedFormAndHidTabOptionHidesHeaders()
        {
            using (XtraTabControl tabs = new XtraTabControl())
            {
                // A form can only sit inside another control with TopLevel false; adding it
                // otherwise throws.
                HostedForm second = new HostedForm { TopLevel = false };
                tabs.TabPages.Add(new XtraTabPage("一"));
                tabs.TabPages.Add(new XtraTabPage("二"));
                tabs.TabPages[1].Controls.Add(second);

                Assert.Same(second, tabs.GetIfc<ISubFormProc>(1));
                // A page without a form and an index past the last page both give null instead of
                // throwing.
                Assert.Null(tabs.GetIfc<ISubFormProc>(0));
                Assert.Null(tabs.GetIfc<ISubFormProc>(5));
                // Without an index, the selected page is searched.
                tabs.SelectedTabPageIndex = 1;
                Assert.Same(second, tabs.GetIfc<ISubFormProc>());
            }

            TabControl plain = new TabControl();
            TabControlSetting.HidTabOption(plain);
            Assert.Equal(new Size(0, 1), plain.ItemSize);
            Assert.Equal(TabAppearance.FlatButtons, plain.Appearance);
            Assert.Equal(TabSizeMode.Fixed, plain.SizeMode);
        }

        [Fact]
        public void Images_Icon16sImagesLoadsOrPlaceholdsAndImageToSvgIsBlank()
        {
            // A unique folder per run, so runs can't collide. It is deleted in finally.
            string dir = Path.Combine(Path.GetTempPath(), "i21-icons-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "colored"));
            new Bitmap(8, 8).Save(Path.Combine(dir, "colored", "a.png"));
            try
            {
                ImageList found = (ImageList)"a.png".Icon16sImages(dir + "\\colored");
                ImageList missing = (ImageList)"b.png".Icon16sImages(dir + "\\colored");
                Assert.Equal(1, found.Images.Count);
                // A missing file still yields one 16 by 16 image, so index 0 exists either way.
                Assert.Equal(1, missing.Images.Count);
                Assert.Equal(new Size(16, 16), missing.Images[0].Size);
                Assert.NotNull("a.svg".ImageToSvg(1));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void Panels_ScrollTraceClickPaintAndIndent()
        {
            using (Form form = new Form { Size = new Size(300, 200) })
            {
                TableLayoutPanel table = new TableLayoutPanel { Name = "table", Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 1, RowCount = 20 };
                for (int i = 0; i < 20; i++)
                    table.Controls.Add(new Label { Name = "row" + i, Text = "行" + i, Height = 40 }, 0, i);
                form.Controls.Add(table);
                // The form is shown and messages pumped so the table has a handle, a layout and a
                // scroll range before wheeling.
                form.Show();
                Application.DoEvents();
                table.BetterSupportScroll();

                // Delta -120 is one notch down. The assertion only requires at least 120 pixels of
                // travel.
                DalmetiaControlsTests.Call(table, typeof(Control), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.True(table.VerticalScroll.Value >= 120);
                // +2400 is twenty notches up, far past the top, so the value stops at 0 rather
                // than going negative.
                DalmetiaControlsTests.Call(table, typeof(Control), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 2400));
                Assert.Equal(0, table.VerticalScroll.Value);

                // The first traced line is "name: rows x columns", then one indented line per
                // child with its cell.
                List<string> lines = Traced(() => table.PrintInfo());
                Assert.Equal("table: 20 x 1", lines[0]);
                Assert.Contains("  row3 (Label): row 3, column 0", lines);
            }

            ScrollFlowLayoutPanel flow = new ScrollFlowLayoutPanel();
            int clicks = 0;
            flow.MouseClick += (s, e) => clicks++;
            // The panel's own click handling must still raise MouseClick exactly once.
            DalmetiaControlsTests.Call(flow, typeof(Control), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Assert.Equal(1, clicks);
            ImageFlowLayoutPanel images = new ImageFlowLayoutPanel { Size = new Size(10, 10) };
            int painted = 0;
            images.Paint += (s, e) => painted++;
            DalmetiaControlsTests.Paint(images);
            Assert.Equal(1, painted);

            using (BrivonorTableLayoutControl control = new BrivonorTableLayoutControl())
            {
                control.AddCategory("基本");
                control.AddCategory("高级", 2);
                // The first category's cell at row 0 has left margin 3; the one added with 2,
                // found at row 2, has margin 35.
                Assert.Equal(3, control.xTableLayoutPanel.GetControlFromPosition(0, 0).Margin.Left);
                Assert.Equal(35, control.xTableLayoutPanel.GetControlFromPosition(0, 2).Margin.Left);
            }
        }

        [Fact]
        public void IODialogHelper_NamesFiltersFoldersAndSavesThroughTheDialog()
        {
            // Filters are joined with "|" in argument order. No argument gives the all-files
            // filter.
            Assert.Equal("Excel文件(*.xlsx)|*.xlsx|文本文件(*.txt)|*.txt", IODialogHelper.GetFilterString(IODialogHelper.EFilterType.eFilterXLSX, IODialogHelper.EFilterType.eFilterTXT));
            Assert.Equal("所有文件(*.*)|*.*", IODialogHelper.GetFilterString());
            // The keyword is followed by exactly 14 digits taken from the current date and time.
            Assert.Matches(new Regex(@"^链接\d{14}$"), IODialogHelper.GetOutFileNameWithDateTime("链接"));
            string data = IODialogHelper.GetSoftDataFullPath();
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), data);
            Assert.True(Directory.Exists(data));

            string dir = Path.Combine(Path.GetTempPath(), "i21-save-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The save dialog is modal and blocks this thread. A WinForms timer still ticks
                // inside its message loop, so it can find the dialog by title and press its accept
                // button.
                System.Windows.Forms.Timer save = new System.Windows.Forms.Timer { Interval = 500 };
                string title = null;
                save.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == "导出");
                    // The dialog may not be open on the first ticks; polling continues until it
                    // is.
                    if (dialog == null) return;
                    // The timer is stopped before clicking so the dialog is accepted only once.
                    save.Stop();
                    title = dialog.Text;
                    dialog.AcceptButton.PerformClick();
                };
                save.Start();
                string path;
                bool ok = IODialogHelper.OpenSaveExcelDialog(out path, new IODialogHelper.SaveFileDialogInfo { DialogTitle = "导出", InitDir = dir, Keyword = "链接" });

                Assert.True(ok);
                Assert.Equal("导出", title);
                // The proposed path is InitDir, then Keyword, then the 14-digit stamp.
                Assert.Matches(new Regex("^" + Regex.Escape(Path.Combine(dir, "链接")) + @"\d{14}"), path);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void DirSettingDialog_AnEditionFolderHoldsTheSolutionFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "h3d-dir-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Registry.T is static and shared. It is saved here and restored in finally so other
            // tests see the edition they expect.
            ixnotia.Registry.VER edition = ixnotia.Registry.T;
            ixnotia.Registry.T = ixnotia.Registry.VER.ExLFa;
            // Same timer approach as the save dialog: GetPathName blocks on a modal
            // DirSettingDialog until simpleButton1 is clicked.
            System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 300 };
            ok.Tick += (s, e) =>
            {
                DirSettingDialog dialog = Application.OpenForms.OfType<DirSettingDialog>().LastOrDefault();
                if (dialog == null) return;
                ok.Stop();
                DalmetiaControlsTests.Field<SimpleButton>(dialog, "simpleButton1").PerformClick();
            };
            try
            {
                ok.Start();
                string path = DirSettingDialog.GetPathName("demo", dir, "");
                // Under this edition the project goes into an "Ex2" folder, then a folder named
                // after the project holding the .sln. That folder is created.
                Assert.Equal(Path.Combine(dir, "Ex2", "demo", "demo.sln"), path);
                Assert.True(Directory.Exists(Path.GetDirectoryName(path)));
            }
            finally
            {
                // The timer is disposed so it cannot keep ticking into later tests if the dialog
                // never opened.
                ok.Dispose();
                ixnotia.Registry.T = edition;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Platform lists its options inline. Shop names the Shops property, whose list supplies
        /// the values. Browsable(false) keeps Shops itself out of the grid.
        /// </summary>
        public class ShopOptions
        {
            [TypeConverter(typeof(OptionValuesTypeConvertor)), OptionCollection("淘宝", "天猫")]
            public string Platform { get; set; }
            [TypeConverter(typeof(OptionValuesTypeConvertor)), OptionCollection("Shops")]
            public string Shop { get; set; }
            [Browsable(false)]
            public List<string> Shops { get; } = new List<string> { "一号店", "二号店" };
        }

        [Fact]
        public void OptionValuesTypeConvertor_OffersTheListedOptionsOrTheNamedCollection()
        {
            using (PropertyGrid grid = new PropertyGrid { SelectedObject = new ShopOptions() })
            {
                Func<string, object[]> values = name =>
                {
                    // The selected item is the first property, and its parent category holds the
                    // siblings by name. The grid item doubles as the context that lets the
                    // converter reach the selected object.
                    GridItem item = grid.SelectedGridItem.Parent.GridItems[name];
                    return item.PropertyDescriptor.Converter.GetStandardValues((ITypeDescriptorContext)item).Cast<object>().ToArray();
                };
                Assert.Equal(new object[] { "淘宝", "天猫" }, values("Platform"));
                Assert.Equal(new object[] { "一号店", "二号店" }, values("Shop"));
            }
        }

        [Fact]
        public async Task LockedTasks_ReenableTheControlWhenTheTaskFails()
        {
            SimpleButton button = new SimpleButton();
            ButtonEdit edit = new ButtonEdit();
            LayoutControl layout = new LayoutControl();
            // Both failures are IOException, so the assertions tell the rethrown error apart from
            // one raised by the helper itself.
            Action fail = () => throw new IOException("断网");
            Func<Task> failAsync = () => Task.FromException(new IOException("断网"));

            Assert.Throws<IOException>(() => button.DoLockedTask(fail));
            Assert.Throws<IOException>(() => edit.DoLockedTask(fail));
            Assert.Throws<IOException>(() => layout.DoLockedTask(fail));
            // After each failure the control must be enabled again, not left locked.
            Assert.True(button.Enabled && edit.Enabled && layout.Enabled);

            await Assert.ThrowsAsync<IOException>(() => button.DoLockedTaskAsync(failAsync));
            await Assert.ThrowsAsync<IOException>(() => edit.DoLockedTaskAsync(failAsync));
            await Assert.ThrowsAsync<IOException>(() => layout.DoLockedTaskAsync(failAsync));
            Assert.True(button.Enabled && edit.Enabled && layout.Enabled);
        }

        [Fact]
        public void SmallHelpers_NavBarPopupMeasureAndRectangles()
        {
            using (Form form = new Form())
            {
                NavBarControl nav = new NavBarControl();
                form.Controls.Add(nav);
                form.Show();
                nav.HideIt();
                Assert.False(nav.Visible);
                nav.ShowIt();
                Assert.True(nav.Visible);

                SizeF one = MeasureHelper.MeasureString(form, "宽", form.Font);
                SizeF three = MeasureHelper.MeasureString(form, "宽宽宽", form.Font);
                // Three characters must measure wider than two single ones; exact tripling is not
                // required because measuring may add padding.
                Assert.True(one.Height > 0 && three.Width > 2 * one.Width);
            }

            PopupControlContainer popup = new PopupControlContainer();
            new PopupControlContainerSetting().Setting(popup);
            Assert.True(popup.AutoSize && popup.CloseOnOuterMouseClick && !popup.ShowCloseButton);

            float dpi;
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                dpi = g.DpiX;
            // 254 units come out as one inch of pixels, so a unit is a tenth of a millimetre. At
            // 96 DPI, 254 gives 96.
            Assert.Equal((int)Math.Round(dpi), MeasureHelper.LM2Pixel(254));
            // The inverse direction: dpi pixels give back 254, checked to 6 decimals.
            Assert.Equal(254.0, MeasureHelper.Pixel2LM((int)dpi), 6);

            Rectangle area = new Rectangle(10, 10, 20, 20);
            // The rectangle covers x and y from 10 to 29. (10, 29) is inside; x = 30 (10 + 20) and
            // x = 5 are outside.
            Assert.True(RectangleHelper.InRectangle(area, new Point(10, 29)));
            Assert.False(RectangleHelper.InRectangle(area, new Point(30, 15)));
            Assert.False(RectangleHelper.InRectangle(area, new Point(5, 15)));
            Assert.Equal(new List<string> { "area: X=10, Y=10, Width=20, Height=20" }, Traced(() => RectangleHelper.Print(area, "area")));
        }

        [Fact]
        public void DesktopHelperAndLogFactory_WriteTheShortcutAndTheLog()
        {
            string dir = Path.Combine(Path.GetTempPath(), "i21-desk-" + Guid.NewGuid().ToString("N"));
            try
            {
                // dir is not created first, so the call must create it. The finally checks for it
                // in case the call failed earlier.
                DesktopHelper.CreateShortcutFile(dir, "链接采集", "/opt/app/app.exe", "采集商品链接");
                string[] lines = File.ReadAllLines(Path.Combine(dir, "链接采集.desktop"));
                Assert.Equal("[Desktop Entry]", lines[0]);
                Assert.Contains("Name=链接采集", lines);
                Assert.Contains("Comment=采集商品链接", lines);
                // Exec runs the program under mono with the path quoted, and Path= is the
                // program's folder.
                Assert.Contains("Exec=mono \"/opt/app/app.exe\"", lines);
                Assert.Contains("Path=/opt/app", lines);
            }
            finally { if (Directory.Exists(dir)) Directory.Delete(dir, true); }

            // log4net's hierarchy is process-wide, so the appender, Configured and Level are saved
            // and put back in finally.
            log4net.Repository.Hierarchy.Logger logger = (log4net.Repository.Hierarchy.Logger)log4net.LogManager.GetLogger("BRIVONOR").Logger;
            log4net.Appender.MemoryAppender memory = new log4net.Appender.MemoryAppender();
            logger.AddAppender(memory);
            bool configured = logger.Repository.Configured;
            log4net.Core.Level level = logger.Level;
            // An unconfigured repository drops every event. Debug lets both messages pass the
            // level check.
            logger.Repository.Configured = true;
            logger.Level = log4net.Core.Level.Debug;
            try
            {
                LogFactory.AddLog数据请求中2();
                LogFactory.AddLog数据加载完成();
                // Messages arrive in call order with exactly these texts.
                Assert.Equal(new[] { "数据请求中...", "数据加载完成" }, memory.GetEvents().Select(e => e.RenderedMessage).ToArray());
            }
            finally
            {
                logger.RemoveAppender(memory);
                logger.Repository.Configured = configured;
                logger.Level = level;
            }
        }
    }
}
