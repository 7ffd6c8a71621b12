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
            // Values are joined in as given with no quoting, so a ';' inside any property ends
            // that key early. Example: server "db1", database "Shop" gives
            // "server=db1;database=Shop".
            string connectStr = "server=" + ServerName + ";database=" + DefaultDBName;
            // With integrated security on, User and Password are left out of the string entirely,
            // whatever they hold.
            if (IntegratedSecurity)
                connectStr += ";Integrated Security = true";
            else
                connectStr += ";uid = " + User + ";pwd=" + Password;
            return connectStr;
        }
        /// <summary>
        /// The text returned here includes the password when integrated security is off, so any log
        /// or display of this object shows it.
        /// </summary>
        public override string ToString()
        {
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
        /// <param name="last"></param>
        /// <returns></returns>
        public static string GetSafedKeywrod(string last)
        {
            // Only the exact lowercase names "min" and "index" are rewritten; other names,
            // including "Min", pass through unchanged.
            if (last == "min")
                return "min([min])";
            // "index" is bracketed and also wrapped in min(), the same as "min", so the LIKE is
            // applied to an aggregate.
            if (last == "index")
                return "min([index])";
            return last;
        }
        /// <summary>
        /// 获得 Like语句
        /// </summary>
        /// <param name="def"></param>
        /// <param name="vis"></param>
        /// <returns></returns>
        public static string GetLikeParamedSql(string def, string vis, bool isres = true)
        {
            var last = GetSafedKeywrod(def);
            // Null or empty input matches every row whose column is not NULL, because the pattern
            // becomes just '%'.
            if (!string.IsNullOrEmpty(vis))
            {
                // Quotes are doubled first so the value stays inside the SQL string literal.
                // Example: O'Neil becomes O''Neil.
                vis = vis.Replace("'", "''");
                // "[" becomes "[[]" so LIKE reads it as a literal bracket instead of the start of
                // a character set. "%" and "_" are not escaped and still act as wildcards.
                vis = vis.Replace("[", "[[]");
                // The pattern is contains-style, '%value%'. The isres argument is never read.
                return " " + last + " like '%" + vis + "%' ";
            }
            else
                return " " + last + " like '%' ";
        }
        /// <summary>
        /// 获得Like模板化的Sql
        /// </summary>
        /// <param name="task"></param>
        /// <param name="reg"></param>
        /// <param name="istemplate"></param>
        /// <returns></returns>
        public static string GetRightLikeParamedSql(string task, string reg, bool istemplate = true)
        {
            var last = GetSafedKeywrod(task);
            // When istemplate is false, "[" is not escaped, so brackets in the input stay LIKE
            // character sets.
            if (istemplate)
            {
                if (!string.IsNullOrEmpty(reg))
                {
                    reg = reg.Replace("'", "''");
                    reg = reg.Replace("[", "[[]");
                    // The pattern is prefix-style, 'value%', so only values that start with the
                    // input match.
                    return " " + last + " like '" + reg + "%' ";
                }
                else
                    return " " + last + " like '%' ";
            }
            else
            {
                if (!string.IsNullOrEmpty(reg))
                {
                    reg = reg.Replace("'", "''");
                    return " " + last + " like '" + reg + "%' ";
                }
                else { return " " + last + " like '%' "; }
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
        /// <param name="param">可空输入</param>
        /// <param name="cont">数据库名</param>
        /// <param name="control"></param>
        /// <param name="connection2"></param>
        /// <returns></returns>
        public static string GetStringValue(string param, string cont, CommandType control, SqlParameter[] connection2)
        {
            var last = "";
            try
            {
                // Every failure, whether in the connection, the SQL or the conversion, is caught
                // and logged, and callers get "" back instead of an exception.
                last = new SqlHelper().GetScalaString(param, cont, control, connection2);
            }
            catch (Exception ex)
            {
                last = "";
                IXNOTIA.BasicAction.DebugAction.PrintJson(ex);
            }

            // Null and empty both come back as "", so callers never receive null from this method.
            if (last == null || last == "")
                return "";
            return last;
        }
        /// <summary>
        /// 查询单个整数，可以放心传入空字符，系统一概转换为StringValue，然后再尝试转换为Int32
        /// </summary>
        /// <param name="first"></param>
        /// <param name="result"></param>
        /// <param name="c"></param>
        /// <param name="second2"></param>
        /// <returns></returns>
        public static int GetInt32Value(string first, string result, CommandType c, SqlParameter[] second2)
        {
            // An empty string from a missing row or a failed query still goes through ToInt32OrZero, so
            // the returned number does not tell "no value" apart from a real result.
            var first_ = GetStringValue(first, result, c, second2);
            return IXNOTIA.BasicAction.ObjectAction.ToInt32OrZero(first_);
        }
        /// <summary>
        /// 查询一个字符串列表
        /// </summary>
        /// <param name="i"></param>
        /// <param name="cust"></param>
        /// <param name="c"></param>
        /// <param name="item2"></param>
        /// <returns></returns>
        public static List<string> GetStringValueList(string i, string cust, CommandType c, SqlParameter[] item2)
        {
            var last = "";
            try
            {
                last = new SqlHelper().GetScalaString(i, cust, c, item2);
            }
            catch (Exception ex)
            {
                last = "";
                IXNOTIA.BasicAction.DebugAction.PrintJson(ex);
            }

            // This returns null rather than an empty list when there is no value or the query
            // fails, so callers must check for null.
            if (last == null || last == "")
                return null;
            try
            {
                // The scalar is read as serialized text and deserialized into the list. If that
                // fails, null comes back without logging.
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
        /// <param name="def"></param>
        /// <param name="map"></param>
        /// <param name="serv"></param>
        /// <param name="attr2"></param>
        /// <returns></returns>
        public static List<int> GetInt32ValueList(string def, string map, CommandType serv, SqlParameter[] attr2)
        {
            var last = "";
            try
            {
                last = new SqlHelper().GetScalaString(def, map, serv, attr2);
            }
            catch (Exception ex)
            {
                last = "";
                IXNOTIA.BasicAction.DebugAction.PrintJson(ex);
            }

            // This follows the same rules as the string list: nothing found or bad text gives
            // null, not an empty list.
            if (last == null || last == "")
                return null;
            try
            {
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
        /// <param name="param"></param>
        /// <param name="reg"></param>
        /// <param name="serv"></param>
        /// <param name="key2"></param>
        /// <param name="cust3"></param>
        /// <returns></returns>
        public static List<T> GetModelListBySql<T>(string param, string reg, CommandType serv, SqlParameter[] key2, string cust3)
        {
            try
            {
                var result = new SqlHelper().GetSql<T>(param, reg, serv, key2, cust3);
                // result.Count is read before any null check, so a null result turns into an empty
                // list through the catch below.
                Logger.Log("SqlToolHelper",param+"-> result: " + result.Count);
                // The whole result set is serialized into the log on every call, so the cost grows
                // with the number of rows.
                Logger.Log("SqlToolHelper", param + "-> datatable: " + JsonConvert.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {
                // Errors here are swallowed without logging, so an empty list looks the same as a
                // failed query.
                return new List<T>();
            }
        }

        /// <summary>
        /// 用一个存储过程获得模型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance"></param>
        /// <param name="selection"></param>
        /// <param name="serv"></param>
        /// <param name="last2"></param>
        /// <param name="vis3"></param>
        /// <returns></returns>
        public static List<T> GetModelListByProc<T>(string instance, string selection, CommandType serv, SqlParameter[] last2, string vis3)
        {
            try
            {
                var result = new SqlHelper().GetSqlByProcedure<T>(instance, selection, serv, last2, vis3);
                // The log lines use a fixed prefix, not the command text, so the entries cannot be
                // told apart by query.
                Logger.Log("SqlToolHelper", "last -> result: " + result.Count);
                Logger.Log("SqlToolHelper", "last -> datatable: " + JsonConvert.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {
                IXNOTIA.BasicAction.DebugAction.PrintJson(ex);
                return new List<T>();
            }
        }

        /// <summary>
        /// 获得一个模型对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ident"></param>
        /// <param name="result"></param>
        /// <param name="c"></param>
        /// <param name="ord2"></param>
        /// <param name="key3"></param>
        /// <returns></returns>
        public static T GetModelBySql<T>(string ident, string result, CommandType c, SqlParameter[] ord2, string key3)
        {
            try
            {
                var third = new SqlHelper().GetSql<T>(ident, result, c, ord2, key3);
                // Only the first row is returned. Extra rows are dropped, and no rows gives
                // default(T), which is null for reference types.
                if (third == null || third.Count <= 0)
                {
                    Logger.Log("SqlToolHelper", ident + "（ident） -> last: " + null + " Is Null");
                    return default(T);
                }
                var res = third[0];
                var serv = JsonConvert.SerializeObject(res, Formatting.Indented);
                Logger.Log("SqlToolHelper", ident + "（ident） -> last: " + third.Count);
                Logger.Log("SqlToolHelper", ident + "（ident） -> last: " + serv);
                return res;
            }
            catch (Exception ex)
            {
                // Exceptions give default(T) with no log, the same as "no rows".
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
        /// <param name="value"></param>
        /// <param name="b"></param>
        /// <param name="comp"></param>
        /// <param name="init2"></param>
        /// <param name="second3"></param>
        /// <param name="reference4"></param>
        /// <returns></returns>
        public static List<T> GetModelListBySql<T> (string value, string b, CommandType comp, SqlParameter[] init2, string second3, out List<string> reference4)
        {
            try
            {
                var result = new SqlHelper().GetSqlWithKey<T>(value, b, comp, init2, second3, out reference4);

                Logger.Log("SqlToolHelper", b + " -> last: " + result.Count);
                Logger.Log("SqlToolHelper", b + " -> last: " + JsonConvert.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {
                // On failure the out list is set to empty but the result is null, unlike the
                // overload without out, which returns an empty list.
                reference4 = new List<string>();
                return default(List<T>);
            }
        }
        /// <summary>
        /// 获得一个模型列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="setup"></param>
        /// <param name="cont"></param>
        /// <param name="field"></param>
        /// <param name="caller2"></param>
        /// <param name="map3"></param>
        /// <param name="col4"></param>
        /// <returns></returns>
        public static List<T> GetModelListByProc<T>(string setup, string cont, CommandType field, SqlParameter[] caller2, string map3, out List<string> col4)
        {
            try
            {
                var result = new SqlHelper().GetSqlByProcedureWithKey<T>(setup, cont, field, caller2, map3, out col4);

                Logger.Log("SqlToolHelper", "List -> result: " + result.Count);
                Logger.Log("SqlToolHelper", "List -> datatable: " + JsonConvert.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {
                // On failure the column list comes back empty and the model list comes back null.
                col4 = new List<string>();
                return default(List<T>);
            }
        }
        /// <summary>
        /// 获得一个Sql命令的结果集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="first"></param>
        /// <param name="reg"></param>
        /// <param name="pool"></param>
        /// <param name="caller2"></param>
        /// <param name="cfg3"></param>
        /// <param name="first4"></param>
        /// <returns></returns>
        public static T GetModelBySql<T>(string first, string reg, CommandType pool, SqlParameter[] caller2, string cfg3, out List<string> first4)
        {
            try
            {
                var third = new SqlHelper().GetSqlWithKey<T>(first, reg, pool, caller2, cfg3, out first4);
                // The out column list is already filled by the inner call even when there are no
                // rows.
                if (third == null || third.Count <= 0)
                {
                    Logger.Log("SqlToolHelper", reg + "（ident） -> last: " + null + " Is Null");
                    return default(T);
                }
                var res = third[0];
                var serv = JsonConvert.SerializeObject(res, Formatting.Indented);
                Logger.Log("SqlToolHelper", reg + "（ident） -> last: " + third.Count);
                Logger.Log("SqlToolHelper", reg + "（ident） -> last: " + serv);
                return res;
            }
            catch (Exception ex)
            {
                first4 = new List<string>();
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
        /// <param name="first"></param>
        /// <param name="b"></param>
        /// <param name="serv"></param>
        /// <param name="cust2"></param>
        /// <returns></returns>
        public static bool ExeScriptListInTrans(string first, List<string> b, List<string> serv, ref List<string> cust2)
        {
            bool right = true;
            // Null gives a fresh list, so callers can pass null by ref.
            if (cust2 == null)
                cust2 = new List<string>();
            // Every required script missing from b goes into cust2, and then nothing runs.
            cust2.Clear();
            foreach (var item in serv)
                if (!b.Contains(item))
                {
                    right = false;
                    cust2.Add(item);
                }
            if (!right)
                return false;
            SqlHelper helper = new SqlHelper();
            // All scripts in b run in one transaction, in list order, with no parameters. The
            // return value is then the transaction's outcome.
            right = helper.PacketTransaction(first, b.ToArray(), null,CommandType.Text);
            return right;
        }
    }
}
