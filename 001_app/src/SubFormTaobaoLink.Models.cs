using System.Collections.Generic;
using System.Threading.Tasks;
using DataCollect.Conf;
using DataCollect.Models;

namespace app
{
    // The helpers SubFormTaobaoLink calls. Placeholders: the work they name is not written yet.

    /// <summary>
    /// 登记请求队列。
    /// </summary>
    public class _ListModel
    {
        private static readonly _ListModel m_Instance = new _ListModel();

        public static _ListModel Instance
        {
            get { return m_Instance; }
        }

        public StoreResult _PrepareMessage(bool running, object identifier, int process)
        {
            return new StoreResult { isEnable = !running };
        }

        public StoreResult _InitiateMessage(T_EXECUTE_INFO info)
        {
            return new StoreResult();
        }

        public class StoreResult
        {
            public bool isEnable;
        }
    }

    public class _ViewModel
    {
        private static readonly _ViewModel m_Instance = new _ViewModel();

        public static _ViewModel Instance
        {
            get { return m_Instance; }
        }

        public void GetMessage(int identifier)
        {
        }
    }

    /// <summary>
    /// 定时登记。
    /// </summary>
    public class _CandidateModel
    {
        public void timer_process(ListenConf listen)
        {
        }
    }

    public class _EnableModel
    {
        public void StopService(ExecuteSpiderEnum service)
        {
        }
    }

    public class _DestroyModel
    {
    }

    public class _ReflectModel
    {
        private static readonly _ReflectModel m_Instance = new _ReflectModel();

        public static _ReflectModel instance()
        {
            return m_Instance;
        }

        public void _IterateEvent()
        {
        }

        public void StopEvent()
        {
        }
    }

    public class _CloneModel
    {
        public Dictionary<int, string> _RemoveEvent()
        {
            return new Dictionary<int, string>();
        }
    }

    public class _ProcessModel
    {
        public void ActivationMsg(string action, string error)
        {
        }
    }

    public class _ManagerModel
    {
        /// <summary>
        /// 已保存的分析任务, or null.
        /// </summary>
        public ANALYSIS_TASK ListFieldEvent()
        {
            return null;
        }
    }

    public class _ArgModel
    {
        private static readonly _ArgModel m_Instance = new _ArgModel();

        public static _ArgModel GetInstance()
        {
            return m_Instance;
        }

        /// <summary>
        /// Whether the form's settings are saved when it closes.
        /// </summary>
        public bool m_ExportEvent()
        {
            return true;
        }
    }

    /// <summary>
    /// 已保存的编辑框值 (TaobaoLInk_Defalt_Conf's settings file); null where none is saved.
    /// </summary>
    public class _QueueModel
    {
        public string _MatchContent()
        {
            return TaobaoLInk_Defalt_Conf.GetSaved("m_NewPageIndexString");
        }

        public string _MatchContainer()
        {
            return TaobaoLInk_Defalt_Conf.GetSaved("m_StartHeadIpString");
        }

        public string _MergeContent()
        {
            return TaobaoLInk_Defalt_Conf.GetSaved("m_PageCountString");
        }

        public string _RemoveContent()
        {
            return TaobaoLInk_Defalt_Conf.GetSaved("m_SubSumString");
        }

        public string _RemoveText()
        {
            return TaobaoLInk_Defalt_Conf.GetSaved("m_RestRangString");
        }
    }

    public class service_model
    {
        public void _ExceptionEvent(object sender, object e, string rang)
        {
        }
    }

    public class HtmlParser
    {
        public Task ListReduce(int delay)
        {
            return Task.CompletedTask;
        }

        public void m_LogEvent(int fetchType, string path, string scope)
        {
        }

        public void SearchEvent(int fetchType, string path, string scope)
        {
        }

        public void _SortEvent()
        {
        }
    }

    /// <summary>
    /// 登记上传服务。
    /// </summary>
    public class KD_ORDER_COLLECT_LIST_Service
    {
        public System.Action<string, System.Drawing.Color> AddInfoFunc;
        public System.Action<int, int> AddResultFunc;

        public void OrderExport(KD_ORDER_COLLECT_LIST order, string patch)
        {
        }
    }

    public class XmlManager
    {
        public static XmlManager XmlData = new XmlManager();

        /// <summary>
        /// 执行状态名称。
        /// </summary>
        public string m_ExecuteStatusName = "";
    }

    /// <summary>
    /// The edit boxes' defaults, read by field name. The three read on load take the values the
    /// edit dialogs fall back to.
    /// </summary>
    public class ContainerData
    {
        public static string m_DefaultPageString = "18500";
        public static string m_DefaultPageUnitString = "目前共计132种拍卖类型(全部有数据)";
        public static string m_CurIpIndexString = "52200";
        public static string m_FirstIndexString = "";
        public static string m_NewPageIndexString = "";
        public static string m_PageCountString = "";
        public static string m_StartHeadIpString = "";
        public static string m_SubSumString = "";
        public static string m_RestRangString = "";
    }
}
