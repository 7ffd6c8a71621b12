using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DataCollect.Conf;
using DataCollect.Models;
using HtmlAgilityPack;
using Newtonsoft.Json.Linq;
using ShopLinkApp.Items;

namespace app
{
    /// <summary>
    /// 采集模式。
    /// </summary>
    public enum ECollectModeType
    {
        CommonCollect,
        UserSingleCollect,
    }

    /// <summary>
    /// 登记服务及其设置项。
    /// </summary>
    public enum ExecuteSpiderEnum
    {
        Spider,
        Timer,
        PageCount,
        Number,
        TotalTime,
    }

    /// <summary>
    /// 拍卖链接登记爬虫, run in the browser engine: RecordAllAndPub loads each search page, takes
    /// its items with CSSParser's selectors, filters them and keeps the new ones.
    /// </summary>
    public class TaobaoLinkSpider : IDisposable
    {
        private readonly bstcef.EngineControl m_Engine;
        private readonly LinkResultFile m_LinkFile = new LinkResultFile();

        public TaobaoLinkSpider(bstcef.EngineControl engine, TaobaoLinkConf conf)
        {
            m_Engine = engine;
            Conf = conf;
            ExecuteLinkSpider.Instance().Spider = this;
        }

        /// <summary>
        /// 登记配置。
        /// </summary>
        public TaobaoLinkConf Conf;

        /// <summary>
        /// 是否正在执行。
        /// </summary>
        public bool IsRunning;

        /// <summary>
        /// The grid configuration's capture setting, taken on every run.
        /// </summary>
        public string _RemoveEvent;

        /// <summary>
        /// 当前执行进程标识。
        /// </summary>
        public int ProcessId;

        /// <summary>
        /// Messages of the run (a failed page, a page's count), on the UI thread.
        /// </summary>
        public Action<string, Color> AddInfoFunc;

        /// <summary>
        /// 进度: (done, total). The events are raised on the engine's (UI) thread.
        /// </summary>
        public event Action<int, int> ProgressChanged;
        public event Action<TaobaoLinkModel> LinkFetched;
        public event Action<List<TaobaoLinkModel>> LinksFetched;

        /// <summary>
        /// 结果保存文件。
        /// </summary>
        public LinkResultFile ResultFile()
        {
            return m_LinkFile;
        }

        /// <summary>
        /// Starts the run off the UI thread and returns; a run already going is left alone.
        /// </summary>
        public void RecordAllAndPub()
        {
            if (IsRunning)
            {
                return;
            }
            IsRunning = true;
            ExecuteLinkSpider.Instance().Reset();
            XmlManager.XmlData.m_ExecuteStatusName = ExecuteLinkSpider.STATUS_RUNNING;
            Task.Run(() => RecordAll());
        }

        private void RecordAll()
        {
            List<TaobaoLinkModel> all = new List<TaobaoLinkModel>();
            bool stopped = false;
            try
            {
                CSSParser parser = CSSParser.GetRef();
                if (!parser.Init(CSSParser.CONF_FILE))
                {
                    throw new Exception("选择器设置读取失败: " + CSSParser.CONF_FILE);
                }
                parser.Print();

                // 已登记的链接: those kept (TaobaoLinkBLL) and those this session kept already.
                RecordExistor existor = RecordExistor.GetRef();
                HashSet<string> ids = new HashSet<string>(
                    TaobaoLinkBLL.Instance.GetModelList(null, null, null, null).Select(o => o.URL));
                if (existor.RecordIdSet != null)
                {
                    ids.UnionWith(existor.RecordIdSet);
                }
                existor.RecordIdSet = ids;

                List<string> lines = File.ReadAllLines(Conf.linkFile)
                    .Select(o => o.Trim()).Where(o => o.Length > 0).ToList();
                int total = lines.Count * Conf.pageCount, done = 0;
                HashSet<string> shops = new HashSet<string>();
                foreach (string line in lines)
                {
                    for (int page = 1; page <= Conf.pageCount && !stopped; page++)
                    {
                        // 暂停登记 (ExecuteLinkSpider.Stop) is honoured between pages.
                        stopped = ExecuteLinkSpider.Instance().IsStopped;
                        if (stopped)
                        {
                            break;
                        }
                        JObject conf = (JObject)Conf.keyword.DeepClone();
                        conf["nPage"] = page;
                        string url = FrmImportKeywordInput.GetTargetUrl(line, conf);
                        try
                        {
                            int found = 0, kept = 0;
                            foreach (TaobaoLinkModel link in ReadPage(LoadPage(url), url, line, parser.CrossPageData))
                            {
                                found++;
                                if (Accept(link, shops))
                                {
                                    kept++;
                                    all.Add(link);
                                    Keep(link);
                                }
                            }
                            Info(string.Format("{0} 第{1}页: {2}条, 登记{3}条", line, page, found, kept), Color.Blue);
                        }
                        catch (Exception ex)
                        {
                            Info(string.Format("{0} 第{1}页加载失败 {2}: {3}", line, page,
                                Uri.UnescapeDataString(url), ex.GetBaseException().Message), Color.Red);
                        }
                        done++;
                        Raise(() => ProgressChanged?.Invoke(done, total));
                    }
                }
                ExecuteInfoBLL.Instance.SetFetchedCount(all.Count);
            }
            catch (Exception ex)
            {
                Info(ex.GetBaseException().Message, Color.Red);
            }
            finally
            {
                XmlManager.XmlData.m_ExecuteStatusName = stopped ?
                    ExecuteLinkSpider.STATUS_STOPPED : ExecuteLinkSpider.STATUS_FINISHED;
                m_LinkFile.WritePage(all);
                Raise(() => LinksFetched?.Invoke(all));
                IsRunning = false;
            }
        }

        /// <summary>
        /// The text of the page at url, loaded in the engine (which fetches off the UI thread);
        /// an empty page counts as failed.
        /// </summary>
        private string LoadPage(string url)
        {
            m_Engine.Load(url);
            string html = m_Engine.GetSourceAsync().Result;
            if (string.IsNullOrEmpty(html))
            {
                throw new Exception("页面为空");
            }
            return html;
        }

        /// <summary>
        /// The items of a page: each match of sTitleCSS is an item's title link (its text the
        /// title, its href the detail link); the other selectors are read from that link.
        /// </summary>
        private IEnumerable<TaobaoLinkModel> ReadPage(string html, string url, string keyword, CSSParser.SCrossPageData css)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            Uri page = new Uri(url);
            foreach (HtmlNode title in doc.DocumentNode.SelectNodes(css.sTitleCSS) ?? Enumerable.Empty<HtmlNode>())
            {
                Uri detail;
                if (!Uri.TryCreate(page, HtmlEntity.DeEntitize(title.GetAttributeValue("href", "")), out detail))
                {
                    continue;
                }
                HtmlNode img = Select(title, css.sHeadImgCSS);
                Uri imgUri;
                string price = Regex.Match(Text(title, css.sPriceIntCSS), @"\d+(\.\d+)?").Value;
                string cents = Regex.Replace(Text(title, css.sPriceFloatCSS), @"\D", "");
                yield return new TaobaoLinkModel
                {
                    sKeyword = keyword,
                    sTitle = HtmlEntity.DeEntitize(title.InnerText).Trim(),
                    sDetailUrl = TaobaoProductHelper.SimpledUrl(detail.AbsoluteUri),
                    sProductId = TaobaoProductHelper.GetProductId(detail.AbsoluteUri),
                    sPrice = price.Contains(".") || cents.Length == 0 ? price : price + "." + cents,
                    sPayCount = Text(title, css.sPayCountCSS),
                    sShopName = Text(title, css.sShopNameCSS),
                    sHeadImg = null != img && Uri.TryCreate(page, img.GetAttributeValue("src", ""), out imgUri) ? imgUri.AbsoluteUri : "",
                    sInsertTime = DateTimeHelper.GetDateTime(),
                };
            }
        }

        private static HtmlNode Select(HtmlNode node, string xpath)
        {
            return string.IsNullOrEmpty(xpath) ? null : node.SelectSingleNode(xpath);
        }

        private static string Text(HtmlNode node, string xpath)
        {
            HtmlNode found = Select(node, xpath);
            return null == found ? "" : HtmlEntity.DeEntitize(found.InnerText).Trim();
        }

        /// <summary>
        /// The conf's filters: no shop address, the price limit (sMinPrice, the dialog's 最高价格),
        /// the sales limits where set, links not yet registered, one link a shop with bShopOnlyOne.
        /// </summary>
        private bool Accept(TaobaoLinkModel link, HashSet<string> shops)
        {
            JObject conf = Conf.keyword;
            decimal limit = Number((string)conf[TaobaoLinkSpider_ConfNameSpace.sMinPrice]);
            decimal minSale = Number((string)conf[TaobaoLinkSpider_ConfNameSpace.sMinSale]);
            decimal maxSale = Number((string)conf[TaobaoLinkSpider_ConfNameSpace.sMaxSale]);
            decimal sales = Number(Regex.Match(link.sPayCount ?? "", @"\d+").Value);
            if (TaobaoProductHelper.IsTaobaoShopUrl(link.URL)
                || (limit > 0 && Number(link.sPrice) > limit)
                || (minSale > 0 && sales < minSale)
                || (maxSale > 0 && sales > maxSale)
                || RecordExistor.GetRef().ExistRecord_链接(link))
            {
                return false;
            }
            return !((bool?)conf[TaobaoLinkSpider_ConfNameSpace.bShopOnlyOne] ?? false) || shops.Add(link.sShopName ?? "");
        }

        private static decimal Number(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// A kept link: registered in RecordExistor, pushed to LinkCollectQueue, appended to
        /// the result file, and handed to LinkFetched.
        /// </summary>
        private void Keep(TaobaoLinkModel link)
        {
            RecordExistor.GetRef().RecordIdSet.Add(link.URL);
            LinkCollectQueue.PushData(link);
            m_LinkFile.Append(link);
            Raise(() => LinkFetched?.Invoke(link));
        }

        private void Info(string text, Color color)
        {
            Raise(() => AddInfoFunc?.Invoke(text, color));
        }

        private void Raise(Action action)
        {
            m_Engine.Invoke(action);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 登记结果保存文件 (AppConst.LAST_COLLECTED_FNAME, one link a line as JSON) and the result
    /// page (&lt;filesPath&gt;/Order/demoerrors_none.html) that ShowResultPage shows.
    /// </summary>
    public class LinkResultFile
    {
        /// <summary>
        /// 重置结果保存文件.
        /// </summary>
        public void Truncate()
        {
            File.WriteAllText(AppConst.LAST_COLLECTED_FNAME, "");
        }

        public void Append(TaobaoLinkModel link)
        {
            File.AppendAllText(AppConst.LAST_COLLECTED_FNAME, link.ToJsonString() + Environment.NewLine);
        }

        /// <summary>
        /// Writes the result page: the run's state and its links.
        /// </summary>
        public void WritePage(List<TaobaoLinkModel> links)
        {
            StringBuilder html = new StringBuilder();
            html.AppendFormat("<html><head><meta charset=\"utf-8\"><title>登记结果</title></head><body>\n<h3>{0}: {1}条</h3>\n<table border=\"1\">\n<tr><th>拍卖ID</th><th>拍卖标题</th><th>拍卖价格</th><th>链接</th></tr>\n",
                SecurityElement.Escape(XmlManager.XmlData.m_ExecuteStatusName), links.Count);
            foreach (TaobaoLinkModel link in links)
            {
                html.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td><a href=\"{3}\">{3}</a></td></tr>\n",
                    SecurityElement.Escape(link.sProductId), SecurityElement.Escape(link.sTitle),
                    SecurityElement.Escape(link.sPrice), SecurityElement.Escape(link.URL));
            }
            html.Append("</table>\n</body></html>\n");
            string dir = Path.Combine(tomcatconf.getInstance().filesPath, "Order");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "demo" + Errors.errors_none + ".html"), html.ToString());
        }
    }

    public class ExecuteLinkSpider
    {
        /// <summary>
        /// XmlManager.XmlData.m_ExecuteStatusName of a run.
        /// </summary>
        public const string STATUS_RUNNING = "正在登记";
        public const string STATUS_FINISHED = "登记完成";
        public const string STATUS_STOPPED = "登记已停止";

        private static readonly ExecuteLinkSpider m_Instance = new ExecuteLinkSpider();
        private volatile bool m_Stopped;

        public static ExecuteLinkSpider Instance()
        {
            return m_Instance;
        }

        /// <summary>
        /// 停止链接爬虫: the run stops before its next page.
        /// </summary>
        public void Stop()
        {
            m_Stopped = true;
        }

        /// <summary>
        /// A new run clears an earlier stop.
        /// </summary>
        public void Reset()
        {
            m_Stopped = false;
        }

        public bool IsStopped
        {
            get { return m_Stopped; }
        }

        /// <summary>
        /// The spider the business page set up last: the one a timed registration runs.
        /// </summary>
        public TaobaoLinkSpider Spider;
    }

    /// <summary>
    /// 定时登记: armed for a time, it runs the link spider then; when that run is over
    /// ExporterRefItem.Instance.timer_over_stop is raised. Armed and fired on the UI thread; its
    /// state goes to the run log.
    /// </summary>
    public class ExecuteLinkSpiderTimer
    {
        private static readonly ExecuteLinkSpiderTimer m_Instance = new ExecuteLinkSpiderTimer();
        private System.Windows.Forms.Timer m_Timer;
        private TaobaoLinkSpider m_Running;

        public static ExecuteLinkSpiderTimer instance()
        {
            return m_Instance;
        }

        /// <summary>
        /// The time it is armed for; null when disarmed.
        /// </summary>
        public DateTime? NextTime { get; private set; }

        /// <summary>
        /// Arms it for at, in place of an earlier time.
        /// </summary>
        public void Start(DateTime at)
        {
            Disarm();
            NextTime = at;
            m_Timer = new System.Windows.Forms.Timer();
            m_Timer.Interval = (int)Math.Max(1, (at - DateTime.Now).TotalMilliseconds);
            m_Timer.Tick += (s, e) => Fire();
            m_Timer.Start();
            RunLog.Add(string.Format("定时登记: 将于 {0:yyyy-MM-dd HH:mm:ss} 开始", at), Color.Blue);
        }

        private void Fire()
        {
            Disarm();
            m_Running = ExecuteLinkSpider.Instance().Spider;
            if (null == m_Running)
            {
                RunLog.Add("定时登记: 没有可运行的登记", Color.Red);
                return;
            }
            RunLog.Add("定时登记: 开始登记", Color.Blue);
            m_Running.LinksFetched += OnRunOver;
            m_Running.RecordAllAndPub();
        }

        private void OnRunOver(List<TaobaoLinkModel> links)
        {
            m_Running.LinksFetched -= OnRunOver;
            m_Running = null;
            RunLog.Add(string.Format("定时登记: 登记结束, {0}条", links.Count), Color.Blue);
            ExporterRefItem.Instance.timer_over_stop?.Invoke(this, null);
        }

        private bool Disarm()
        {
            bool armed = null != m_Timer;
            m_Timer?.Dispose();
            m_Timer = null;
            NextTime = null;
            return armed;
        }

        /// <summary>
        /// 停止定时登记: disarmed, and a timed run going on is no longer followed.
        /// </summary>
        public void Stop()
        {
            bool armed = Disarm();
            if (null != m_Running)
            {
                m_Running.LinksFetched -= OnRunOver;
                m_Running = null;
                armed = true;
            }
            if (armed)
            {
                RunLog.Add("定时登记: 已停止", Color.Blue);
            }
        }
    }

    /// <summary>
    /// The local web server that serves result pages.
    /// </summary>
    public static class tomcatManager
    {
        /// <summary>
        /// Placeholder: no server is started yet, so there is nothing to stop.
        /// </summary>
        public static void stopTomcat()
        {
        }
    }

    public class tomcatconf
    {
        private static readonly tomcatconf m_Instance = new tomcatconf();

        public static tomcatconf getInstance()
        {
            return m_Instance;
        }

        /// <summary>
        /// 临时登记页目录。
        /// </summary>
        public string filesPath = "files";

        /// <summary>
        /// 页面目录。
        /// </summary>
        public string Html5Path = "html5";
    }

    public enum IdentifierDefine
    {
        TaobaoLink_Taobao = 1,
    }

    public class ADefine
    {
        public const string TaobaoLink = "TaobaoLink";
    }

    public enum Errors
    {
        errors_none,
    }
}
