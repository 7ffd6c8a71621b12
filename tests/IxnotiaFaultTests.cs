using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using ixnotia.Http;
using ixnotia.Util;
using ixnotia.Win32;
using Microsoft.CSharp;
using Xunit;

namespace tests
{
    public class IxnotiaFaultTests
    {
        [Fact]
        public void FailedMoveSoundAndRequest_LeaveStateAndProgram()
        {
            // A move from a missing source fails and leaves the target as it was.
            string dir = Path.Combine(Path.GetTempPath(), "i22_" + Guid.NewGuid().ToString("N"));
            DiskObject.MakeDir(dir);
            string target = Path.Combine(dir, "target.txt");
            File.WriteAllText(target, "kept");
            Assert.False(DiskObject.MoveFile(Path.Combine(dir, "missing.txt"), target));
            Assert.Equal("kept", File.ReadAllText(target));

            // A request to a closed port gets no response, so no redirect either.
            HttpResult result = RequestEx.DoCommReq("http://127.0.0.1:" + AppTestBase.FreePort() + "/", new HttpItem());
            Assert.Equal((HttpStatusCode)0, result.StatusCode);
            Assert.Null(result.RedirectUrl);

            // A sound that cannot be read plays nothing and the program goes on. This test host
            // lets errors on pool threads pass, so a program of its own makes the call.
            CompilerParameters options = new CompilerParameters(new[] { typeof(PlaySoundEx).Assembly.Location }, Path.Combine(dir, "play.exe")) { GenerateExecutable = true };
            Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "class P { static void Main(string[] a) { ixnotia.Util.PlaySoundEx.Play(a[0]); System.Threading.Thread.Sleep(1000); System.Console.Write(\"went on\"); } }").Errors);
            ProcessStartInfo start = new ProcessStartInfo("mono", "play.exe missing.wav") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["MONO_PATH"] = AppDomain.CurrentDomain.BaseDirectory;
            using (Process play = Process.Start(start))
            {
                Assert.Equal("went on", play.StandardOutput.ReadToEnd());
                play.WaitForExit();
                Assert.Equal(0, play.ExitCode);
            }
            DiskObject.RemoveDirs(dir);
        }

        [Fact]
        public void HexEscape_RoundTripsChineseText()
        {
            Assert.Equal("商品 link", HexEncrypt.Dec_HexEscapeSeq(HexEncrypt.Enc_HexEscapeSeq("商品 link")));
        }

        [Fact]
        public void CpuInfo_HasTheNativeSystemInfoLayout()
        {
            // Pointer-sized addresses and mask, 16-bit processor level and revision.
            Assert.Equal(IntPtr.Size == 8 ? 48 : 36, Marshal.SizeOf(typeof(CPU_INFO)));
        }
    }
}
