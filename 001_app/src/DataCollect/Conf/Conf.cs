namespace DataCollect.Conf
{
    /// <summary>
    /// 拍卖链接登记任务配置。
    /// </summary>
    public class TaobaoLinkConf
    {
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
        public int _GetEvent;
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
