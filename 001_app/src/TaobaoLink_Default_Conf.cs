using System.IO;
using DataCollect.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace app
{
    /// <summary>
    /// 拍卖链接登记的本地设置: the edit boxes' values and the filter criteria, kept in a settings
    /// file beside conf_TaobaoLink.json.
    /// </summary>
    public class TaobaoLink_Default_Conf
    {
        /// <summary>
        /// 设置文件, relative to the working directory like conf_TaobaoLink.json.
        /// </summary>
        public const string FILE_NAME = "conf_TaobaoLink_default.json";

        private static readonly TaobaoLink_Default_Conf m_Instance = Load();

        public static TaobaoLink_Default_Conf Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// 激活信息。
        /// </summary>
        public ActivationConf _ImporterEvent = new ActivationConf();

        /// <summary>
        /// 编辑框的值, under the ContainerData field name each one is applied by.
        /// </summary>
        public JObject _FieldEvent = new JObject();

        /// <summary>
        /// 过滤条件: the price limit, sales limits and bShopOnlyOne of conf_TaobaoLink.json.
        /// </summary>
        public JObject _CriteriaEvent = new JObject();

        /// <summary>
        /// 记录编辑框的当前值。
        /// </summary>
        public void _SettleEvent()
        {
            _FieldEvent = SubFormTaobaoLink.GetEditValues() ?? _FieldEvent;
        }

        /// <summary>
        /// 读取当前的过滤条件。
        /// </summary>
        public void _ApplyEvent()
        {
            using (DictionaryScaffold conf = new DictionaryScaffold("conf_TaobaoLink.json"))
            {
                foreach (string key in new string[] {
                    TaobaoLinkSpider_ConfNameSpace.sMinPrice, TaobaoLinkSpider_ConfNameSpace.sMinSale,
                    TaobaoLinkSpider_ConfNameSpace.sMaxSale, TaobaoLinkSpider_ConfNameSpace.bShopOnlyOne })
                {
                    if (null != conf[key])
                    {
                        _CriteriaEvent[key] = conf[key];
                    }
                }
            }
        }

        public static void StaticSave()
        {
            File.WriteAllText(FILE_NAME, JsonConvert.SerializeObject(m_Instance, Formatting.Indented));
        }

        /// <summary>
        /// The value saved under a ContainerData field name, or null when none is saved.
        /// </summary>
        public static string GetSaved(string key)
        {
            return (string)Load()._FieldEvent[key];
        }

        private static TaobaoLink_Default_Conf Load()
        {
            TaobaoLink_Default_Conf conf = new TaobaoLink_Default_Conf();
            if (File.Exists(FILE_NAME))
            {
                JsonConvert.PopulateObject(File.ReadAllText(FILE_NAME), conf);
            }
            return conf;
        }

        public class ActivationConf
        {
            public string _BootstrapEvent = "";
            public string _ManagerEvent = "";
            public string _CreateEvent = "";
        }
    }
}
