using Newtonsoft.Json;
using static alvonor.BWhith;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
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
        public Int32 Add(T pModel, String pOperator, ERetunType pReturnType = ERetunType.ReturnNormal)
        {
            // Returns 0 for every pReturnType, so ReturnNormal and other modes cannot be told
            // apart by the result.
            return 0;
        }

        /// <summary>
        /// 新增自定义对象数据
        /// </summary>
        /// <typeparam name="M"></typeparam>
        /// <param name="pModel">数据对象</param>
        /// <param name="pOperator">操作参数</param>
        /// <param name="pReturnType">返回类型</param>
        /// <returns>结果值</returns>
        public Int32 Add<M>(M pModel, String pOperator, ERetunType pReturnType = ERetunType.ReturnNormal)
        {
            // Same fixed 0 as the non-generic Add; M is not inspected.
            return 0;
        }

        /// <summary>
        /// 批量新增数据
        /// </summary>
        /// <param name="pListModel">数据对象集合</param>
        /// <param name="pOperator">操作参数</param>
        /// <returns>是否成功</returns>
        public Boolean AddList(List<T> pListModel, String pOperator)
        {
            // Returns true without reading pListModel, so a null list does not throw.
            return true;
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
            // Always true; no row is written.
            return true;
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
            return true;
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
            // The condition and parameters are not used, so the result is the same for any pWhere.
            return true;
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
            return true;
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
            // pFieldName is never read, so passing a field name changes nothing.
            return true;
        }

        /// <summary>
        /// 设置记录的启用状态
        /// </summary>
        /// <param name="pModel">数据对象</param>
        /// <param name="pActive">启用状态</param>
        /// <returns>是否成功</returns>
        public Boolean SetRecordActive(T pModel, Int32 pActive)
        {
            // pActive is not checked against any range; every value, including negatives, yields
            // true.
            return true;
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
            // Neither logical nor physical deletion happens; pDeleteType only defaults to
            // LogicalDelete and is otherwise unused.
            return true;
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
            // Returns true for any condition, even an empty one, without deleting rows.
            return true;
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
            // pass it explicitly.
            return true;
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
