using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using DataCollect.Conf;
using DataCollect.Models;
using HtmlAgilityPack;
using ixnotia.Http;
using ixnotia.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ShopLinkApp.Items;

namespace app
{
    // The helpers SubFormTaobaoLink calls. What they report goes to the main window's run log.

    /// <summary>
    /// 登记请求队列: the requests are rows of T_EXECUTE_INFO in the program's SQLite store.
    /// </summary>
    public class RegisterRequests
    {
        private static readonly RegisterRequests m_Instance = new RegisterRequests();

        public static RegisterRequests Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Enabled when the spider is not running and no request of identifier is active. A store
        /// that cannot be read is reported and leaves the decision to AddRequest.
        /// </summary>
        public StoreResult CanRequest(bool running, object identifier, int process)
        {
            try
            {
                return new StoreResult { isEnable = !running && 0 == ExecuteInfoBLL.Instance.GetRequests(
                    Convert.ToInt32(identifier).ToString(), ExecuteInfoBLL.STATUS_ACTIVE).Count };
            }
            catch (Exception ex)
            {
                RunLog.Add("读取登记请求失败: " + ex.Message, Color.Red);
                return new StoreResult { isEnable = !running };
            }
        }

        /// <summary>
        /// Records the request; enabled when it was recorded.
        /// </summary>
        public StoreResult AddRequest(T_EXECUTE_INFO info)
        {
            try
            {
                return new StoreResult { isEnable = ExecuteInfoBLL.Instance.Add(info, "") };
            }
            catch (Exception ex)
            {
                RunLog.Add("记录登记请求失败: " + ex.Message, Color.Red);
                return new StoreResult();
            }
        }

        public class StoreResult
        {
            public bool isEnable;
        }
    }

    public class RegisterRequestState
    {
        private static readonly RegisterRequestState m_Instance = new RegisterRequestState();

        public static RegisterRequestState Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Writes the state of identifier's latest request to the run log.
        /// </summary>
        public void GetMessage(int identifier)
        {
            T_EXECUTE_INFO info = ExecuteInfoBLL.Instance.GetRequests(identifier.ToString()).FirstOrDefault();
            if (null == info)
            {
                RunLog.Add(string.Format("登记请求 {0}: 无", identifier), Color.Red);
                return;
            }
            RunLog.Add(string.Format("登记请求 {0} ({1}): {2}, 开始于 {3}, 已获取 {4}条", info.idEvent, info.configEvent,
                ExecuteInfoBLL.StatusName(info.statusEvent), info.startTime, string.IsNullOrEmpty(info.fetchedCountEvent) ? "0" : info.fetchedCountEvent), Color.Blue);
        }
    }

    /// <summary>
    /// 定时登记。
    /// </summary>
    public class TimedRegister
    {
        /// <summary>
        /// Arms the registration timer with the registration time of listen.
        /// </summary>
        public void timer_process(ListenConf listen)
        {
            CandidateRefItem item = CandidateRefItem.Instance;
            item.Listen = listen;
            item.setSystemDefinedTimer();
            item.EmulateModel();
        }
    }

    public class RegisterService
    {
        /// <summary>
        /// Marks the active request stopped; StopAll then stops the link spider and the
        /// registration timer themselves.
        /// </summary>
        public void StopService(ExecuteSpiderEnum service)
        {
            try
            {
                int stopped = ExecuteInfoBLL.Instance.StopActive();
                if (stopped > 0)
                {
                    RunLog.Add(string.Format("登记请求已停止: {0}条", stopped), Color.Blue);
                }
            }
            catch (Exception ex)
            {
                RunLog.Add("停止登记请求失败: " + ex.Message, Color.Red);
            }
        }
    }

    public class _DestroyModel
    {
    }

    public class FetchAnswer
    {
        private static readonly FetchAnswer m_Instance = new FetchAnswer();

        public static FetchAnswer instance()
        {
            return m_Instance;
        }

        /// <summary>
        /// The answer of the server to the fetch's last request (FetchRequest.ActivationMsg):
        /// its text, or null when none came.
        /// </summary>
        public Task<string> Answer;

        /// <summary>
        /// 开始加载: no answer is held yet.
        /// </summary>
        public void BeginFetch()
        {
            Answer = null;
            RunLog.Add("加载拍卖链接: " + AppAction.ServerUrl, Color.Blue);
        }

        public void StopEvent()
        {
            Answer = null;
        }
    }

    public class _CloneModel
    {
        public Dictionary<int, string> _RemoveEvent()
        {
            return new Dictionary<int, string>();
        }
    }

    public class FetchRequest
    {
        /// <summary>
        /// Requests the server path off the UI thread; its answer is the fetch's
        /// (FetchAnswer.Answer). A failure is reported with error and its reason.
        /// </summary>
        public void ActivationMsg(string action, string error)
        {
            FetchAnswer.instance().Answer = Task.Run(() =>
            {
                HttpResult result = AppAction.Request(action);
                if (HttpStatusCode.OK == result.StatusCode)
                {
                    return result.Html;
                }
                RunLog.Add(string.Format("{0} ({1})", error, AppAction.Reason(result)), Color.Red);
                return null;
            });
        }
    }

    public class SavedAnalysisTask
    {
        /// <summary>
        /// 已保存的分析任务 (FILE_NAME, shipped with the program), or null when none is saved.
        /// </summary>
        public const string FILE_NAME = "conf_TaobaoLink_task.json";

        public ANALYSIS_TASK LoadTask()
        {
            return JsonConfer.ReadConf(FILE_NAME)?.ToObject<ANALYSIS_TASK>();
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
    /// 已保存的编辑框值 (TaobaoLink_Default_Conf's settings file); null where none is saved.
    /// </summary>
    public class SavedEditValues
    {
        public string NewPageIndexString()
        {
            return TaobaoLink_Default_Conf.GetSaved("m_NewPageIndexString");
        }

        public string StartHeadIpString()
        {
            return TaobaoLink_Default_Conf.GetSaved("m_StartHeadIpString");
        }

        public string PageCountString()
        {
            return TaobaoLink_Default_Conf.GetSaved("m_PageCountString");
        }

        public string SubSumString()
        {
            return TaobaoLink_Default_Conf.GetSaved("m_SubSumString");
        }

        public string RestRangString()
        {
            return TaobaoLink_Default_Conf.GetSaved("m_RestRangString");
        }
    }

    public class service_model
    {
        public void _ExceptionEvent(object sender, object e, string rang)
        {
        }
    }

    /// <summary>
    /// Reads the server's answers to 加载拍卖链接: image links as &lt;url id="…" href="…"&gt; nodes,
    /// titles as &lt;longdesc id="…" href="…"&gt; nodes (id the product id, href the detail link).
    /// </summary>
    public class HtmlParser
    {
        private string m_Answer;
        private readonly Dictionary<string, List<HtmlNode>> m_Scopes = new Dictionary<string, List<HtmlNode>>();

        /// <summary>
        /// Waits at most delay ms for the answer of the fetch's last request.
        /// </summary>
        public async Task ListReduce(int delay)
        {
            Task<string> answer = FetchAnswer.instance().Answer;
            m_Answer = null;
            if (null != answer && answer == await Task.WhenAny(answer, Task.Delay(delay)))
            {
                m_Answer = answer.Result;
            }
        }

        /// <summary>
        /// Keeps under scope the answer's nodes at each of the paths (separated by ';').
        /// </summary>
        public void m_LogEvent(int fetchType, string path, string scope)
        {
            if (string.IsNullOrEmpty(m_Answer))
            {
                return;
            }
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(m_Answer);
            List<HtmlNode> kept;
            if (!m_Scopes.TryGetValue(scope, out kept))
            {
                m_Scopes[scope] = kept = new List<HtmlNode>();
            }
            foreach (string xpath in path.Split(';').Where(o => o.Length > 0))
            {
                kept.AddRange(doc.DocumentNode.SelectNodes(xpath) ?? Enumerable.Empty<HtmlNode>());
            }
        }

        public void SearchEvent(int fetchType, string path, string scope)
        {
            m_LogEvent(fetchType, path, scope);
        }

        /// <summary>
        /// Hands the kept nodes, ordered by product id, to the business page's links as their
        /// image (url) or title (longdesc), and lets them go.
        /// </summary>
        public void _SortEvent()
        {
            List<TaobaoLinkModel> fetched = m_Scopes.Values.SelectMany(o => o)
                .OrderBy(o => o.GetAttributeValue("id", ""), StringComparer.Ordinal)
                .Select(o => new TaobaoLinkModel
                {
                    sProductId = HtmlEntity.DeEntitize(o.GetAttributeValue("id", "")),
                    sDetailUrl = HtmlEntity.DeEntitize(o.GetAttributeValue("href", "")),
                    sHeadImg = "url" == o.Name ? HtmlEntity.DeEntitize(o.InnerText).Trim() : null,
                    sTitle = "longdesc" == o.Name ? HtmlEntity.DeEntitize(o.InnerText).Trim() : null,
                })
                .Where(o => o.sDetailUrl.Length > 0).ToList();
            m_Scopes.Clear();
            if (null != m_Answer)
            {
                RunLog.Add(string.Format("加载拍卖链接: {0}条", fetched.Count), Color.Blue);
            }
            SubFormTaobaoLink.ShowFetchedLinks(fetched);
        }
    }

    /// <summary>
    /// 登记上传服务。
    /// </summary>
    public class KD_ORDER_COLLECT_LIST_Service
    {
        public System.Action<string, System.Drawing.Color> AddInfoFunc;
        public System.Action<int, int> AddResultFunc;

        /// <summary>
        /// Posts the order's links (detail link → link) as JSON to the server at path, off the
        /// UI thread; the links the server names accepted are marked registered. Steps and
        /// progress are reported on the calling thread.
        /// </summary>
        public void OrderExport(KD_ORDER_COLLECT_LIST order, string path)
        {
            JObject links = order._IssueEvent as JObject ?? new JObject();
            if (0 == links.Count)
            {
                AddInfoFunc?.Invoke("上传登记: 没有未登记的链接", Color.Blue);
                return;
            }
            AddInfoFunc?.Invoke(string.Format("上传登记: {0}条 → {1}{2}", links.Count, AppAction.ServerUrl, path), Color.Blue);
            AddResultFunc?.Invoke(0, links.Count);
            SynchronizationContext ui = SynchronizationContext.Current ?? new SynchronizationContext();
            Task.Run(() =>
            {
                HttpResult result = AppAction.Request(path, links.ToString(Formatting.None));
                JArray accepted = HttpStatusCode.OK == result.StatusCode ? (JsonConfer.ReadStr(result.Html) as JObject)?["accepted"] as JArray : null;
                ui.Post(_ =>
                {
                    if (null == accepted)
                    {
                        AddInfoFunc?.Invoke("上传登记失败: " + AppAction.Reason(result), Color.Red);
                        RunLog.Add("上传登记失败: " + AppAction.Reason(result), Color.Red);
                        return;
                    }
                    SubFormTaobaoLink.MarkRegistered(accepted.Select(o => (string)o));
                    AddResultFunc?.Invoke(accepted.Count, links.Count);
                    AddInfoFunc?.Invoke(string.Format("上传登记成功: 服务器接受{0}条, 共{1}条", accepted.Count, links.Count), Color.Green);
                }, null);
            });
        }
    }

    /// <summary>
    /// The main window's run log, from any thread; nothing without a main window.
    /// </summary>
    public static class RunLog
    {
        public static void Add(string text, Color color)
        {
            FrmMain.GetRef()?.AddStatusLog(text, color);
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
