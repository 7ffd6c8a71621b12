using System;
using System.Collections.Generic;
using DataCollect.Conf;
using DataCollect.Models;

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
    /// 拍卖链接登记爬虫, run in the browser engine. Placeholder: holds its settings and events;
    /// the registration itself is not written yet.
    /// </summary>
    public class TaobaoLinkSpider : IDisposable
    {
        private readonly bstcef.EngineControl m_Engine;
        private readonly LinkResultFile m_LinkFile = new LinkResultFile();

        public TaobaoLinkSpider(bstcef.EngineControl engine, TaobaoLinkConf conf)
        {
            m_Engine = engine;
            _RecordEvent = conf;
        }

        /// <summary>
        /// 登记配置。
        /// </summary>
        public TaobaoLinkConf _RecordEvent;

        /// <summary>
        /// 是否正在执行。
        /// </summary>
        public bool _AddEvent;

        /// <summary>
        /// The grid configuration's capture setting, taken on every run.
        /// </summary>
        public string _RemoveEvent;

        /// <summary>
        /// 当前执行进程标识。
        /// </summary>
        public int _ActivateProcess;

        /// <summary>
        /// 进度: (done, total).
        /// </summary>
        public event Action<int, int> _ConnectEvent;
        public event Action<TaobaoLinkModel> _CheckEvent;
        public event Action<List<TaobaoLinkModel>> _CloneEvent;

        /// <summary>
        /// 结果保存文件。
        /// </summary>
        public LinkResultFile _LinkEvent()
        {
            return m_LinkFile;
        }

        /// <summary>
        /// Placeholder.
        /// </summary>
        public void RecordAllAndPub()
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 登记结果保存文件。
    /// </summary>
    public class LinkResultFile
    {
        /// <summary>
        /// Placeholder: 重置结果保存文件.
        /// </summary>
        public void TrancateSpec()
        {
        }
    }

    public class ExecuteLinkSpider
    {
        private static readonly ExecuteLinkSpider m_Instance = new ExecuteLinkSpider();

        public static ExecuteLinkSpider Instance()
        {
            return m_Instance;
        }

        /// <summary>
        /// Placeholder: 停止链接爬虫.
        /// </summary>
        public void _ExtendEvent()
        {
        }
    }

    public class ExecuteLinkSpiderTimer
    {
        private static readonly ExecuteLinkSpiderTimer m_Instance = new ExecuteLinkSpiderTimer();

        public static ExecuteLinkSpiderTimer instance()
        {
            return m_Instance;
        }

        /// <summary>
        /// Placeholder: 停止定时登记.
        /// </summary>
        public void Stop()
        {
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
