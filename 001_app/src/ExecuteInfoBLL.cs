using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using alvonor;
using DataCollect.Models;

namespace app
{
    /// <summary>
    /// 登记请求表 (T_EXECUTE_INFO) 业务逻辑, in the program's SQLite store (SQLiteHelper.ConnectStr),
    /// the table named after the model as alvonor names it (DbSqlite.Open creates it).
    /// </summary>
    public class ExecuteInfoBLL : SQLite_BaseBLL<T_EXECUTE_INFO>
    {
        /// <summary>
        /// statusEvent of a request: active from StartRegister until a service is stopped.
        /// </summary>
        public const string STATUS_ACTIVE = "2";
        public const string STATUS_STOPPED = "3";

        private static readonly ExecuteInfoBLL m_Instance = new ExecuteInfoBLL();

        public static ExecuteInfoBLL Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// The requests of identifier (all when null), the newest first.
        /// </summary>
        public List<T_EXECUTE_INFO> GetRequests(string identifier = null, string status = null)
        {
            return GetModelListByProc("SELECT * FROM [T_EXECUTE_INFO] WHERE (@id IS NULL OR [idEvent]=@id)"
                + " AND (@status IS NULL OR [statusEvent]=@status) ORDER BY [nId] DESC", CommandType.Text,
                new SQLiteParameter[] { new SQLiteParameter("@id", identifier), new SQLiteParameter("@status", status) }, null);
        }

        /// <summary>
        /// The name of a request's state: the link spider's names of a run.
        /// </summary>
        public static string StatusName(string status)
        {
            return STATUS_ACTIVE == status ? ExecuteLinkSpider.STATUS_RUNNING
                : STATUS_STOPPED == status ? ExecuteLinkSpider.STATUS_STOPPED : status;
        }

        /// <summary>
        /// Marks every active request stopped; the number marked.
        /// </summary>
        public int StopActive()
        {
            return UpdateActive(o => o.statusEvent = STATUS_STOPPED);
        }

        /// <summary>
        /// 已获取 of every active request: count, the links its run kept.
        /// </summary>
        public void SetFetchedCount(int count)
        {
            UpdateActive(o => o.fetchedCountEvent = count.ToString());
        }

        /// <summary>
        /// Applies change to every active request and stores them; the number changed.
        /// </summary>
        private int UpdateActive(System.Action<T_EXECUTE_INFO> change)
        {
            List<T_EXECUTE_INFO> active = GetRequests(null, STATUS_ACTIVE);
            active.ForEach(change);
            if (active.Count > 0)
            {
                UpdateList(active, "");
            }
            return active.Count;
        }
    }
}
