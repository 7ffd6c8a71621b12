using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using ixnotia.Base;
using alvonor.Items;
using ixnotia.Common;

namespace alvonor
{
    public class BaseDAL<T> : BQuery<T> where T : class
    {
        private static object InsertGlobal;

        /// <summary>
        /// 新增
        /// </summary>
        public int Add(T pModel, string pOperator, EReturnType pReturnType = EReturnType.ReturnNormal)
        {
            return Add<T>(pModel, pOperator, pReturnType);
        }
        /// <summary>
        /// ReturnId gives the new row's identity, ReturnNormal the number of rows inserted.
        /// </summary>
        public int Add<M>(M pModel, string pOperator, EReturnType pReturnType = EReturnType.ReturnNormal)
        {
            SqlModel sm = GetInsertSqlModel(pModel, pReturnType);
            sm.Print();
            if (pReturnType != EReturnType.ReturnId)
                return new SqlHelper().ExecuteNonQuery(sm);
            return Convert.ToInt32(new SqlHelper().ExecuteScalar(sm));
        }

        /// <summary>
        /// 批量新增
        /// </summary>
        public bool AddList(List<T> pListModel, string pOperator)
        {
            // All rows go in one transaction: one failure adds none and throws.
            return new SqlHelper().ExecuteTrans(pListModel.Select(o => ToCommandInfo(GetInsertSqlModel(o))).ToList());
        }
        /// <summary>
        /// 更改
        /// </summary>
        public bool Update(T pModel, string pOperator)
        {
            return Update<T>(pModel, pOperator);
        }
        /// <summary>
        /// 更改
        /// </summary>
        public bool Update<M>(M pModel, string pOperator)
        {
            // The row is matched on the primary key; true when one was changed.
            return Update<M>(pModel, pOperator, null);
        }
        /// <summary>
        /// 方法重载，比对列
        /// </summary>
        public bool Update(T pModel, string pOperator, string pWhere, params SqlParameter[] paras)
        {
            return Update<T>(pModel, pOperator, pWhere, paras);
        }
        /// <summary>
        /// 方法重载，比对列
        /// </summary>
        public bool Update<M>(M pModel, string pOperator, string pWhere, params SqlParameter[] paras)
        {
            SqlModel sm = GetUpdateSqlModel(pModel, pWhere, paras);
            sm.Print();
            return new SqlHelper().ExecuteNonQuery(sm) > 0;
        }

        /// <summary>
        /// 批量更改
        /// </summary>
        public bool UpdateList(List<T> pListModel, string pOperator)
        {
            // All rows in one transaction, each matched on the primary key.
            return new SqlHelper().ExecuteTrans(pListModel.Select(o => ToCommandInfo(GetUpdateSqlModel(o, null, null))).ToList());
        }
        /// <summary>
        /// 删除：1-逻辑删除；2-物理删除,默认是逻辑删除。
        /// </summary>
        public bool Delete(int id, EDeleteType pDeleteType = EDeleteType.LogicalDelete)
        {
            // Logical deletion sets IsDeleted to 1; physical deletion removes the row.
            return new SqlHelper().ExecuteNonQuery(GetDeleteSqlModel(id, pDeleteType)) > 0;
        }
        /// <summary>
        /// 根据条件删除：1-逻辑删除；2-物理删除,默认是逻辑删除。
        /// </summary>
        public bool Delete(string pWhere, SqlParameter[] paras, EDeleteType pDeleteType = EDeleteType.LogicalDelete)
        {
            // true when any row matched the condition.
            SqlModel sm = new SqlModel();
            sm.Setting(pDeleteType == EDeleteType.PhysicalDelete
                ? $"DELETE FROM [{GetTableName()}] WHERE {pWhere}"
                : $"UPDATE [{GetTableName()}] SET [IsDeleted]=1 WHERE {pWhere}", CommandType.Text, paras);
            return new SqlHelper().ExecuteNonQuery(sm) > 0;
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        public bool DeleteList(List<int> pIdList, EDeleteType pDeleteType)
        {
            // All ids go in one transaction.
            return new SqlHelper().ExecuteTrans(pIdList.Select(o => ToCommandInfo(GetDeleteSqlModel(o, pDeleteType))).ToList());
        }

        ///<summary> 
        ///更改启用状态
        ///</summary>
        public bool SetRecordActive(T pModel, int pActive)
        {
            // pActive is stored in the IsActive column as given; true when the row was found by
            // its primary key.
            string priName = GetPrimaryProperty(typeof(T)).Name;
            SqlModel sm = new SqlModel();
            sm.Setting($"UPDATE [{GetTableName()}] SET [IsActive]=@IsActive WHERE [{priName}]=@{priName}", CommandType.Text,
                new SqlParameter("@IsActive", pActive), new SqlParameter("@" + priName, GetPrimaryKeyValue(pModel) ?? DBNull.Value));
            return new SqlHelper().ExecuteNonQuery(sm) > 0;
        }

        /// <summary>
        /// INSERT of every mapped column but the key, which the table generates; the values are
        /// parameters named "@" plus the column, NULL for null. ReturnId appends the read of the
        /// new identity.
        /// </summary>
        protected static SqlModel GetInsertSqlModel<M>(M pModel, EReturnType pReturnType = EReturnType.ReturnNormal)
        {
            SqlParameter[] paras = GetFieldParameters(pModel);
            string cols = string.Join(",", paras.Select(o => "[" + o.ParameterName.Substring(1) + "]"));
            string vals = string.Join(",", paras.Select(o => o.ParameterName));
            SqlModel sm = new SqlModel();
            sm.Setting($"INSERT INTO [{typeof(M).Name}] ({cols}) VALUES({vals})"
                + (pReturnType == EReturnType.ReturnId ? ";SELECT CAST(SCOPE_IDENTITY() AS int)" : ""), CommandType.Text, paras);
            return sm;
        }

        /// <summary>
        /// UPDATE of every mapped column but the key, on the condition pWhere with its paras, or
        /// on the primary key when pWhere is empty.
        /// </summary>
        protected static SqlModel GetUpdateSqlModel<M>(M pModel, string pWhere, SqlParameter[] paras)
        {
            SqlParameter[] sets = GetFieldParameters(pModel);
            if (string.IsNullOrEmpty(pWhere))
            {
                PropertyInfo primary = GetPrimaryProperty(typeof(M));
                pWhere = $"[{primary.Name}]=@{primary.Name}";
                paras = new[] { new SqlParameter("@" + primary.Name, primary.GetValue(pModel) ?? DBNull.Value) };
            }
            SqlModel sm = new SqlModel();
            sm.Setting($"UPDATE [{typeof(M).Name}] SET {string.Join(",", sets.Select(o => "[" + o.ParameterName.Substring(1) + "]=" + o.ParameterName))} WHERE {pWhere}",
                CommandType.Text, sets.Concat(paras ?? new SqlParameter[0]).ToArray());
            return sm;
        }

        protected static SqlModel GetDeleteSqlModel(int id, EDeleteType pDeleteType)
        {
            string priName = GetPrimaryProperty(typeof(T)).Name;
            SqlModel sm = new SqlModel();
            sm.Setting(pDeleteType == EDeleteType.PhysicalDelete
                ? $"DELETE FROM [{typeof(T).Name}] WHERE [{priName}]=@{priName}"
                : $"UPDATE [{typeof(T).Name}] SET [IsDeleted]=1 WHERE [{priName}]=@{priName}", CommandType.Text, new SqlParameter("@" + priName, id));
            return sm;
        }

        /// <summary>
        /// One parameter a property, leaving out the key and those marked Cfg_NotMapAttribute.
        /// </summary>
        private static SqlParameter[] GetFieldParameters<M>(M pModel)
        {
            return typeof(M).GetProperties()
                .Where(p => !p.CustomAttributes.Any(o => o.AttributeType == typeof(Cfg_NotMapAttribute) || o.AttributeType == typeof(Attr_PrimaryKeyAttribute)))
                .Select(p => new SqlParameter("@" + p.Name, p.GetValue(pModel) ?? DBNull.Value))
                .ToArray();
        }

        private static CommandInfo ToCommandInfo(SqlModel sm)
        {
            return new CommandInfo(sm.CommandText, sm.CommandType == CommandType.StoredProcedure, sm.ParameterArray);
        }
        #region 友元函数
        /// <summary>
        /// Runs once for each closed type BaseDAL&lt;T&gt;, so a different T triggers these rule
        /// calls again, with PatchRules before ResetRules and GetRules.
        /// </summary>
        static BaseDAL()
        {
            Common.Broadcaster.PatchRules();
            Common.Broadcaster.ResetRules();
            Common.Broadcaster.GetRules();
            SystemRules.DisableAttribute();
        }
        internal static bool SetupGlobal() { return true; }
        internal static object InstantiateGlobal() { return null; }
        #endregion
    }
}
