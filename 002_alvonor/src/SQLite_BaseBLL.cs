using alvonor;
using alvonor.Common;
using alvonor.Items;
using static alvonor.BWhith;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace alvonor
{
    /// <summary>
    /// 自定义BaseBLL基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SQLite_BaseBLL<T> : SQLite_BQuery<T> where T : class
    {
        /// <summary>
        /// The DAL that every call below runs through; the constructor creates it.
        /// </summary>
        private SQLite_BaseDAL<T> _Dal = null;

        #region =====新增=====

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="pModel">数据对象</param>
        /// <param name="pOperator">操作参数</param>
        /// <returns>是否成功</returns>
        public Boolean Add(T pModel, String pOperator)
        {
            return _Dal.Add(pModel, pOperator) > 0;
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
            // The new ID for ReturnId, else the affected-row count.
            return _Dal.Add<M>(pModel, pOperator, pReturnType);
        }

        /// <summary>
        /// 新增数据并返回ID
        /// </summary>
        /// <param name="pModel">数据对象</param>
        /// <param name="pOperator">操作参数</param>
        /// <returns>ID号</returns>
        public Int32 AddReturnId(T pModel, String pOperator)
        {
            return _Dal.Add(pModel, pOperator, EReturnType.ReturnId);
        }

        /// <summary>
        /// 批量新增数据
        /// </summary>
        /// <param name="pListModel">数据对象集合</param>
        /// <param name="pOperator">操作参数</param>
        /// <returns>是否成功</returns>
        public Boolean AddList(List<T> pListModel, String pOperator)
        {
            return _Dal.AddList(pListModel, pOperator);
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
            return _Dal.Update(pModel, pOperator);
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
            return _Dal.Update<M>(pModel, pOperator);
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
            return _Dal.Update(pModel, pOperator, pWhere, paras);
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
            return _Dal.Update<M>(pModel, pOperator, pWhere, paras);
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
            return _Dal.UpdateList(pListModel, pOperator, pFieldName);
        }

        #endregion

        #region =====删除=====

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id">ID号</param>
        /// <returns>是否成功</returns>
        public Boolean Delete(Int32 id)
        {
            // A logical delete: the record stays, flagged IsDeleted.
            return _Dal.Delete(id);
        }

        #endregion

        /// <summary>
        /// Creates the DAL the calls run through.
        /// </summary>
        public SQLite_BaseBLL()
        {
            _Dal = new SQLite_BaseDAL<T>();
        }
    }
}
