using System;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace DataCollect.Conf
{
    /// <summary>
    /// 拍卖链接登记任务配置, read from conf_TaobaoLink.json (MockRefItem.GetItem).
    /// </summary>
    public class TaobaoLinkConf
    {
        /// <summary>
        /// The keys of conf_TaobaoLink.json besides the keyword dialog's own.
        /// </summary>
        public const string LINK_FILE = "sLinkFile";
        public const string URL_TEMPLATE = "sUrlTemplate";
        public const string LISTEN = "listen";
        public const string REGISTER_TIME = "sRegisterTime";

        /// <summary>
        /// 关键词设置: the whole of conf_TaobaoLink.json (sort order, price limit, sales limits,
        /// bShopOnlyOne, URL template).
        /// </summary>
        public JObject keyword = new JObject();

        /// <summary>
        /// 链接文件: a text file, one keyword or search link per line.
        /// </summary>
        public string linkFile = "";

        /// <summary>
        /// 采集页数: the pages fetched for each line.
        /// </summary>
        public int pageCount = 1;

        /// <summary>
        /// 定时登记设置。
        /// </summary>
        public ListenConf listen = new ListenConf();
    }

    public class ListenConf
    {
        /// <summary>
        /// 登记方式: 0 未设置; 1、3 立即登记; 2、4 定时登记。
        /// </summary>
        public int nRegisterMode;

        /// <summary>
        /// 定时登记时间设置: the time of day (HH:mm or HH:mm:ss) a timed registration runs at.
        /// </summary>
        public string sRegisterTime = "";

        /// <summary>
        /// The next time of day sRegisterTime names after now (tomorrow once today's has passed);
        /// null when it names none.
        /// </summary>
        public DateTime? NextTime(DateTime now)
        {
            TimeSpan time;
            if (!TimeSpan.TryParse(sRegisterTime ?? "", CultureInfo.InvariantCulture, out time)
                || time < TimeSpan.Zero || time >= TimeSpan.FromDays(1))
            {
                return null;
            }
            DateTime next = now.Date + time;
            return next > now ? next : next.AddDays(1);
        }
    }

    /// <summary>
    /// 分组配置。
    /// </summary>
    public class TB_GroupConf
    {
        private static readonly TB_GroupConf m_Instance = new TB_GroupConf();

        public static TB_GroupConf Instance()
        {
            return m_Instance;
        }

        public string _defaultPageEvent = "";
    }

    public class BayConf
    {
        private static readonly BayConf m_Instance = new BayConf();

        public static BayConf Instance()
        {
            return m_Instance;
        }

        public string _defaultPageEvent = "";
    }
}
