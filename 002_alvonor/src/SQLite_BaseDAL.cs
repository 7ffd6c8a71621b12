using Newtonsoft.Json;
using static alvonor.BWhith;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace alvonor
{
    /// <summary>
    /// 自定义BaseDAL基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SQLite_BaseDAL<T> : SQLite_BQuery<T> where T : class
    {
        #region =====新增=====

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="pModel">数据对象</param>
        /// <param name="pOperator">操作参数</param>
        /// <param name="pReturnType">返回类型</param>
        /// <returns>结果值</returns>
        public Int32 Add(T pModel, String pOperator, EReturnType pReturnType = EReturnType.ReturnNormal)
        {
            return Add<T>(pModel, pOperator, pReturnType);
        }

        /// <summary>
        /// 新增自定义对象数据
        /// </summary>
        /// <typeparam name="M"></typeparam>
        /// <param name="pModel">数据对象</param>
        /// <param name="pOperator">操作参数</param>
        /// <param name="pReturnType">返回类型</param>
        /// <returns>结果值</returns>
        public Int32 Add<M>(M pModel, String pOperator, EReturnType pReturnType = EReturnType.ReturnNormal)
        {
            SQLite_SqlModel ssm = SQLite_CreateSql.GetInsertSqlModel(pModel, pOperator, pReturnType);
            ssm.Print();
            if (pReturnType != EReturnType.ReturnId)
            {
                // ReturnNormal gives the number of rows inserted.
                return SQLiteHelper.ExecuteNonQuery(ssm.CommandText, ssm.CommandType, ssm.ParameterArray);
            }
            // The new row's id is read on the same connection, right after the insert.
            return SQLiteHelper.ExecuteTrans(cmd =>
            {
                cmd.CommandText = ssm.CommandText;
                foreach (var p in ssm.ParameterArray) { cmd.Parameters.Add(p); }
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                cmd.CommandText = "SELECT last_insert_rowid()";
                return Convert.ToInt32(cmd.ExecuteScalar());
            });
        }

        /// <summary>
        /// 批量新增数据
        /// </summary>
        /// <param name="pListModel">数据对象集合</param>
        /// <param name="pOperator">操作参数</param>
        /// <returns>是否成功</returns>
        public Boolean AddList(List<T> pListModel, String pOperator)
        {
            // All rows go in one transaction: one failure adds none and throws.
            return SQLiteHelper.ExecuteTrans(pListModel.Select(o => ToCommandInfo(SQLite_CreateSql.GetInsertSqlModel(o, pOperator))).ToList());
        }

        #endregion

        #region =====修改=====

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="pModel">数据对象</param>
        /// <param name="pOperator">操作参数</param>
        /// <returns>是否成功</returns>
        public Boolean Update(T pModel, String pOperator)
        {
            return Update<T>(pModel, pOperator);
        }

        /// <summary>
        /// 修改自定义对象数据
        /// </summary>
        /// <typeparam name="M"></typeparam>
        /// <param name="pModel">数据对象</param>
        /// <param name="pOperator">操作参数</param>
        /// <returns>是否成功</returns>
        public Boolean Update<M>(M pModel, String pOperator)
        {
            // The row is matched on the primary key; true when one was changed.
            SQLite_SqlModel ssm = SQLite_CreateSql.GetUpdateSqlModel(pModel, pOperator, null);
            ssm.Print();
            return SQLiteHelper.ExecuteNonQuery(ssm.CommandText, ssm.CommandType, ssm.ParameterArray) > 0;
        }

        /// <summary>
        /// 根据条件修改数据
        /// </summary>
        /// <param name="pModel">数据对象</param>
        /// <param name="pOperator">操作参数</param>
        /// <param name="pWhere">条件语句</param>
        /// <param name="paras">传入参数</param>
        /// <returns>是否成功</returns>
        public Boolean Update(T pModel, String pOperator, String pWhere, params SQLiteParameter[] paras)
        {
            return Update<T>(pModel, pOperator, pWhere, paras);
        }

        /// <summary>
        /// 根据条件修改自定义对象数据
        /// </summary>
        /// <typeparam name="M"></typeparam>
        /// <param name="pModel">数据对象</param>
        /// <param name="pOperator">操作参数</param>
        /// <param name="pWhere">条件语句</param>
        /// <param name="paras">传入参数</param>
        /// <returns>是否成功</returns>
        public Boolean Update<M>(M pModel, String pOperator, String pWhere, params SQLiteParameter[] paras)
        {
            SQLite_SqlModel ssm = GetUpdateWhereSqlModel(pModel, pOperator, pWhere, paras);
            ssm.Print();
            return SQLiteHelper.ExecuteNonQuery(ssm.CommandText, ssm.CommandType, ssm.ParameterArray) > 0;
        }

        /// <summary>
        /// 批量修改数据
        /// </summary>
        /// <param name="pListModel">数据对象集合</param>
        /// <param name="pOperator">操作参数</param>
        /// <param name="pFieldName">字段名称</param>
        /// <returns>是否成功</returns>
        public Boolean UpdateList(List<T> pListModel, String pOperator, String pFieldName = "")
        {
            // All rows in one transaction, each matched on the primary key, or on pFieldName's
            // column when a (non-key) field is named; its value is the model's own.
            return SQLiteHelper.ExecuteTrans(pListModel.Select(o => ToCommandInfo(String.IsNullOrEmpty(pFieldName)
                ? SQLite_CreateSql.GetUpdateSqlModel(o, pOperator, null)
                : GetUpdateWhereSqlModel(o, pOperator, $"[{pFieldName}]=@{pFieldName}", new SQLiteParameter[0]))).ToList());
        }

        /// <summary>
        /// 设置记录的启用状态
        /// </summary>
        /// <param name="pModel">数据对象</param>
        /// <param name="pActive">启用状态</param>
        /// <returns>是否成功</returns>
        public Boolean SetRecordActive(T pModel, Int32 pActive)
        {
            // pActive is stored in the IsActive column as given, not checked against any range;
            // true when the row was found by its primary key.
            String priName = GetPrimaryName();
            String strSql = $"UPDATE [{GetTableName()}] SET [IsActive]=@IsActive WHERE [{priName}]=@{priName}";
            return SQLiteHelper.ExecuteNonQuery(strSql, CommandType.Text,
                new SQLiteParameter("@IsActive", pActive), new SQLiteParameter("@" + priName, GetPrimaryKeyValue(pModel))) > 0;
        }

        #endregion

        #region =====删除=====

        /// <summary>
        /// 根据ID删除数据
        /// </summary>
        /// <param name="id">ID号</param>
        /// <param name="pDeleteType">删除类型</param>
        /// <returns>是否成功</returns>
        public Boolean Delete(Int32 id, EDeleteType pDeleteType = EDeleteType.LogicalDelete)
        {
            // Logical deletion sets IsDeleted to 1; physical deletion removes the row.
            SQLite_CommandInfo cmd = GetDeleteCommand(id, pDeleteType);
            return SQLiteHelper.ExecuteNonQuery(cmd.CommandText, CommandType.Text, cmd.Paras) > 0;
        }

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <param name="pWhere">条件语句</param>
        /// <param name="paras">传入参数</param>
        /// <param name="pDeleteType">删除类型</param>
        /// <returns>是否成功</returns>
        public Boolean Delete(String pWhere, SQLiteParameter[] paras, EDeleteType pDeleteType = EDeleteType.LogicalDelete)
        {
            // true when any row matched the condition.
            String strSql = pDeleteType == EDeleteType.PhysicalDelete
                ? $"DELETE FROM [{GetTableName()}] WHERE {pWhere}"
                : $"UPDATE [{GetTableName()}] SET [IsDeleted]=1 WHERE {pWhere}";
            return SQLiteHelper.ExecuteNonQuery(strSql, CommandType.Text, paras) > 0;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <param name="pIdList">ID号集合</param>
        /// <param name="pDeleteType">删除类型</param>
        /// <returns>是否成功</returns>
        public Boolean DeleteList(List<Int32> pIdList, EDeleteType pDeleteType)
        {
            // pDeleteType has no default here, unlike the single-record overloads, so callers must
            // pass it explicitly. All ids go in one transaction.
            return SQLiteHelper.ExecuteTrans(pIdList.Select(o => GetDeleteCommand(o, pDeleteType)).ToList());
        }

        /// <summary>
        /// The delete of one id: SQLite_CreateSql's logical or physical statement.
        /// </summary>
        private SQLite_CommandInfo GetDeleteCommand(Int32 id, EDeleteType pDeleteType)
        {
            if (pDeleteType == EDeleteType.PhysicalDelete)
            {
                return new SQLite_CommandInfo(SQLite_CreateSql.GetDeleteSql<T>(id.ToString()), false);
            }
            return ToCommandInfo(SQLite_CreateSql.GetLogicDeleteSqlModel<T>(id));
        }

        private static SQLite_CommandInfo ToCommandInfo(SQLite_SqlModel ssm)
        {
            return new SQLite_CommandInfo(ssm.CommandText, ssm.CommandType == CommandType.StoredProcedure, ssm.ParameterArray);
        }

        /// <summary>
        /// SQLite_CreateSql's update of every mapped column, with pWhere and its parameters in
        /// place of the primary-key match.
        /// </summary>
        private static SQLite_SqlModel GetUpdateWhereSqlModel<M>(M pModel, String pOperator, String pWhere, SQLiteParameter[] paras)
        {
            SQLite_SqlModel ssm = SQLite_CreateSql.GetUpdateSqlModel(pModel, pOperator, null);
            // The key's parameter comes last and its match after the last " WHERE [".
            ssm.Setting(ssm.CommandText.Substring(0, ssm.CommandText.LastIndexOf(" WHERE [")) + " WHERE " + pWhere,
                ssm.CommandType, ssm.ParameterArray.Take(ssm.ParameterArray.Length - 1).Concat(paras ?? new SQLiteParameter[0]).ToArray());
            return ssm;
        }

        #endregion

        /// <summary>
        /// No state is initialised beyond what the base constructor sets up.
        /// </summary>
        public SQLite_BaseDAL()
        {
        }
    }
}
