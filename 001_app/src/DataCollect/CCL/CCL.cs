using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace DataCollect.CCL
{
    /// <summary>
    /// 令牌验证 (FrmMain.m_Token). Placeholder.
    /// </summary>
    public class LotterCCL
    {
    }

    /// <summary>
    /// 导出报表. Placeholder: writes nothing yet.
    /// </summary>
    public class CollectReportCCL
    {
        public void StartExportFile()
        {
        }

        public void AddSheetDataXAll(int columnWidth, JToken fields)
        {
        }

        public void AddSheetDataExport(int page, int pageSize, List<string> showFields, JObject captions, JToken fields)
        {
        }

        public void EndExportFile(string format, string fileName, out string info)
        {
            info = "";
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
