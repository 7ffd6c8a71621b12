using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using alvonor;
using DataCollect.Models;
using Newtonsoft.Json.Linq;

namespace app.Api.Installer
{
    /// <summary>
    /// 导出数据查询: answers ExportTool's keys (ConfQueryModel) from the export definitions
    /// (conf_Export.json) and the links kept in the program's SQLite store.
    /// </summary>
    public class ExportUtil
    {
        /// <summary>
        /// 导出定义 (CrossPageData.jsnCaptions), beside conf_TaobaoLink.json in the working
        /// directory: one entry per export item, with title, file, save and come (the fields).
        /// </summary>
        public const string CONF_FILE = "conf_Export.json";

        public const string ITEM_LINKS = "links";
        public const string ITEM_SELLERS = "sellers";
        public const string ITEM_SELLER_ADDRS = "sellerAddrs";
        public const string ITEM_SUMMARY = "summary";

        /// <summary>
        /// The field of come that counts the links of each row's group.
        /// </summary>
        public const string COUNT_FIELD = "nCount";

        private const string COUNT_CAPTION = "登记数量";

        private static readonly ConfQueryModel m_Query = new ConfQueryModel();

        /// <summary>
        /// The export item whose fields were asked for last: GetRecordCountItem() counts its
        /// records (one export runs at a time, Mach.Export).
        /// </summary>
        private static string m_Item = "";

        /// <summary>
        /// 记录导出执行者: the account the program runs under, in the system log.
        /// </summary>
        public static void ExecutionIdentity(bool value)
        {
            AppLog.SystemLog.Info("导出执行者: " + Utils.User.Id);
        }

        public static JObject ReadDefinitions()
        {
            return JObject.Parse(File.ReadAllText(CONF_FILE));
        }

        /// <summary>
        /// The answer to the key query builds: an item's fields, FIELD_NAME_TRANSLATE + item its
        /// captions, GetRecordCountItem() the number of its records; Item1 is false for a key
        /// that names no export.
        /// </summary>
        public static Task<CollectData<T>> GetCollectDataAsync<T>(Func<ConfQueryModel, string> query)
        {
            string key = query(m_Query);
            return Task.Run(() =>
            {
                JToken answer;
                if (key == m_Query.GetRecordCountItem())
                {
                    List<string> fields = Fields(m_Item);
                    answer = null == fields ? null : new JValue(CountRows(fields));
                }
                else if (key.StartsWith(ConfQueryModel.FIELD_NAME_TRANSLATE))
                {
                    List<string> fields = Fields(key.Substring(ConfQueryModel.FIELD_NAME_TRANSLATE.Length));
                    answer = null == fields ? null : FieldCaptions(fields);
                }
                else
                {
                    m_Item = key;
                    List<string> fields = Fields(key);
                    answer = null == fields ? null : new JArray(fields);
                }
                return null == answer ? new CollectData<T>() : new CollectData<T> { Item1 = true, Item2 = answer.ToObject<T>() };
            });
        }

        /// <summary>
        /// The fields (come) of the export item, or null when it is not defined.
        /// </summary>
        public static List<string> Fields(string item)
        {
            return ReadDefinitions()[item]?["come"]?.ToObject<List<string>>();
        }

        /// <summary>
        /// Each field's caption: the grid configuration's where it has one, else the model's
        /// remark, 登记数量 for the count, else the field's name.
        /// </summary>
        public static JObject FieldCaptions(IEnumerable<string> fields)
        {
            Dictionary<string, string> grid = new Dictionary<string, string>();
            foreach (DataRow row in DbSqlite.QueryTableStructure(TaobaoLink_Default_GridConf.Instance.PageId).Rows)
            {
                grid[Convert.ToString(row["BUSINESS_FIELD_NAME"])] = Convert.ToString(row["FIELD_CAPTION"]);
            }
            JObject captions = new JObject();
            foreach (string field in fields)
            {
                string caption;
                if (!grid.TryGetValue(field, out caption) || string.IsNullOrEmpty(caption))
                {
                    PropertyInfo property = typeof(TaobaoLinkModel).GetProperty(field);
                    caption = field == COUNT_FIELD ? COUNT_CAPTION
                        : property?.GetCustomAttribute<ixnotia.Util.RemarkAttribute>()?.Remark ?? field;
                }
                captions[field] = caption;
            }
            return captions;
        }

        /// <summary>
        /// One page (from 1) of the export's rows: the link table's columns among fields, grouped
        /// by them and in their order, with COUNT_FIELD the number of links of each row.
        /// </summary>
        public static DataTable QueryPage(IEnumerable<string> fields, int page, int pageSize)
        {
            return SQLiteHelper.GetDataTable(GroupSql(fields) + " LIMIT @size OFFSET @offset", CommandType.Text,
                new SQLiteParameter("@size", pageSize), new SQLiteParameter("@offset", (long)(page - 1) * pageSize));
        }

        public static int CountRows(IEnumerable<string> fields)
        {
            return Convert.ToInt32(SQLiteHelper.ExecuteScalar("SELECT COUNT(*) FROM (" + GroupSql(fields) + ")", CommandType.Text));
        }

        /// <summary>
        /// Column names cannot be parameters: only the model's mapped properties are named.
        /// </summary>
        private static string GroupSql(IEnumerable<string> fields)
        {
            List<string> columns = fields.Where(o => typeof(TaobaoLinkModel).GetProperty(o) != null
                && typeof(TaobaoLinkModel).GetProperty(o).GetCustomAttribute<ixnotia.Base.Cfg_NotMapAttribute>() == null)
                .Select(o => "[" + o + "]").ToList();
            string list = string.Join(", ", columns);
            return string.Format("SELECT {0}{1} FROM [{2}] GROUP BY {0} ORDER BY {0}",
                list, fields.Contains(COUNT_FIELD) ? ", COUNT(*) AS " + COUNT_FIELD : "", TaobaoLinkBLL.Instance.GetTableName());
        }
    }

    /// <summary>
    /// Whether a query ran (Item1) and its result (Item2); it stands for its result where one is
    /// expected.
    /// </summary>
    public class CollectData<T>
    {
        public bool Item1 { get; set; }
        public T Item2 { get; set; }

        public static implicit operator T(CollectData<T> data)
        {
            return data.Item2;
        }
    }
}
