using System.IO;
using DataCollect.Conf;
using DevExpress.XtraBars;
using Newtonsoft.Json.Linq;

namespace ShopLinkApp.Items
{
    /// <summary>
    /// 登记拍卖链接任务配置。
    /// </summary>
    public class MockRefItem
    {
        /// <summary>
        /// The task configuration in the file config (conf_TaobaoLink.json when empty). A missing
        /// or unreadable file throws; the caller reports the message.
        /// </summary>
        public TaobaoLinkConf GetItem(string config)
        {
            JObject obj = JObject.Parse(File.ReadAllText(
                string.IsNullOrEmpty(config) ? "conf_TaobaoLink.json" : config));
            TaobaoLinkConf conf = new TaobaoLinkConf();
            conf.keyword = obj;
            conf.linkFile = $"{obj[TaobaoLinkConf.LINK_FILE]}";
            conf.pageCount = (int?)obj[app.TaobaoLinkSpider_ConfNameSpace.sTotalCount] ?? 1;
            conf.listen._GetEvent = (int?)obj[TaobaoLinkConf.LISTEN] ?? 0;
            return conf;
        }
    }

    /// <summary>
    /// 导出/定时回调。
    /// </summary>
    public class ExporterRefItem
    {
        public delegate void time_over_process(object sender, ItemClickEventArgs e);

        private static readonly ExporterRefItem m_Instance = new ExporterRefItem();

        public static ExporterRefItem Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Called when the registration timer runs out.
        /// </summary>
        public time_over_process timer_over_stop;
    }

    /// <summary>
    /// 定时登记设置。
    /// </summary>
    public class CandidateRefItem
    {
        private static readonly CandidateRefItem m_Instance = new CandidateRefItem();
        private int m_TimerPartypid;

        public static CandidateRefItem Instance
        {
            get { return m_Instance; }
        }

        public void setTimer_partypid(int value)
        {
            m_TimerPartypid = value;
        }

        /// <summary>
        /// Placeholder.
        /// </summary>
        public void setSystemDefinedTimer()
        {
        }

        /// <summary>
        /// Placeholder.
        /// </summary>
        public void EmulateModel()
        {
        }
    }
}
