using System;
using System.Drawing;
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
            conf.listen.nRegisterMode = (int?)obj[TaobaoLinkConf.LISTEN] ?? 0;
            conf.listen.sRegisterTime = $"{obj[TaobaoLinkConf.REGISTER_TIME]}";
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
    /// 定时登记设置: the listen settings the registration timer is armed with, and its time.
    /// </summary>
    public class CandidateRefItem
    {
        private static readonly CandidateRefItem m_Instance = new CandidateRefItem();
        private int m_TimerPartypid;
        private DateTime? m_Time;

        public static CandidateRefItem Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// 定时登记设置 the timer was last armed with: a timed registration's
        /// (TimedRegister.timer_process), or conf_TaobaoLink.json's, read again on 重置定时.
        /// </summary>
        public ListenConf Listen;

        public void setTimer_partypid(int value)
        {
            m_TimerPartypid = value;
        }

        /// <summary>
        /// 系统定义的时间: the next registration time of the listen settings (Listen, else those of
        /// conf_TaobaoLink.json).
        /// </summary>
        public void setSystemDefinedTimer()
        {
            if (null == Listen)
            {
                try
                {
                    Listen = new MockRefItem().GetItem("").listen;
                }
                catch (Exception ex)
                {
                    app.RunLog.Add("定时登记: " + ex.Message, Color.Red);
                }
            }
            m_Time = Listen?.NextTime(DateTime.Now);
        }

        /// <summary>
        /// Arms the registration timer for the time set; without one it stays disarmed and the run
        /// log says why.
        /// </summary>
        public void EmulateModel()
        {
            if (null == m_Time)
            {
                app.ExecuteLinkSpiderTimer.instance().Stop();
                app.RunLog.Add(string.Format("定时登记: 未设置定时登记时间 ({0})", TaobaoLinkConf.REGISTER_TIME), Color.Red);
                return;
            }
            app.ExecuteLinkSpiderTimer.instance().Start(m_Time.Value);
        }
    }
}
