using DataCollect.Conf;
using DevExpress.XtraBars;

namespace ShopLinkApp.Items
{
    /// <summary>
    /// 登记拍卖链接任务配置。
    /// </summary>
    public class MockRefItem
    {
        /// <summary>
        /// Placeholder: returns a default configuration whatever the name.
        /// </summary>
        public TaobaoLinkConf GetItem(string config)
        {
            return new TaobaoLinkConf();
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
