using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using app;
using app.Api.Installer;
using ixnotia.Http;
using ixnotia.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace DataCollect.CCL
{
    /// <summary>
    /// 令牌验证 (FrmMain.m_Token): asks the licence server to verify a login. The server is the
    /// program's server address (conf_server.json), or the extended verification server the same
    /// settings name (sExtServerUrl) when FrmMain.g_bForceExtSys is set. A login is verified only
    /// when the server answers 200 with code 0 and a token; a refusal, or no answer, leaves it
    /// unverified, with the reason.
    /// </summary>
    public class LotterCCL
    {
        public const string VERIFY_PATH = "v2/license/verify";
        public const string EXT_SERVER_URL = "sExtServerUrl";

        /// <summary>
        /// The token of the last verified login; null while none is verified.
        /// </summary>
        public string Token { get; private set; }

        /// <summary>
        /// The last verification's result: verified, or why not.
        /// </summary>
        public string Reason { get; private set; } = "未登录";

        public bool Verify(string account, string password)
        {
            Token = null;
            HttpResult result = AppAction.Request(VERIFY_PATH,
                new JObject { ["account"] = account, ["password"] = password }.ToString(Formatting.None), Server);
            JObject answer = JsonConfer.ReadStr(result.Html) as JObject;
            if (HttpStatusCode.OK == result.StatusCode && 0 == (int?)answer?["code"] && !string.IsNullOrEmpty((string)answer["token"]))
            {
                Token = (string)answer["token"];
                Reason = "登录已验证";
                return true;
            }
            Reason = 0 == result.StatusCode ? "没有服务器应答: " + result.Html
                : string.Format("服务器拒绝了登录 ({0}): {1}", (int)result.StatusCode, (string)answer?["msg"] ?? result.Html);
            return false;
        }

        /// <summary>
        /// The extended verification server when FrmMain.g_bForceExtSys is set and the settings
        /// name one; else null, the program's server address.
        /// </summary>
        private static string Server
        {
            get { return FrmMain.g_bForceExtSys ? AppAction.ServerSetting(EXT_SERVER_URL) : null; }
        }
    }

    /// <summary>
    /// 导出报表: a header row and the export's rows, kept until EndExportFile writes them to a
    /// tab-separated .txt or an .xlsx (NPOI).
    /// </summary>
    public class CollectReportCCL
    {
        private List<string> m_Fields = new List<string>();
        private List<object[]> m_Rows = new List<object[]>();
        private int m_ColumnWidth;

        public void StartExportFile()
        {
            m_Fields = new List<string>();
            m_Rows = new List<object[]>();
        }

        /// <summary>
        /// The header row: the captions of the fields, each column columnWidth pixels wide.
        /// </summary>
        public void AddSheetDataXAll(int columnWidth, JToken fields)
        {
            m_ColumnWidth = columnWidth;
            m_Fields = fields.ToObject<List<string>>();
            JObject captions = ExportUtil.FieldCaptions(m_Fields);
            m_Rows.Add(m_Fields.Select(o => (object)(string)captions[o]).ToArray());
        }

        /// <summary>
        /// One page (from 1) of the export's rows, after a pause of AppUtil.SleepLong seconds
        /// from the page before; a field not among showFields stays empty.
        /// </summary>
        public void AddSheetDataExport(int page, int pageSize, List<string> showFields, JObject captions, JToken fields)
        {
            if (page > 1)
            {
                Thread.Sleep(AppUtil.SleepLong * 1000);
            }
            DataTable table = ExportUtil.QueryPage(fields.ToObject<List<string>>(), page, pageSize);
            foreach (DataRow row in table.Rows)
            {
                m_Rows.Add(m_Fields.Select(o => showFields.Contains(o) && table.Columns.Contains(o) && !(row[o] is DBNull) ? row[o] : "").ToArray());
            }
        }

        /// <summary>
        /// Writes the rows to fileName, creating its folder: "excel" as .xlsx, any other format
        /// as tab-separated text. info tells how many records went where, or why not.
        /// </summary>
        public void EndExportFile(string format, string fileName, out string info)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
                if ("excel" == format)
                {
                    WriteExcel(fileName);
                }
                else
                {
                    File.WriteAllLines(fileName, m_Rows.Select(r => string.Join("\t", r.Select(o => Regex.Replace(Convert.ToString(o), @"[\t\r\n]+", " ")))), Encoding.UTF8);
                }
                info = m_Rows.Count <= 1
                    ? string.Format("没有记录, 只写入了表头: {0}", fileName)
                    : string.Format("{0}条记录已写入 {1}", m_Rows.Count - 1, fileName);
            }
            catch (Exception ex)
            {
                info = string.Format("写入{0}失败: {1}", fileName, ex.Message);
            }
        }

        private void WriteExcel(string fileName)
        {
            IWorkbook book = new XSSFWorkbook();
            ISheet sheet = book.CreateSheet(WorkbookUtil.CreateSafeSheetName(Path.GetFileNameWithoutExtension(fileName)));
            for (int c = 0; c < m_Fields.Count; c++)
            {
                // Excel's widths are 1/256 of a character, about 7 pixels.
                sheet.SetColumnWidth(c, Math.Min(255 * 256, m_ColumnWidth * 256 / 7));
            }
            for (int r = 0; r < m_Rows.Count; r++)
            {
                IRow line = sheet.CreateRow(r);
                for (int c = 0; c < m_Rows[r].Length; c++)
                {
                    object value = m_Rows[r][c];
                    if (value is long || value is int || value is double)
                    {
                        line.CreateCell(c).SetCellValue(Convert.ToDouble(value));
                    }
                    else
                    {
                        line.CreateCell(c).SetCellValue(Convert.ToString(value));
                    }
                }
            }
            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(file);
            }
        }
    }

    /// <summary>
    /// Named only by using aliases in NuLibs.cs and RecordExistor.cs.
    /// </summary>
    public class ChromeTools
    {
    }

    public class ArticleInformationCCL
    {
    }
}
