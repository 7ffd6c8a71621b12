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

        private const string CreateTableSql = @"CREATE TABLE IF NOT EXISTS [TaobaoLinkModel](
            [nId] INTEGER PRIMARY KEY AUTOINCREMENT, [sKeyword] TEXT, [sProductId] TEXT, [sTitle] TEXT,
            [sPrice] TEXT, [sCommentCount] TEXT, [sPayCount] TEXT, [sFreeMail] TEXT, [sWangWang] TEXT,
            [sShopName] TEXT, [sDetailUrl] TEXT, [sHeadImg] TEXT, [sDebugFlag] TEXT, [sInsertTime] TEXT)";

        public static TaobaoLinkBLL Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// 保存采集到的链接: all in one transaction, the table created first where it is missing.
        /// </summary>
        public bool SaveLinks(List<TaobaoLinkModel> links)
        {
            SQLiteHelper.ExecuteNonQuery(CreateTableSql, CommandType.Text);
            return AddList(links, "");
        }

        public void Dispose()
        {
        }
    }
}
