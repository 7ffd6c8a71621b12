/*
 * Builds SQL Server connection strings and LIKE clause fragments, and offers static query helpers
 * that each create one SqlHelper per call. Every helper that runs a query catches any exception
 * and turns it into an empty string, null, an empty list or default(T), so callers see a failure
 * only as a missing value. Some of these helpers also print the exception, or log the SQL or
 * database name with the serialized result. The list helpers read one scalar string and parse it
 * as JSON, while the model helpers map rows to T. The update tool first checks that every required
 * script is present and only then runs the whole script list in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;



namespace alvonor
{
    /// <summary>
    /// SqlServer连接器的构建器
    /// </summary>
    [System.Serializable]
    public class SqlConnectBuilder
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlConnectBuilder() { }

        /// <summary>
        /// 数据库服务器
        /// </summary>
        public string ServerName { get; set; } = "";
        /// <summary>
        /// 默认数据库名称
        /// </summary>
        public string DefaultDBName { get; set; } = "";
        /// <summary>
        /// 是否用集成方式集成验证
        /// </summary>
        public bool IntegratedSecurity { get; set; } = true;
        /// <summary>
        /// 用户名
        /// </summary>
        public string User { get; set; } = "";
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; } = "";
        /// <summary>
        /// 获得连接字符串
        /// </summary>
        /// <returns></returns>
        public string GetConnectString()
        {
            // Example: ServerName "srv" and DefaultDBName "db" give "server=srv;database=db", and
            // then one of the two credential parts below is appended.
            string connectStr = "server=" + ServerName + ";database=" + DefaultDBName;
            // With integrated security the User and Password properties are ignored; otherwise
            // they are appended as uid and pwd, e.g. ";uid = u;pwd=p".
            if (IntegratedSecurity)
                connectStr += ";Integrated Security = true";
            else
                connectStr += ";uid = " + User + ";pwd=" + Password;
            return connectStr;
        }
        public override string ToString()
        {
            // Formatting or concatenating the builder therefore yields the full connection string,
            // including uid and pwd when IntegratedSecurity is false.
            return GetConnectString();
        }
    }


    /// <summary>
    /// 擅长处理单引号的Like语句模板替换器
    /// </summary>
    public class SqlLikeHelper
    {
        /// <summary>
        /// 获得安全的关键字，以避免和数据库中的关键词相冲突导致错误
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string GetSafedKeywrod(string fieldName)
        {
            // Only the exact, case-sensitive names "min" and "index" are rewritten, each into a
            // MIN aggregate over the bracketed column, e.g. "index" gives "min([index])"; any
            // other name, null included, comes back unchanged.
            if (fieldName == "min")
                return "min([min])";
            if (fieldName == "index")
                return "min([index])";
            return fieldName;
        }
        /// <summary>
        /// 获得 Like语句
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetLikeParamedSql(string fieldName, string value, bool isres = true)
        {
            var safeField = GetSafedKeywrod(fieldName);
            // A null or empty value yields " field like '%' ", which matches every non-null value
            // of the column.
            if (!string.IsNullOrEmpty(value))
            {
                // Doubling single quotes keeps the value inside the SQL string literal, and
                // turning "[" into "[[]" makes SQL Server's LIKE read the bracket as a literal
                // character instead of the start of a character set. Example: "a'b[c" becomes
                // "a''b[[]c", giving " name like '%a''b[[]c%' ".
                value = value.Replace("'", "''");
                value = value.Replace("[", "[[]");
                // Percent signs on both sides make this a contains match; "%" and "_" inside the
                // value are not escaped and still act as wildcards.
                return " " + safeField + " like '%" + value + "%' ";
            }
            else
                return " " + safeField + " like '%' ";
        }
        /// <summary>
        /// 获得Like模板化的Sql
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <param name="istemplate"></param>
        /// <returns></returns>
        public static string GetRightLikeParamedSql(string fieldName, string value, bool istemplate = true)
        {
            // Unlike GetLikeParamedSql, this builds a starts-with pattern: the value is followed
            // by "%" but not preceded by one.
            var safeField = GetSafedKeywrod(fieldName);
            // istemplate only decides whether "[" is escaped; both branches double single quotes
            // and treat an empty value the same way.
            if (istemplate)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.Replace("'", "''");
                    value = value.Replace("[", "[[]");
                    return " " + safeField + " like '" + value + "%' ";
                }
                else
                    return " " + safeField + " like '%' ";
            }
            else
            {
                // Here "[" is left as is, so the value "[ab]c" produces like '[ab]c%', where SQL
                // Server reads [ab] as one character that is either a or b.
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.Replace("'", "''");
                    return " " + safeField + " like '" + value + "%' ";
                }
                else { return " " + safeField + " like '%' "; }
            }
        }
    }
    /// <summary>
    /// 通对数据库操作的帮助器
    /// </summary>
    public class SqlToolHelper
    {
        /// <summary>
        /// 查询单个字符串
        /// </summary>
        /// <param name="sql">可空输入</param>
        /// <param name="dbName">数据库名</param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static string GetStringValue(string sql, string dbName, CommandType cmdType, SqlParameter[] paras)
        {
            // A query exception and a null or empty scalar all end as "", so the caller cannot
            // tell them apart; the exception is only printed, never rethrown.
            var last = "";
            try
            {
                last = new SqlHelper().GetScalaString(sql, dbName, cmdType, paras);
            }
            catch (Exception ex)
            {
                last = "";
                IXNOTIA.BasicAction.DebugAction.PrintJson(ex);
            }

            if (last == null || last == "")
                return "";
            return last;
        }
        /// <summary>
        /// 查询单个整数，可以放心传入空字符，系统一概转换为StringValue，然后再尝试转换为Int32
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dbName"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static int GetInt32Value(string sql, string dbName, CommandType cmdType, SqlParameter[] paras)
        {
            // An empty string from a missing row or a failed query still goes through ToInt32OrZero, so
            // the returned number does not tell "no value" apart from a real result.
            var value = GetStringValue(sql, dbName, cmdType, paras);
            return IXNOTIA.BasicAction.ObjectAction.ToInt32OrZero(value);
        }
        /// <summary>
        /// 查询一个字符串列表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dbName"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static List<string> GetStringValueList(string sql, string dbName, CommandType cmdType, SqlParameter[] paras)
        {
            // Error handling matches GetStringValue, including printing the exception.
            var last = "";
            try
            {
                last = new SqlHelper().GetScalaString(sql, dbName, cmdType, paras);
            }
            catch (Exception ex)
            {
                last = "";
                IXNOTIA.BasicAction.DebugAction.PrintJson(ex);
            }

            // A missing or empty scalar, or a failed query, gives null here rather than an empty
            // list.
            if (last == null || last == "")
                return null;
            try
            {
                // The scalar must be a JSON array of strings, e.g. ["a","b"] gives a two-item
                // list; text that is not valid JSON for this type lands in the catch and returns
                // null.
                var resind = JsonConvert.DeserializeObject<List<string>>(last);
                return resind;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// 查询一个整数列表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dbName"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static List<int> GetInt32ValueList(string sql, string dbName, CommandType cmdType, SqlParameter[] paras)
        {
            var last = "";
            try
            {
                last = new SqlHelper().GetScalaString(sql, dbName, cmdType, paras);
            }
            catch (Exception ex)
            {
                last = "";
                IXNOTIA.BasicAction.DebugAction.PrintJson(ex);
            }

            if (last == null || last == "")
                return null;
            try
            {
                // Same contract as GetStringValueList, but the items must convert to Int32, e.g.
                // [1,2,3]; anything Json.NET cannot convert makes the catch return null.
                var resind = JsonConvert.DeserializeObject<List<int>>(last);
                return resind;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 通过对数据库的查询，返回模型列表。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <param name="dbName"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public static List<T> GetModelListBySql<T>(string sql, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName)
        {
            try
            {
                // keyName is passed through to GetSql unchanged; this wrapper does not use it
                // itself.
                var result = new SqlHelper().GetSql<T>(sql, dbName, cmdType, paras, keyName);
                // Both log lines run after the query, and the second serializes the whole result
                // list, so its length grows with the row count.
                Logger.Log("SqlToolHelper",sql+"-> result: " + result.Count);
                Logger.Log("SqlToolHelper", sql + "-> datatable: " + JsonConvert.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by the log lines, returns an empty list
                // rather than null, and the exception is not printed.
                return new List<T>();
            }
        }

        /// <summary>
        /// 用一个存储过程获得模型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="procName"></param>
        /// <param name="dbName"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public static List<T> GetModelListByProc<T>(string procName, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName)
        {
            try
            {
                // Same shape as GetModelListBySql but routed to GetSqlByProcedure; cmdType is
                // passed on as given, not set to StoredProcedure here.
                var result = new SqlHelper().GetSqlByProcedure<T>(procName, dbName, cmdType, paras, keyName);
                Logger.Log("SqlToolHelper", "last -> result: " + result.Count);
                Logger.Log("SqlToolHelper", "last -> datatable: " + JsonConvert.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {
                // Unlike the SQL variant, this one prints the exception before returning an empty
                // list.
                IXNOTIA.BasicAction.DebugAction.PrintJson(ex);
                return new List<T>();
            }
        }

        /// <summary>
        /// 获得一个模型对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <param name="dbName"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public static T GetModelBySql<T>(string sql, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName)
        {
            try
            {
                var list = new SqlHelper().GetSql<T>(sql, dbName, cmdType, paras, keyName);
                // Zero rows or a null list give default(T), which is null for reference types and
                // zero-valued for value types, so an empty result looks the same as a failed
                // query.
                if (list == null || list.Count <= 0)
                {
                    Logger.Log("SqlToolHelper", sql + "（ident） -> last: " + null + " Is Null");
                    return default(T);
                }
                // Only the first row is returned; any further rows are counted in the log but
                // otherwise dropped.
                var res = list[0];
                var json = JsonConvert.SerializeObject(res, Formatting.Indented);
                Logger.Log("SqlToolHelper", sql + "（ident） -> last: " + list.Count);
                Logger.Log("SqlToolHelper", sql + "（ident） -> last: " + json);
                return res;
            }
            catch (Exception ex)
            {
                return default(T);
            }
        }

        #region 获得表头
        /// <summary>
        /// 获得读取器表头
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static List<string> GetReaderColumns(System.Data.SqlClient.SqlDataReader reader)
        {
            // Names come in ordinal order with duplicates kept, so each list index matches the
            // reader's field index; the reader is not advanced.
            List<string> head = new List<string>();
            //记录表信息
            for (int i = 0; i < reader.FieldCount; i++)
                head.Add(reader.GetName(i));
            return head;
        }
        /// <summary>
        /// 通过对数据库的查询，获得列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <param name="dbName"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <param name="keyName"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static List<T> GetModelListBySql<T> (string sql, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName, out List<string> columns)
        {
            try
            {
                // On success, columns is filled by GetSqlWithKey.
                var result = new SqlHelper().GetSqlWithKey<T>(sql, dbName, cmdType, paras, keyName, out columns);

                Logger.Log("SqlToolHelper", dbName + " -> last: " + result.Count);
                Logger.Log("SqlToolHelper", dbName + " -> last: " + JsonConvert.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {
                columns = new List<string>();
                // On failure, columns becomes an empty list, as an out parameter must be assigned,
                // and the return is default(List<T>), which is null, unlike the overload without
                // columns that returns an empty list.
                return default(List<T>);
            }
        }
        /// <summary>
        /// 获得一个模型列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="procName"></param>
        /// <param name="dbName"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <param name="keyName"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static List<T> GetModelListByProc<T>(string procName, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName, out List<string> columns)
        {
            try
            {
                // Procedure counterpart of the overload above, with the same null result and empty
                // columns on failure.
                var result = new SqlHelper().GetSqlByProcedureWithKey<T>(procName, dbName, cmdType, paras, keyName, out columns);

                Logger.Log("SqlToolHelper", "List -> result: " + result.Count);
                Logger.Log("SqlToolHelper", "List -> datatable: " + JsonConvert.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {
                columns = new List<string>();
                return default(List<T>);
            }
        }
        /// <summary>
        /// 获得一个Sql命令的结果集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <param name="dbName"></param>
        /// <param name="cmdType"></param>
        /// <param name="paras"></param>
        /// <param name="keyName"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static T GetModelBySql<T>(string sql, string dbName, CommandType cmdType, SqlParameter[] paras, string keyName, out List<string> columns)
        {
            try
            {
                var list = new SqlHelper().GetSqlWithKey<T>(sql, dbName, cmdType, paras, keyName, out columns);
                // These log lines use dbName rather than the SQL text, unlike GetModelBySql
                // without columns.
                if (list == null || list.Count <= 0)
                {
                    Logger.Log("SqlToolHelper", dbName + "（ident） -> last: " + null + " Is Null");
                    return default(T);
                }
                var res = list[0];
                var json = JsonConvert.SerializeObject(res, Formatting.Indented);
                Logger.Log("SqlToolHelper", dbName + "（ident） -> last: " + list.Count);
                Logger.Log("SqlToolHelper", dbName + "（ident） -> last: " + json);
                return res;
            }
            catch (Exception ex)
            {
                // columns is reset here even if GetSqlWithKey had already filled it before a later
                // step threw.
                columns = new List<string>();
                IXNOTIA.BasicAction.DebugAction.PrintJson(ex);
                return default(T);
            }
        }
        #endregion
    }
    /// <summary>
    /// sqlserver数据库升级工具
    /// </summary>
    public class SqlServerUpdateTool
    {
        /// <summary>
        /// 集合所有TSQL脚本分组，进行执行确认和事务式执行
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="scriptList"></param>
        /// <param name="requiredList"></param>
        /// <param name="missingList"></param>
        /// <returns></returns>
        public static bool ExeScriptListInTrans(string dbName, List<string> scriptList, List<string> requiredList, ref List<string> missingList)
        {
            // right starts true and turns false at the first missing required script; after the
            // check it holds the transaction's result instead.
            bool right = true;
            // Because missingList is passed by ref, a null from the caller is replaced by a new
            // list that the caller then sees.
            if (missingList == null)
                missingList = new List<string>();
            // Every required script missing from scriptList goes into missingList, and then nothing runs.
            missingList.Clear();
            // Contains uses exact, case-sensitive string equality, so a required script must
            // appear in scriptList character for character; duplicates in requiredList add
            // duplicate entries to missingList.
            foreach (var item in requiredList)
                if (!scriptList.Contains(item))
                {
                    right = false;
                    missingList.Add(item);
                }
            // A false return with a non-empty missingList means no script ran, while a false with
            // an empty missingList comes from the transaction.
            if (!right)
                return false;
            SqlHelper helper = new SqlHelper();
            // All scripts in scriptList run in one transaction, in list order, with no parameters. The
            // return value is then the transaction's outcome.
            right = helper.PacketTransaction(dbName, scriptList.ToArray(), null,CommandType.Text);
            return right;
        }
    }
}
