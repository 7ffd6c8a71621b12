using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ixnotia;
using ixnotia.Util;
using Xunit;

namespace tests
{
    public class SmallHelperTests
    {
        [Fact]
        public void Exceptions_CarryTheirValuesAndMessage()
        {
            // The explicit Action picks the void overload; a lambda that only throws also fits the
            // Func overloads of Assert.Throws.
            MyRetryExcept retry = Assert.Throws<MyRetryExcept>(new Action(() => { throw new MyRetryExcept(3, "again"); }));
            // RetryCount is unsigned, so the expected value is written as 3u.
            Assert.Equal(3u, retry.RetryCount);
            Assert.Equal("again", retry.ErrorMsg);
            Assert.Equal("again", retry.Message);

            ThrowFieldObject field = new ThrowFieldObject(42, "bad field");
            Assert.Equal(42, field.ErrorId);
            Assert.Equal("bad field", field.Message);
            Assert.Equal("field", new ThrowFieldObject("field").ErrorMsg);
            Assert.Equal("abort", new MyAbortExcept("abort").ErrorMsg);
            Assert.Equal("gateway", new ThrowGatewayExcept("gateway").ErrorMsg);

            // These three expose their text through a msg field; AllTaskFinallyReq uses Message.
            Assert.Equal("finally", new GotoFinally("finally").msg);
            Assert.Equal("stop", new TaskStopReq("stop").msg);
            Assert.Equal("one", new OneTaskFinallyReq("one").msg);
            Assert.Equal("all", new AllTaskFinallyReq("all").Message);
        }

        [Fact]
        public void SingleBase_GetRefKeepsOneInstance()
        {
            MyConnector first = MyConnector.GetRef();

            Assert.NotNull(first);
            // Assert.Same checks reference identity, not equality.
            Assert.Same(first, MyConnector.GetRef());
        }

        [Fact]
        public void LockFileHelper_LooksForMarkerFiles()
        {
            string marker = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LockFileNameSpace.LockDebugFile);
            File.WriteAllText(marker, "");
            // The finally removes the marker even when an assertion fails, so later runs start
            // without it.
            try
            {
                Assert.True(LockFileHelper.ExistLockDebug());
                Assert.False(LockFileHelper.ExistLockExit());
            }
            finally
            {
                File.Delete(marker);
            }
            Assert.False(LockFileHelper.ExistLockDebug());
        }

        [Fact]
        public void PublishHelper_TellsDebugBuilds()
        {
            // Holds only when the test project is built in Debug; the core library assembly serves
            // as the non-debug sample.
            Assert.True(PublishHelper.IsDebugDll(typeof(SmallHelperTests).Assembly.Location));
            Assert.False(PublishHelper.IsDebugDll(typeof(object).Assembly.Location));
        }

        [Fact]
        public void Colours_ConvertBothWays()
        {
            Assert.Equal(Color.Red.ToArgb(), ColorEx.GetColorFromName(ColorEx.RedStr).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), ColorEx.GetColorFromName("#00FF00").ToArgb());
            // The literal does not fit an int, hence unchecked; read as ARGB it is alpha 255, red
            // 0, green 0, blue 255.
            Assert.Equal(Color.Blue.ToArgb(), ColorEx.GetColorFromInt(unchecked((int)0xFF0000FF)).ToArgb());
            Assert.True(ColorEx.GetColorFromName(null).IsEmptyEx());
            Assert.True(ColorEx.GetColorFromInt(0).IsEmptyEx());
            // Black is not empty although its RGB is all zero, because its alpha is 255.
            Assert.False(Color.Black.IsEmptyEx());

            Assert.Equal("#FF8000", Color.FromArgb(255, 128, 0).GetHtmlCode());
            Assert.Equal("Red", Color.Red.GetNameString());
            Assert.Equal(ConsoleColor.Red, Color.Red.GetConsoleColor());
            Assert.Equal(ConsoleColor.DarkBlue, Color.Navy.GetConsoleColor());
            Assert.Equal(ConsoleColor.Gray, Color.Silver.GetConsoleColor());
        }

        [Fact]
        public void DeviceRate_ReadsMemory()
        {
            double? rate = DeviceRate.GetMemoryUsedRate();

            // A null rate makes both comparisons false, so null fails the assertion.
            Assert.True(rate > 0 && rate < 1);
            Assert.EndsWith("%", DeviceRate.GetMemoryUsedRate2());
            Assert.EndsWith("MB", DeviceRate.get_cur_proc_used_memory(Process.GetCurrentProcess().ProcessName));
        }

        [Fact]
        public void ScreenHelper_SizeIsThePixelSize()
        {
            // ChangeImporter is private, so it is reached by reflection; a rename makes change
            // null.
            MethodInfo change = typeof(ScreenHelper).GetMethod("ChangeImporter", BindingFlags.NonPublic | BindingFlags.Instance);

            SizeF size = (SizeF)change.Invoke(new ScreenHelper(), new object[] { "" });

            Assert.Equal((SizeF)Screen.PrimaryScreen.Bounds.Size, size);
        }

        [Fact]
        public void SmallHelpers_BuildTheirLists()
        {
            Assert.NotEqual(GUIDHelper.GetGUID(), GUIDHelper.GetGUID());
            Assert.True(Guid.TryParse(GUIDHelper.GetGUID(), out _));

            Assert.Equal(new List<string> { "手机壳", "data cable" }, KeywordInputHelper.GetKeywordList(" 手机壳 \r\n\r\n  \ndata cable\n"));
            Assert.Empty(KeywordInputHelper.GetKeywordList(null));

            Assert.Equal(new List<int> { 1, 2, 3 }, ListEx.GetList(1, 2, 3));

            List<SingleNameModel> models = SingleNameHelper.GetModelList(new List<string> { "a", "b" });
            Assert.Equal("b", models[1].sName);
        }
    }
}
