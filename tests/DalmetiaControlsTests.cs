using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests
{
    public class DalmetiaControlsTests
    {
        internal static object Call(object target, Type type, string method, params object[] args)
        {
            // The method is found on the given type, not on the target's type, so a protected base
            // member such as Control.OnPaint is reached. An unknown name gives null and then a
            // NullReferenceException.
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        internal static T Field<T>(object target, string name)
        {
            // GetField on the runtime type does not return private fields declared on a base
            // class. The field has to be declared on the concrete type.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>What the control's OnPaint draws on a transparent bitmap.</summary>
        internal static Bitmap Paint(Control control)
        {
            // A new Bitmap is 32bpp ARGB with every pixel zero. Anything OnPaint leaves untouched
            // reads back with alpha 0.
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
                Call(control, typeof(Control), "OnPaint", new PaintEventArgs(g, control.ClientRectangle));
            return bitmap;
        }

        /// <summary>How many pixels of the bitmap within area match.</summary>
        internal static int Pixels(Bitmap shot, Rectangle area, Func<Color, bool> match)
        {
            int count = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (match(shot.GetPixel(x, y))) count++;
            return count;
        }

        /// <summary>
        /// The alpha check keeps unpainted transparent pixels, whose brightness is 0, from counting
        /// as dark.
        /// </summary>
        internal static bool Dark(Color c) { return c.A > 0 && c.GetBrightness() < 0.3; }

        /// <summary>
        /// Runs the message loop so that timers and posted calls get processed. The last check is
        /// repeated so a condition met right at the deadline still counts.
        /// </summary>
        internal static bool Pump(Func<bool> until, int ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        static int Argb(int r, int g, int b) { return Color.FromArgb(r, g, b).ToArgb(); }

        /// <summary>
        /// Continuations come back to this thread, as they do to the program's UI thread. Mono's
        /// own WinForms context sends them to the thread that made the process's first control.
        /// </summary>
        sealed class ThisThreadContext : SynchronizationContext
        {
            /// <summary>
            /// CreateControl makes the handle on the constructing thread. Without a handle,
            /// BeginInvoke throws.
            /// </summary>
            readonly Control m_Control = new Control();
            public ThisThreadContext() { m_Control.CreateControl(); }
            public override void Post(SendOrPostCallback d, object state) { m_Control.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { m_Control.Invoke(d, state); }
        }

        static void OnUiThread(Action action)
        {
            SynchronizationContext old = SynchronizationContext.Current;
            bool autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
            // AutoInstall is turned off before any control is made, because creating a control
            // would otherwise install WindowsFormsSynchronizationContext over the one set next.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
            try { action(); }
            finally
            {
                // Both the old context and the AutoInstall setting are restored, so later tests on
                // this thread see the state they started with.
                SynchronizationContext.SetSynchronizationContext(old);
                WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
            }
        }

        static string WaitCaption()
        {
            // The newest visible wait form. Null when none is shown, which the tests use to tell
            // that it closed.
            WaitForm1 form = Application.OpenForms.OfType<WaitForm1>().LastOrDefault(f => f.Visible);
            return form == null ? null : Field<ProgressPanel>(form, "progressPanel1").Caption;
        }

        [Fact]
        public void MsgDialog_DisplayShortTimeShowsTheTextThenCloses()
        {
            string shown = null;
            // DisplayShortTime blocks this thread while the dialog is up. A timer on the same
            // thread reads the text during that time.
            System.Windows.Forms.Timer probe = new System.Windows.Forms.Timer { Interval = 300 };
            probe.Tick += (s, e) => { probe.Stop(); shown = Application.OpenForms.Cast<Form>().Last(f => f.Text == "提示").Controls[0].Text; };
            probe.Start();
            Stopwatch watch = Stopwatch.StartNew();

            MsgDialog.DisplayShortTime("已保存", 1);

            Assert.Equal("已保存", shown);
            // A 1-second display: at least 900 ms passes. The upper bound only catches a dialog
            // that never closes.
            Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
        }

        [Fact]
        public void SelectDialog_HandsTheCheckedValuesToTheRefreshAction()
        {
            List<List<string>> refreshed = new List<List<string>>();
            bool accept = false;
            using (SelectDialog dialog = new SelectDialog())
            {
                dialog.CrossPageData = new SelectDialog.SCrossPageData
                {
                    sCaption = "选择平台",
                    JsonData = JObject.Parse("{\"tb\": \"淘宝\", \"tm\": \"天猫\", \"jd\": \"京东\"}"),
                    RefreshPageAction = values => { refreshed.Add(values); return accept; }
                };
                List<string> captions = null;
                dialog.Shown += (s, e) =>
                {
                    // Controls lists the boxes last-added first. Reversed, they follow the JSON
                    // order, as the captions check shows.
                    List<CheckEdit> checks = Field<SelectDialogControl>(dialog, "selectDialogControl").Controls.OfType<CheckEdit>().Reverse().ToList();
                    captions = checks.Select(c => c.Text).ToList();
                    checks[0].Checked = true;
                    checks[2].Checked = true;
                    SimpleButton ok = Field<SimpleButton>(dialog, "simpleButton1");
                    // The refresh action returns false the first time, so the dialog stays open.
                    // The second click, after it returns true, closes it with OK.
                    ok.PerformClick();
                    Assert.True(dialog.Visible);
                    accept = true;
                    ok.PerformClick();
                };

                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal("选择平台", dialog.Text);
                Assert.Equal(new List<string> { "淘宝", "天猫", "京东" }, captions);
                Assert.Equal(2, refreshed.Count);
                // The action is given the JSON keys of the checked boxes, not their captions.
                Assert.Equal(new List<string> { "tb", "jd" }, refreshed[1]);
            }
        }

        [Fact]
        public void SSM_ShowsTheWaitFormWhileTheActionRuns()
        {
            try
            {
                // The shared default is cleared before, between and after the steps so that a
                // splash manager from one step is not reused by the next.
                SplashScreenManager.Default = null;
                OnUiThread(() =>
                {
                    using (Form owner = new Form())
                    {
                        owner.Show();
                        SSM ssm = SSM.OpenSSM2(owner, "请等待", "加载中");
                        Assert.Equal("请等待", WaitCaption());
                        ssm.UpdateLog("第二步", "写入中");
                        Assert.Equal("第二步", WaitCaption());
                        ssm.CloseSSM();
                        Assert.Null(WaitCaption());

                        string during = null;
                        Task<bool> done = SSM.OpenSSM_Async(owner, "导出", "请稍候", s => { during = WaitCaption(); s.UpdateLog("导出中"); return Task.CompletedTask; });
                        Assert.True(done.Result);
                        Assert.Equal("导出", during);
                        Assert.Null(WaitCaption());

                        // OpenSSM runs its action on the thread pool; the log it writes reaches the form.
                        SplashScreenManager.Default = null;
                        bool ran = false;
                        SSM.OpenSSM(owner, "采集", "开始", s => { s.UpdateLog("采集中"); ran = true; Thread.Sleep(300); });
                        // OpenSSM returns before its action ends. The caption is only seen by
                        // pumping messages while the action runs.
                        Assert.True(Pump(() => ran && WaitCaption() == "采集中"));
                        Assert.True(Pump(() => WaitCaption() == null));
                    }
                });
            }
            finally
            {
                SplashScreenManager.Default = null;
            }
        }

        [Fact]
        public void WaitForms_LockDialogRunsTheActionAndLoadingShowsWaitForm1()
        {
            try
            {
                OnUiThread(() =>
                {
                    WaitFormDialog seen = null;
                    bool visible = false;
                    Stopwatch watch = Stopwatch.StartNew();
                    SSM.OpenSSM_LockAsync(async f => { seen = f; visible = f.Visible; f.BestSetDesc("第一步"); await Task.Delay(50); }, "导出中", "请稍候");

                    Assert.True(visible);
                    Assert.Equal("导出中", seen.CrossPageData.Caption);
                    Assert.False(seen.Visible);
                    Assert.True(watch.ElapsedMilliseconds >= 500, "the dialog waits out its 500 ms closing delay");

                    using (Form owner = new Form())
                    {
                        owner.Show();
                        SplashScreenManager manager = LoadingExtensions.WaitLoading(owner, "读取", "稍候");
                        Assert.True(manager.IsSplashFormVisible);
                        Assert.Equal("读取", WaitCaption());
                        LoadingExtensions.CloseWaitForm(manager);
                        Assert.False(manager.IsSplashFormVisible);
                    }
                });
            }
            finally
            {
                SplashScreenManager.Default = null;
            }
        }

        [Fact]
        public void StepViewer_PaintsStepsAndStaysWithinThem()
        {
            using (StepViewer viewer = new StepViewer { Size = new Size(400, 80) })
            {
                viewer.ListDataSource = new List<StepEntity> { new StepEntity(1, "登录", ""), new StepEntity(2, "采集", ""), new StepEntity(3, "登记", ""), new StepEntity(4, "导出", "") };
                viewer.CurrentStep = 2;

                Bitmap shot = Paint(viewer);
                // Pixels from x 42 to 142 are in the active colour and those from x 242 on are
                // grey. The colour split follows CurrentStep 2 of 4.
                Assert.Equal(Argb(253, 180, 51), shot.GetPixel(42, 18).ToArgb());
                Assert.Equal(Argb(253, 180, 51), shot.GetPixel(100, 18).ToArgb());
                Assert.Equal(Argb(253, 180, 51), shot.GetPixel(142, 18).ToArgb());
                Assert.Equal(Argb(201, 201, 201), shot.GetPixel(242, 18).ToArgb());
                Assert.Equal(Argb(201, 201, 201), shot.GetPixel(300, 18).ToArgb());

                // NextStep returns 1 while it can move and -1 at the last step, where CurrentStep
                // stays 4.
                Assert.Equal(1, viewer.NextStep());
                Assert.Equal(1, viewer.NextStep());
                Assert.Equal(-1, viewer.NextStep());
                Assert.Equal(4, viewer.CurrentStep);
                viewer.CurrentStep = 1;
                // PreStep at the first step returns -1 and does not move.
                Assert.Equal(-1, viewer.PreStep());
                Assert.Equal(1, viewer.CurrentStep);
            }
        }

        [Fact]
        public void Lines_VLineAndDotLineDrawInForeColor()
        {
            using (VLine vline = new VLine { Size = new Size(20, 100), Offset = 5, Y0 = 10, Y1 = 10, ForeColor = Color.Blue })
            {
                Bitmap shot = Paint(vline);
                Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(5, 50).ToArgb());
                Assert.Equal(0, shot.GetPixel(5, 5).A);
                Assert.Equal(0, shot.GetPixel(5, 95).A);
            }
            using (DotLine dots = new DotLine { Size = new Size(100, 10), ForeColor = Color.Red })
            {
                Bitmap shot = Paint(dots);
                int red = Pixels(shot, new Rectangle(0, 5, 100, 1), c => c.ToArgb() == Color.Red.ToArgb());
                // Between 20 and 80 of the 100 pixels are red: the row is neither solid nor empty.
                Assert.InRange(red, 20, 80);
            }
        }

        [Fact]
        public void StatusControls_HoverSwapsImages_FixedHeightSizesThePicture_StatusColoursTheText()
        {
            Bitmap normal = new Bitmap(4, 4), hovered = new Bitmap(4, 4), pressed = new Bitmap(4, 4);
            using (StatusImageControl control = new StatusImageControl { DefaultImage = normal, HoveredImage = hovered, PressedImage = pressed })
            {
                PictureEdit btn = Field<PictureEdit>(control, "btn");
                Call(btn, typeof(Control), "OnMouseEnter", EventArgs.Empty);
                Assert.Same(hovered, btn.Image);
                Call(btn, typeof(Control), "OnMouseLeave", EventArgs.Empty);
                Assert.Same(normal, btn.Image);

                // While Checked, leaving the button shows the pressed image, not the default one.
                control.Checked = true;
                Call(btn, typeof(Control), "OnMouseEnter", EventArgs.Empty);
                Call(btn, typeof(Control), "OnMouseLeave", EventArgs.Empty);
                Assert.Same(pressed, btn.Image);
            }
            using (StatusButton button = new StatusButton { FixedWidth = 100 })
            {
                button.FixedHeight = 62;
                // The picture is as wide as FixedHeight, which makes it square.
                Assert.Equal(62, Field<PictureEdit>(button, "pictureEdit1").Width);

                LabelControl label = Field<LabelControl>(button, "hyperlinkLabelControl1");
                Func<Color, bool> nearWhite = c => c.A > 0 && c.R > 240 && c.G > 240 && c.B > 240;
                button.ButtonStatus = true;
                Assert.True(Pixels(Paint(label), label.ClientRectangle, nearWhite) > 0);
                button.ButtonStatus = false;
                Assert.Equal(0, Pixels(Paint(label), label.ClientRectangle, nearWhite));
                Assert.True(Pixels(Paint(label), label.ClientRectangle, Dark) > 0);
            }
        }

        [Fact]
        public void PopTip_ShowsItsTextUnderTheHoveredButtonUntilTheMouseLeaves()
        {
            using (Form form = new Form())
            {
                SimpleButton button = new SimpleButton { Size = new Size(80, 24) };
                form.Controls.Add(button);
                form.Show();
                Assert.True(button.SetPopTipText("先选择店铺", DevExpress.Utils.BeakPanelBeakLocation.Default));
                // The tip's panel is held by the handler that shows it.
                Delegate enter = ((System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button))[typeof(Control).GetField("MouseEnterEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)];
                // GetField with no flags finds only a public instance field. This depends on the
                // MouseEnter handler's target holding m_FlyoutPanel.
                DevExpress.Utils.FlyoutPanel tip = (DevExpress.Utils.FlyoutPanel)enter.Target.GetType().GetField("m_FlyoutPanel").GetValue(enter.Target);
                LabelControl text = AppTestBase.All(tip).OfType<LabelControl>().Single();

                // Done twice: after the mouse leaves, a second hover opens the tip again.
                for (int hover = 0; hover < 2; hover++)
                {
                    Call(button, typeof(Control), "OnMouseEnter", EventArgs.Empty);
                    Assert.True(tip.IsPopupOpen);
                    Assert.True(text.Visible);
                    Assert.Equal("先选择店铺", text.Text);
                    Point under = button.PointToScreen(new Point(0, button.Height));
                    // The text sits 0 to 4 pixels below the button's bottom edge.
                    Assert.InRange(text.PointToScreen(Point.Empty).Y - under.Y, 0, 4);
                    Call(button, typeof(Control), "OnMouseLeave", EventArgs.Empty);
                    Assert.False(tip.IsPopupOpen);
                }
            }
        }

        [Fact]
        public void RichEditHelpers_AddTextAndColourRanges()
        {
            using (Form form = new Form())
            {
                DevExpress.XtraRichEdit.RichEditControl rich = new DevExpress.XtraRichEdit.RichEditControl { ForeColor = Color.Black, BackColor = Color.White };
                form.Controls.Add(rich);
                form.Show();
                Func<string, RichTextBox> select = part => { rich.Select(rich.Text.IndexOf(part), part.Length); return rich; };
                rich.AddLine("第一行");
                rich.AddText("红字", Color.Red, 14);
                rich.AddText("平常");

                // Line ends are compared without \r. EndsWith allows for text the control holds
                // before the first added line.
                Assert.EndsWith("第一行\n红字平常", rich.Text.Replace("\r", ""));
                Assert.Equal(Color.Red.ToArgb(), select("红字").SelectionColor.ToArgb());
                Assert.Equal(14f, select("红字").SelectionFont.Size);
                Assert.Equal(rich.Font.Size, select("平常").SelectionFont.Size);
                Assert.Equal(Color.Black.ToArgb(), select("平常").SelectionColor.ToArgb());

                rich.SetForeColorEx(rich.Text.IndexOf("一行"), 2, Color.Green);
                Assert.Equal(Color.Green.ToArgb(), select("一行").SelectionColor.ToArgb());
                // Only the given range changes colour. The character just before it keeps the
                // default colour.
                Assert.Equal(Color.Black.ToArgb(), select("第").SelectionColor.ToArgb());
                rich.SetBackColorEx(rich.Text.IndexOf("平常"), 2, Color.Yellow);
                Assert.Equal(Color.Yellow.ToArgb(), select("平常").SelectionBackColor.ToArgb());

                // Clearing goes back to the ForeColor and BackColor the control was created with.
                rich.ClearForeColor();
                rich.ClearBackColor();
                Assert.Equal(Color.Black.ToArgb(), select("一行").SelectionColor.ToArgb());
                Assert.Equal(Color.Black.ToArgb(), select("红字").SelectionColor.ToArgb());
                Assert.Equal(Color.White.ToArgb(), select("平常").SelectionBackColor.ToArgb());
            }
        }

        [Fact]
        public void SpinEditEx_DrawsItsLineAndRaisesItsEvents()
        {
            using (SpinEditEx spin = new SpinEditEx { Width = 120, LineColor = Color.Purple })
            {
                List<string> raised = new List<string>();
                spin.BtnClick += (s, e) => raised.Add("BtnClick");
                spin.Leave += (s, e) => raised.Add("Leave");
                spin.Validating += (s, e) => raised.Add("Validating");

                // The control is 2 pixels taller than the editor, and its bottom row carries the
                // line.
                Assert.Equal(spin.SpinEditControl.Height + 2, spin.Height);
                Assert.Equal(Color.Purple.ToArgb(), Paint(spin).GetPixel(60, spin.Height - 1).ToArgb());

                // Setting EditValue is what raises BtnClick, ahead of Leave and Validating.
                spin.EditValue = 7m;
                Call(spin.SpinEditControl, typeof(Control), "OnLeave", EventArgs.Empty);
                Call(spin.SpinEditControl, typeof(Control), "OnValidating", new System.ComponentModel.CancelEventArgs());
                Assert.Equal(new List<string> { "BtnClick", "Leave", "Validating" }, raised);
            }
        }

        [Fact]
        public void BrivonorDateTime_JoinsDateAndTyping()
        {
            BrivonorDateTime picker = new BrivonorDateTime();
            picker.BestDateTime = new DateTime(2024, 3, 5, 14, 30, 15);
            Assert.Equal("2024-03-05 14:30:15", picker.ToString());

            // Typing a time keeps the date part and writes the joined value back to the date
            // editor.
            Field<TimeEdit>(picker, "timeEdit").Text = "08:05:00";
            Assert.Equal(new DateTime(2024, 3, 5, 8, 5, 0), picker.BestDateTime);
            Assert.Equal(new DateTime(2024, 3, 5, 8, 5, 0), Field<DateEdit>(picker, "dateEdit").DateTime);

            picker.Dispose();
            Assert.True(picker.IsDisposed);
        }

        [Fact]
        public void EditorsSettings_ColorPickerBorderDecimalDigitsAndReadOnly()
        {
            using (ColorPicker picker = new ColorPicker { Size = new Size(150, 22), TargetColor = Color.Orange })
            {
                // With the inner border, column 0 is drawn in TargetColor. Without it, column 0 is
                // transparent and the left padding is 0.
                Assert.Equal(Color.Orange.ToArgb(), Paint(picker).GetPixel(0, 10).ToArgb());
                picker.HasInnerBorder = false;
                Assert.Equal(0, Paint(picker).GetPixel(0, 10).A);
                Assert.Equal(0, picker.Padding.Left);
            }

            using (LineEditEx line = new LineEditEx())
            {
                // Two decimals allowed: with the caret at the end, the second decimal digit passes
                // and a third is swallowed.
                line.BeUsedAsDecimal(2);
                TextBox box = (TextBox)line.TextEditControl.MaskBox;
                line.Text = "1.2";
                box.SelectionStart = 3;
                KeyPressEventArgs second = new KeyPressEventArgs('3');
                Call(box, typeof(Control), "OnKeyPress", second);
                line.Text = "1.23";
                box.SelectionStart = 4;
                KeyPressEventArgs third = new KeyPressEventArgs('4');
                Call(box, typeof(Control), "OnKeyPress", third);
                Assert.False(second.Handled);
                Assert.True(third.Handled);
            }

            DateEdit date = new DateEdit();
            date.ReadOnly(true);
            Assert.True(date.Properties.ReadOnly);
            date.ReadOnly(false);
            Assert.False(date.Properties.ReadOnly);
        }

        [Fact]
        public void BottomWidget_SetLogWritesTheLogLabel()
        {
            using (BottomWidget bottom = new BottomWidget())
            {
                bottom.SetLog("采集完成", Color.Red);
                ToolStripStatusLabel log = Field<ToolStripStatusLabel>(bottom, "logMsg");
                Assert.Equal("采集完成", log.Text);
                Assert.Equal(Color.Red, log.ForeColor);
                Assert.Equal("VIP状态", Field<ToolStripStatusLabel>(bottom, "diskInfo").Text);
            }
        }

        [Fact]
        public void BrivonorControlBase_FillsAndBordersTheRoundedOutline()
        {
            using (Form form = new Form())
            {
                BrivonorControlBase panel = new BrivonorControlBase { Size = new Size(100, 60), IsRadius = true, RadiusSize = 20, IsShowBorder = true, BorderColor = Color.Red, BorderWidth = 2, FillColor = Color.Yellow };
                form.Controls.Add(panel);
                form.Show();
                Assert.True(panel.IsHandleCreated);
                Assert.NotNull(panel.Region);

                Bitmap shot = Paint(panel);
                Assert.Equal(Color.Yellow.ToArgb(), shot.GetPixel(50, 30).ToArgb());
                // A 2-pixel border covers x 1. The corner at 3,3 lies outside the 20-pixel
                // rounding and stays unpainted.
                Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(1, 30).ToArgb());
                Assert.Equal(0, shot.GetPixel(3, 3).A);

                panel.IsRadius = false;
                Assert.Null(panel.Region);
                // Without rounding the Region is removed, and the same corner area is filled.
                Assert.Equal(Color.Yellow.ToArgb(), Paint(panel).GetPixel(4, 4).ToArgb());
                panel.Dispose();
                Assert.True(panel.IsDisposed);
            }
        }

        [Fact]
        public void LayoutFactory_AddsToAnEmptyRootAndANewMaximumWidthKeepsTheHeight()
        {
            LayoutControl layout = new LayoutControl();
            SimpleButton go = new SimpleButton { Name = "btnGo" };
            new LayoutControlDynamicFactoryEx(layout).AddControlToRightSide(go, 200);
            Assert.Equal(200, layout.GetItemByControl(go).MaxSize.Width);

            // A MaxSize width of 0 is replaced, and its height of 80 is kept.
            LayoutControlItem item = new LayoutControlItem { MinSize = new Size(24, 20), MaxSize = new Size(0, 80) };
            item.SetNewMaxWidth(120);
            Assert.Equal(new Size(120, 80), item.MaxSize);
        }

        [Fact]
        public void BoardNews_RotatesMessagesAndRaisesBtnClick()
        {
            using (Form form = new Form())
            {
                // A 400 ms interval lets both titles show well within Pump's 5-second limit.
                BoardNews news = new BoardNews { SwitchInterval = 400 };
                news.BoardMsgLst = JArray.Parse("[{\"id\": 1, \"title\": \"系统升级\"}, {\"id\": 2, \"title\": \"新功能\"}]");
                int clicks = 0;
                news.BtnClick += (s, e) => clicks++;
                form.Controls.Add(news);
                form.Show();
                LabelControl title = Field<LabelControl>(news, "hyperLinkLabelControl1");

                Assert.True(Pump(() => title.Text == "系统升级"));
                Assert.False(Field<LabelControl>(news, "NoDataLabel").Visible);
                Assert.True(Pump(() => title.Text == "新功能"));
                Assert.Equal("2", news.CurrentBoardId);

                Field<SimpleButton>(news, "repShrink").PerformClick();
                Assert.Equal(1, clicks);
                form.Close();
                // Closing the form stops the rotation timer.
                Assert.False(Field<System.Windows.Forms.Timer>(news, "timer1").Enabled);
            }
            using (Form form = new Form())
            {
                BoardNews empty = new BoardNews();
                form.Controls.Add(empty);
                form.Show();
                // With no messages, only the no-data label shows, and CurrentBoardId stays null.
                Assert.True(Pump(() => Field<LabelControl>(empty, "NoDataLabel").Visible && !Field<LabelControl>(empty, "hyperLinkLabelControl1").Visible));
                Assert.Null(empty.CurrentBoardId);
            }
        }

        [Fact]
        public void FontImages_DrawsTheFontAwesomeGlyph()
        {
            Bitmap home = FontImages.GetImage(FontIcons.fa_home, 32, Color.Red);
            Assert.Equal(new Size(32, 32), home.Size);
            int red = Pixels(home, new Rectangle(0, 0, 32, 32), c => c.A > 200 && c.R > 200 && c.G < 60);
            // The glyph covers much of the icon; a missing glyph draws only a thin box outline.
            Assert.True(red > 150, red + " red pixels");
            Assert.Equal("FontAwesome", FontImages.FontAwesome.Name);
            // CodeBase gives the assembly's original folder even when the test runner loads a
            // shadow copy. The font file has to sit in its Font subfolder.
            string folder = System.IO.Path.GetDirectoryName(new Uri(typeof(FontImages).Assembly.CodeBase).LocalPath);
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(folder, "Font", "FontAwesome.otf")));
        }

        [Fact]
        public void RepositoryPlug_FormatsShowsInGridAndWritesTheMemoBack()
        {
            Assert.Equal("1,234.50", RepositoryPlug.GetMoneyPlug(2).GetDisplayText(1234.5m));
            // 12.7 shows as 12: the integer format drops the fraction rather than rounding up.
            Assert.Equal("12", RepositoryPlug.GetIntPlug().GetDisplayText(12.7m));
            Assert.Equal("007", RepositoryPlug.GetStringPlug().GetDisplayText("007"));
            Assert.Equal(5, RepositoryPlug.GetStringPlug(5).MaxLength);

            GridControl grid = new GridControl();
            GridView view = new GridView();
            grid.MainView = view;
            view.Columns.Add(new GridColumn { FieldName = "Price", Visible = true, ColumnEdit = RepositoryPlug.GetMoneyPlug(2) });
            grid.DataSource = new List<Priced> { new Priced { Price = 99.5m } };
            Assert.Equal("99.50", view.GetRowCellDisplayText(0, "Price"));

            RepositoryItemPopupContainerEdit memoPlug = RepositoryPlug.GetMemoEditPlug(120);
            PopupContainerEdit edit = new PopupContainerEdit();
            edit.Properties.Assign(memoPlug);
            edit.EditValue = "旧备注";
            edit.ShowPopup();
            MemoEdit memo = (MemoEdit)memoPlug.PopupControl.Controls[0];
            Assert.Equal("旧备注", memo.Text);
            memo.Text = "新备注";
            // Closing the popup writes the memo text back into EditValue.
            edit.ClosePopup();
            Assert.Equal("新备注", edit.EditValue);
        }

        public class Priced
        {
            public decimal Price { get; set; }
        }

        [Fact]
        public void ComboItems_DrawTheirOwnColours()
        {
            Func<RepositoryItemComboBox, object, Bitmap> draw = (props, item) =>
            {
                Bitmap b = new Bitmap(200, 20);
                using (Graphics g = Graphics.FromImage(b))
                {
                    ListBoxDrawItemEventArgs e = new ListBoxDrawItemEventArgs(g, new Rectangle(0, 0, 200, 20), 0, item, new DevExpress.Utils.AppearanceObject { BackColor = Color.White });
                    // RaiseDrawItem is non-public on RepositoryItemComboBox. It takes the sender,
                    // then the draw arguments.
                    Call(props, typeof(RepositoryItemComboBox), "RaiseDrawItem", props, e);
                }
                return b;
            };

            RepositoryItemComboBox colours = new RepositoryItemComboBox();
            MyComboColorItem green = new MyComboColorItem("绿", 1, Color.Green);
            colours.SetDataSourceEx(new List<MyComboColorItem> { green });
            Assert.Equal(Color.Green.ToArgb(), draw(colours, green).GetPixel(10, 10).ToArgb());

            ComboBoxEdit combo = new ComboBoxEdit();
            List<MyComboItem> items = new List<MyComboItem> { new MyComboItem("a", 1), new MyComboItem("b", 2), new MyComboItem("c", 3) };
            combo.SetDataSourceEx(items);
            Assert.Equal(EditExtensions.DarkBlue.ToArgb(), draw(combo.Properties, items[1]).GetPixel(199, 1).ToArgb());
            // Only the second item draws the DarkBlue mark at the right edge. The first item
            // leaves that pixel transparent.
            Assert.Equal(0, draw(combo.Properties, items[0]).GetPixel(199, 1).A);
        }
    }
}
