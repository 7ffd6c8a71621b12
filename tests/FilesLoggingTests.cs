using ixnotia.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace tests
{
    public class FilesLoggingTests
    {
        private static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "i9_" + Guid.NewGuid().ToString("N"));
            DiskObject.MakeDir(dir);
            return dir;
        }

        private static string CaptureConsole(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            return writer.ToString();
        }

        [Fact]
        public void DiskObject_CopiesMovesAndRemovesFiles()
        {
            string dir = NewTempDir();
            string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt"), c = Path.Combine(dir, "c.txt");
            DiskObject.TouchFile(a);

            Assert.True(DiskObject.CopyFile(a, b));
            Assert.True(DiskObject.MoveFile(b, c));
            Assert.False(File.Exists(b));
            Assert.True(File.Exists(c));
            Assert.False(DiskObject.CopyFile(b, c));
            DiskObject.RemoveFile(c);
            Assert.False(File.Exists(c));

            string sub = Path.Combine(dir, "sub");
            Assert.True(DiskObject.CopyMultiFile(dir, "*.txt", sub));
            Assert.True(File.Exists(Path.Combine(sub, "a.txt")));
            DiskObject.RemoveSubDirs(dir);
            Assert.False(Directory.Exists(sub));
            Assert.True(File.Exists(a));
            DiskObject.RemoveDirs(dir);
            Assert.False(Directory.Exists(dir));
            Assert.Equal("a_b_.txt", DiskObject.GetStdFileName("a/b\0.txt"));
        }

        [Fact]
        public void ExtTypeHelper_TellsTypesByExtension()
        {
            Assert.Equal(EExtType.e_ExtType_CSV, ExtTypeHelper.GetExtType("list.CSV"));
            Assert.Equal(EExtType.e_ExtType_XLSX, ExtTypeHelper.GetExtType("list.xlsx"));
            Assert.Equal(EExtType.e_ExtType_Unknown, ExtTypeHelper.GetExtType("list.doc"));
            Assert.True(ExtTypeHelper.IsExcelFile("list.xls"));
            Assert.False(ExtTypeHelper.IsExcelFile("list.csv"));
            Assert.False(ExtTypeHelper.IsTXT(null));
        }

        [Fact]
        public void FileSystemEx_DefaultPatternListsFileNames()
        {
            string dir = NewTempDir();
            DiskObject.TouchFile(Path.Combine(dir, "b.xml"));
            DiskObject.TouchFile(Path.Combine(dir, "a.txt"));

            Assert.Equal(new[] { "a.txt", "b.xml" }, FileSystemEx.GetFileTreeList(dir));
            Assert.Equal(new[] { "b" }, FileSystemEx.GetFileListByRegex(dir, @"(.*)\.xml"));
            DiskObject.RemoveDirs(dir);
        }

        [Fact]
        public void DateTimeEx_IsDateTime_GoodAndBadText()
        {
            Assert.True(DateTimeEx.IsDateTime("2019-11-05 13:20:00"));
            Assert.False(DateTimeEx.IsDateTime("2019-13-45"));
            Assert.False(DateTimeEx.IsDateTime("link"));
        }

        [Fact]
        public void DateSelectorHelper_GivesSegments()
        {
            DateSelectorHelper.GetDateSegment(EDateSelector.eThisWeek, out DateTime start, out DateTime end);
            Assert.Equal(DayOfWeek.Monday, start.DayOfWeek);
            Assert.InRange(DateTime.Today, start, end);
            Assert.Equal(start.AddDays(7).AddSeconds(-1), end);

            DateSelectorHelper.GetDateSegment(EDateSelector.eLastMonth, out start, out end);
            Assert.Equal(1, start.Day);
            Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddSeconds(-1), end);
        }

        [Fact]
        public void ReqIdHelper_IdsIncreaseAcrossThreads()
        {
            int first = ReqIdHelper.GetReqId();
            Assert.Equal(first + 1, ReqIdHelper.GetReqId());

            int[] ids = new int[200];
            Parallel.For(0, ids.Length, i => ids[i] = ReqIdHelper.GetReqId());
            Assert.Equal(ids.Length, ids.Distinct().Count());
            Assert.True(ids.Min() > first + 1);
        }

        [Fact]
        public void StopwatchEx_TimesActionAndKeepsResult()
        {
            bool ran = false;
            string output = CaptureConsole(() =>
            {
                StopwatchEx.DoTest("run:", () => ran = true);
                Assert.Equal(7, StopwatchEx.DoTestAsync("async:", () => Task.FromResult(7)).Result);
            });

            Assert.True(ran);
            Assert.Matches(@"run:\d+ms", output);
            Assert.Matches(@"async:\d+ms", output);
        }

        [Fact]
        public void FasterTool_TimesNestedTasksAndClock()
        {
            string output = CaptureConsole(() =>
            {
                FasterTool.StartTask("outer");
                FasterTool.StartTask("inner");
                FasterTool.EndTask();
                Thread.Sleep(30);
                FasterTool.EndTask();
                FasterTool.EndTask();
            });
            Assert.Matches(@"inner 耗时：\d+ms", output);
            Assert.Matches(@"outer 耗时：([3-9]\d|\d{3,})ms", output);

            FasterTool.BeginClock();
            Thread.Sleep(30);
            string clock = FasterTool.EndClockStr("export:");
            Assert.True(int.Parse(clock.Substring(7, clock.Length - 9)) >= 25, clock);
        }

        [Fact]
        public void Logger_WritesLevelsAtOrAboveItsOwn()
        {
            string name = "i9_" + Guid.NewGuid().ToString("N");
            Logger logger = Logger.get_logger(name);
            logger.SetLevel(Logger.LogLevel.INFO);
            logger.Debug("hidden line");
            logger.Error("shown line");
            logger.Log("default level");
            logger.Destroy();
            logger.Critical("after destroy");

            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", name + ".log");
            string text = File.ReadAllText(file);
            File.Delete(file);
            Assert.Contains($" - {name} - ERROR - shown line", text);
            Assert.Contains("WARNING - default level", text);
            Assert.DoesNotContain("hidden", text);
            Assert.DoesNotContain("after destroy", text);
        }

        [Fact]
        public void LogConfer_ReadConf_ConfiguresLog4net()
        {
            string dir = NewTempDir();
            string conf = Path.Combine(dir, "log4net.config"), log = Path.Combine(dir, "run.log");
            Assert.False(LogConfer.ReadConf(conf));

            File.WriteAllText(conf, "<log4net><appender name=\"f\" type=\"log4net.Appender.FileAppender\">"
                + "<file value=\"" + log + "\" /><lockingModel type=\"log4net.Appender.FileAppender+MinimalLock\" />"
                + "<layout type=\"log4net.Layout.PatternLayout\"><conversionPattern value=\"%level %message%newline\" /></layout>"
                + "</appender><root><level value=\"INFO\" /><appender-ref ref=\"f\" /></root></log4net>");
            Assert.True(LogConfer.ReadConf(conf));
            log4net.LogManager.GetLogger("i9").Info("configured");
            log4net.LogManager.GetRepository(typeof(LogConfer).Assembly).ResetConfiguration();

            Assert.Contains("INFO configured", File.ReadAllText(log));
            DiskObject.RemoveDirs(dir);
        }

        [Fact]
        public void ReleaseInfo_PrintsCollectionsAndColouredLines()
        {
            BigParam param = new BigParam();
            param.Add(BigParam.MSG_ID, "collect");
            BigParam inner = new BigParam();
            inner.Add("page", "2");
            param.Add(BigParam.PARAM, inner);

            string output = CaptureConsole(() =>
            {
                DebugInfo.Print(param);
                ReleaseInfo.WriteColor("left---+right");
                DebugInfo.WriteWithRedTid("tid");
                ReleaseInfo.WriteEx("{0}+{1}", 1, 2);
            });

            Assert.Contains("msgId = collect", output);
            Assert.Contains("param[1]:", output);
            Assert.Contains("page = 2", output);
            Assert.Contains("leftright", output);
            Assert.Contains($"[{Thread.CurrentThread.ManagedThreadId}] tid", output);
            Assert.Contains("1+2", output);
#if DEBUG
            Assert.True(ReleaseInfo.IsDebugMode() && DebugInfo.IsDebugMode());
#else
            Assert.False(ReleaseInfo.IsDebugMode() || DebugInfo.IsDebugMode());
#endif
        }

        private static Message MessageHolding<T>(int msg, T lParam)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(T)));
            Marshal.StructureToPtr(lParam, ptr, false);
            return Message.Create(IntPtr.Zero, msg, IntPtr.Zero, ptr);
        }

        [Fact]
        public void StatusMessages_AreReadBackFromLParam()
        {
            StatusMsg sent = new StatusMsg { LogMsg = "collected 3 links", LogColor = ColorEx.RedStr, toRunLog = true };
            StatusMsg got = StatusMsgHelper.GetLogMsg(MessageHolding(CustomMsgDefine.WM_LOG_MSG, sent));
            Assert.Equal(sent, got);

            SLParam big = new SLParam { MsgId = CustomMsgDefine.WM_COLLECT_START_REQ, JsnStr = "{\"msgId\":\"collect\",\"param\":{\"page\":\"2\"}}" };
            BigParam param = CustomMsgPush.GetBigMsg(MessageHolding(CustomMsgDefine.WM_COLLECT_START_REQ, big));
            Assert.Equal("collect", param.getMsgId());
            Assert.Equal("2", param.getParam().Items["page"]);
        }
    }
}
