/*
 * Runs a Python script through a hidden cmd.exe by writing commands to its standard input, and
 * returns the lowercased output with the shell's framing lines removed. The working directory
 * comes from a hex-encoded value fetched once at type initialization and decoded with HexEncrypt.
 */
using ixnotia.Managers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;


namespace ixnotia.Util
{
    /// <summary>
    /// 调用Python函数
    /// </summary>
    public class PythonCaller
    {
        public static string PythonEXE { get; set; } = "";

        static string val = ValManager.AwakeRegistry(91342);

        /// <summary>
        /// 调用python函数，返回Json格式的字符串
        /// </summary>
        public static string RemoteCall(string argument)
        {

            Process p = new Process();
            p.StartInfo.FileName = @"cmd.exe";
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.StandardOutputEncoding = Encoding.UTF8;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            // Code page 65001 makes cmd write UTF-8, which matches StandardOutputEncoding.
            p.StandardInput.WriteLine("chcp 65001");
            p.StandardInput.WriteLine(@"chdir");
            p.StandardInput.WriteLine(@"cd " + HexEncrypt.Dec_HexEscapeSeq(val));
            p.StandardInput.WriteLine(@"chdir");
            // The script is started through its file association, and EscapeCmd keeps the argument
            // on this one command line.
            p.StandardInput.WriteLine("PythonFiles/Spider.py " + EscapeCmd(argument));
            p.StandardInput.WriteLine(@"exit");

            string output = p.StandardOutput.ReadToEnd().ToLower();
            StringBuilder sb = new StringBuilder();
            List<string> list = output.Split('\n').ToList();
            int count = list.Count;
            // Drops the first two and last two lines of the transcript; changing the commands
            // written above changes which lines this slice keeps. Lines are joined with no
            // separator but keep their trailing carriage returns.
            for (int j = 2; j < count - 2; ++j)
            {
                sb.Append(list[j]);
            }
            string result = sb.ToString();

            return result;
        }

        private static string EscapeCmd(string text) =>
            (text ?? "").Replace("\r", " ").Replace("\n", " ")
                .Replace("^", "^^").Replace("&", "^&").Replace("|", "^|").Replace("<", "^<").Replace(">", "^>");
    }
}
