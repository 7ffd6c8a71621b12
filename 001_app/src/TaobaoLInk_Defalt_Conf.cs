namespace app
{
    /// <summary>
    /// 拍卖链接登记的本地设置 (编辑框的值). Placeholder: nothing is read or saved yet.
    /// </summary>
    public class TaobaoLInk_Defalt_Conf
    {
        private static readonly TaobaoLInk_Defalt_Conf m_Instance = new TaobaoLInk_Defalt_Conf();

        public static TaobaoLInk_Defalt_Conf Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// 激活信息。
        /// </summary>
        public ActivationConf _ImporterEvent = new ActivationConf();

        /// <summary>
        /// 记录编辑框的当前值。
        /// </summary>
        public void _SettleEvent()
        {
        }

        /// <summary>
        /// 读取当前的过滤条件。
        /// </summary>
        public void _ApplyEvent()
        {
        }

        public static void StaticSave()
        {
        }

        public class ActivationConf
        {
            public string _BootstrapEvent = "";
            public string _ManagerEvent = "";
            public string _CreateEvent = "";
        }
    }
}
