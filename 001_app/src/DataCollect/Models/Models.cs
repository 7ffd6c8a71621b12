namespace DataCollect.Models
{
    /// <summary>
    /// 执行记录: one registration request of the queue (table T_EXECUTE_INFO, ExecuteInfoBLL).
    /// </summary>
    public class T_EXECUTE_INFO
    {
        /// <summary>
        /// Record key, given by the table.
        /// </summary>
        [ixnotia.Base.Attr_PrimaryKeyAttribute()]
        public int nId { get; set; }
        public string configEvent { get; set; }
        public string idEvent { get; set; }
        public string statusEvent { get; set; }
        public string fetchedCountEvent { get; set; }
        public string startTime { get; set; }
        public string waitTime { get; set; }
        public string criteriaEvent { get; set; }
    }

    /// <summary>
    /// 图片链接分析任务: the source flags and the kind of fetch.
    /// </summary>
    public class ANALYSIS_TASK
    {
        public int xml_source_configEvent;
        public int xml_source_titleEvent;
        public int _ImporterEvent;
    }

    /// <summary>
    /// 登记上传单。
    /// </summary>
    public class KD_ORDER_COLLECT_LIST
    {
        /// <summary>
        /// 登记上传的服务器路径。
        /// </summary>
        public const string UPLOAD_PATH = "v2/taobaolink/upload";

        /// <summary>
        /// The server path and the links (detail link → link) of the request.
        /// </summary>
        public string _PatchEvent { get; set; }
        public object _IssueEvent { get; set; }

        private Newtonsoft.Json.Linq.JObject m_Links = new Newtonsoft.Json.Linq.JObject();

        /// <summary>
        /// Gathers the business page's collected links not yet registered.
        /// </summary>
        public void _SettleEvent()
        {
            m_Links = app.SubFormTaobaoLink.GetUnregisteredLinks() ?? new Newtonsoft.Json.Linq.JObject();
        }

        /// <summary>
        /// Prepares the request: the upload path and the gathered links.
        /// </summary>
        public void _PostEvent()
        {
            _PatchEvent = UPLOAD_PATH;
            _IssueEvent = m_Links;
        }
    }

    /// <summary>
    /// Names the collected data an export asks for.
    /// </summary>
    public class ConfQueryModel
    {
        public const string FIELD_NAME_TRANSLATE = "FIELD_NAME_TRANSLATE_";

        public string CreateCfgKey(string item)
        {
            return item;
        }

        public string GetRecordCountItem()
        {
            return "RecordCount";
        }
    }

    /// <summary>
    /// Named only by using aliases in NuLibs.cs and RecordExistor.cs.
    /// </summary>
    public class ScrapyDbContext
    {
    }

    public class BaseData
    {
    }

    public class AppConfig
    {
    }

    public class PostModel
    {
    }

    public class ArticleInformationModel
    {
    }
}
