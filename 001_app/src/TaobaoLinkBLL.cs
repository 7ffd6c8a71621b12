using System.Collections.Generic;
using System.Data;
using alvonor;
using DataCollect.Models;

namespace app
{
    /// <summary>
    /// 拍卖链接表 (TaobaoLink) 业务逻辑。The table is named after the model, as alvonor names it,
    /// in the program's SQLite store (SQLiteHelper.ConnectStr).
    /// </summary>
    public class TaobaoLinkBLL : SQLite_BaseBLL<TaobaoLinkModel>
    {
        private static readonly TaobaoLinkBLL m_Instance = new TaobaoLinkBLL();

        public static TaobaoLinkBLL Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// 保存采集到的链接: all in one transaction, into the table DbSqlite.Open creates.
        /// </summary>
        public bool SaveLinks(List<TaobaoLinkModel> links)
        {
            return AddList(links, "");
        }

        public void Dispose()
        {
        }
    }
}
