using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace alvonor
{
    /// <summary>
    /// 表格配置数据库：DB_TAB_INFO 页面（表）信息，DB_TABLE_COLUMN 页面的列配置，
    /// DB_TEMP_FIELD 用户保存的列设置。Works through SQLiteHelper, so it reads and writes the
    /// database that SQLiteHelper.ConnectStr names; Open points it at the file.
    /// </summary>
    public static class DbSqlite
    {
        /// <summary>
        /// 默认的表格配置数据库文件，位于程序目录
        /// </summary>
        public const string DbFileName = "gridconf.db";

        private static readonly string[] m_CreateSql = new string[]
        {
            @"CREATE TABLE DB_TAB_INFO(
                TABLE_INFO_SEQ INTEGER PRIMARY KEY,
                TABLE_NAME TEXT NOT NULL UNIQUE)",
            @"CREATE TABLE DB_TABLE_COLUMN(
                TABLE_COLUMN_SEQ INTEGER PRIMARY KEY AUTOINCREMENT,
                TABLE_INFO_SEQ INTEGER NOT NULL,
                BUSINESS_FIELD_NAME TEXT NOT NULL,
                FIELD_CAPTION TEXT,
                DISPLAY_WIDTH INTEGER DEFAULT 100,
                SEQ_ORDERBY REAL DEFAULT 0,
                HIDE_FIELD_DEFAULT_Y_N TEXT DEFAULT 'N',
                SHOW_FIELD_DEFAULT_Y_N TEXT DEFAULT 'Y',
                ONLYSHOW TEXT DEFAULT 'Y',
                FIELD_DEFAULT TEXT DEFAULT '',
                FORMULA TEXT,
                ATTACH_FILE TEXT)",
            @"CREATE TABLE DB_TEMP_FIELD(
                TEMP_SEQ INTEGER NOT NULL,
                MAIN_SEQ TEXT,
                SOURCE_FIELD_NAME TEXT NOT NULL,
                DISPLAY_WIDTH_DEFAULT INTEGER,
                HIDE_FIELD_DEFAULT_Y_N TEXT,
                VISIBLE_DEFAULT_Y_N TEXT,
                READ_ONLY_DEFAULT_Y_N TEXT,
                CREATED_AT DATETIME,
                CREATED_BY TEXT,
                PRIMARY KEY(TEMP_SEQ, SOURCE_FIELD_NAME))",
        };

        /// <summary>
        /// app的表，表名为模型名（与SQLite_BaseBLL一致）：采集到的拍卖链接（TaobaoLinkBLL）和登记请求
        /// （RegisterRequests，T_EXECUTE_INFO）；每次Open时建立缺少的表，早先建立的库也会补上后来加的表
        /// </summary>
        private static readonly string[] m_AppTablesSql = new string[]
        {
            @"CREATE TABLE IF NOT EXISTS TaobaoLinkModel(
                nId INTEGER PRIMARY KEY AUTOINCREMENT,
                sKeyword TEXT, sProductId TEXT, sTitle TEXT, sPrice TEXT, sCommentCount TEXT, sPayCount TEXT,
                sFreeMail TEXT, sWangWang TEXT, sShopName TEXT, sDetailUrl TEXT, sHeadImg TEXT, sDebugFlag TEXT, sInsertTime TEXT)",
            @"CREATE TABLE IF NOT EXISTS T_EXECUTE_INFO(
                nId INTEGER PRIMARY KEY AUTOINCREMENT,
                configEvent TEXT, idEvent TEXT, statusEvent TEXT, fetchedCountEvent TEXT, startTime TEXT, waitTime TEXT, criteriaEvent TEXT)",
        };

        /// <summary>
        /// TaobaoLink页面表格的列（FieldName, Caption），与SubFormTaobaoLink.InitGridColumns一致：
        /// FieldName为TaobaoLinkModel的属性；没有相符属性的列保留原名
        /// </summary>
        private static readonly string[,] m_TaobaoLinkColumns = new string[,]
        {
            { "status_nameEvent", "状态" },
            { "sWangWang", "卖家ID" },
            { "sShopName", "卖家地址" },
            { "sProductId", "拍卖ID" },
            { "sTitle", "拍卖标题" },
            { "sPrice", "拍卖价格" },
            { "sCommentCount", "拍卖评论" },
            { "auction_storeEvent", "拍卖仓位" },
            { "sPayCount", "拍卖销量" },
            { "auction_transactionEvent", "交易数" },
            { "sHeadImg", "拍卖图片地址" },
            { "auction_typeEvent", "拍卖类型" },
        };

        /// <summary>
        /// 打开表格配置数据库：设置SQLiteHelper.ConnectStr；文件不存在时建表并写入TaobaoLink页面的列。
        /// Without a file the program folder's gridconf.db is used.
        /// </summary>
        public static void Open(string file = null)
        {
            if (string.IsNullOrEmpty(file))
            {
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DbFileName);
            }
            bool isNew = !File.Exists(file);
            SQLiteHelper.ConnectStr = new SQLiteConnectionStringBuilder { DataSource = file }.ToString();
            if (isNew)
            {
                List<SQLite_CommandInfo> cmds = m_CreateSql.Select(o => new SQLite_CommandInfo(o, false)).ToList();
                cmds.Add(new SQLite_CommandInfo("INSERT INTO DB_TAB_INFO(TABLE_INFO_SEQ, TABLE_NAME) VALUES(1, @TABLE_NAME)", false,
                    new SQLiteParameter[] { new SQLiteParameter("@TABLE_NAME", "TaobaoLink") }));
                for (int i = 0; i < m_TaobaoLinkColumns.GetLength(0); i++)
                {
                    cmds.Add(new SQLite_CommandInfo(
                        "INSERT INTO DB_TABLE_COLUMN(TABLE_INFO_SEQ, BUSINESS_FIELD_NAME, FIELD_CAPTION, SEQ_ORDERBY) VALUES(1, @FIELD_NAME, @CAPTION, @SEQ)", false,
                        new SQLiteParameter[] {
                            new SQLiteParameter("@FIELD_NAME", m_TaobaoLinkColumns[i, 0]),
                            new SQLiteParameter("@CAPTION", m_TaobaoLinkColumns[i, 1]),
                            new SQLiteParameter("@SEQ", i + 1) }));
                }
                SQLiteHelper.ExecuteTrans(cmds);
            }
            SQLiteHelper.ExecuteTrans(m_AppTablesSql.Select(o => new SQLite_CommandInfo(o, false)).ToList());
        }

        /// <summary>
        /// 查询页面的列配置，按SEQ_ORDERBY排序；用户保存过的设置（DB_TEMP_FIELD）优先于默认值
        /// </summary>
        public static DataTable QueryTableStructure(string pageId)
        {
            string sql = @"SELECT c.BUSINESS_FIELD_NAME, c.FIELD_CAPTION,
                    COALESCE(f.HIDE_FIELD_DEFAULT_Y_N, c.HIDE_FIELD_DEFAULT_Y_N) AS HIDE_FIELD_DEFAULT_Y_N,
                    COALESCE(f.VISIBLE_DEFAULT_Y_N, c.SHOW_FIELD_DEFAULT_Y_N) AS SHOW_FIELD_DEFAULT_Y_N,
                    COALESCE(f.READ_ONLY_DEFAULT_Y_N, c.ONLYSHOW) AS ONLYSHOW,
                    COALESCE(f.DISPLAY_WIDTH_DEFAULT, c.DISPLAY_WIDTH) AS DISPLAY_WIDTH,
                    c.SEQ_ORDERBY, c.FIELD_DEFAULT, c.FORMULA, c.ATTACH_FILE
                FROM DB_TABLE_COLUMN c
                INNER JOIN DB_TAB_INFO t ON t.TABLE_INFO_SEQ = c.TABLE_INFO_SEQ
                LEFT JOIN DB_TEMP_FIELD f ON f.SOURCE_FIELD_NAME = c.BUSINESS_FIELD_NAME
                WHERE t.TABLE_NAME = @TABLE_NAME
                ORDER BY c.SEQ_ORDERBY";
            return SQLiteHelper.GetDataTable(sql, CommandType.Text, new SQLiteParameter("@TABLE_NAME", pageId));
        }

        /// <summary>
        /// DataTable转为JSON数组，每行一个对象，列名为键
        /// </summary>
        public static JArray dt2Json(DataTable dt)
        {
            return JArray.FromObject(dt);
        }

        /// <summary>
        /// 执行带命名参数的SQL，返回受影响的行数
        /// </summary>
        public static int ExecuteSqlAnonymity(string sql, Dictionary<string, object> args)
        {
            SQLiteParameter[] paras = args.Select(o => new SQLiteParameter(o.Key, o.Value)).ToArray();
            return SQLiteHelper.ExecuteNonQuery(sql, CommandType.Text, paras);
        }
    }
}
