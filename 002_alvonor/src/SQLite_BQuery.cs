using alvonor.Items;
using static alvonor.BWhith;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace alvonor
{
    /// <summary>
    /// 数据查询实现处理类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SQLite_BQuery<T>
    {
        /// <summary>
        /// Only ClearHeaderCookies writes this field; the HeaderCookies property neither reads nor
        /// stores it.
        /// </summary>
        private SHeaderCookies pSHeaderCookies = null;

        /// <summary>
        /// 标头的Cookies数据传入类属性
        /// </summary>
        public SHeaderCookies HeaderCookies { get => null; set { } }

        /// <summary>
        /// 数据反序列化为标头的Cookies数据
        /// </summary>
        /// <param name="pSHeaderCookies"></param>
        /// <returns></returns>
        public virtual Boolean SetHeadCookies(SHeaderCookies pSHeaderCookies)
        {

            // The argument is not stored in the field, so after this returns the held cookies are
            // unchanged and still null unless set elsewhere.
            return true;
        }

        /// <summary>
        /// 清空Cookies数据
        /// </summary>
        public void ClearHeaderCookies()
        {
            // Resetting to null is the only write to the cookie field in this class.
            pSHeaderCookies = null;
        }

        #region =====常用功能公共方法=====

        #region DataTable相关

        /// <summary>
        /// 根据sql获得数据表，存储过程名称（预留其他的返回类型）
        /// </summary>
        /// <param name="pSqlString">sql 语句</param>
        /// <returns>查询内容</returns>
		public DataTable GetList(String pSqlString, CommandType cmdType, String pProcedureParams, params SQLiteParameter[] paras)
        {
            // Returns null rather than an empty DataTable, so callers must null-check before
            // reading Rows.
            return null;
        }

        #endregion

        /// <summary>
        /// 根据查询语句返回数据的总数
        /// </summary>
        /// <param name="pWhere">查询语句</param>
        /// <param name="paras">传入的数据</param>
        /// <returns>数据的总数</returns>
        public Int32 GetCount(String pWhere, SQLiteParameter[] paras, EDataQueryType eDataQueryType = EDataQueryType.ValidData)
        {
            // A count of 0 is returned for every condition and query type.
            return 0;
        }

        /// <summary>
        /// 根据查询语句判断数据是否存在
        /// </summary>
        /// <param name="pWhere">查询语句</param>
        /// <param name="paras">传入的数据</param>
        /// <returns>数据是否存在（true为存在，false为不存在）</returns>
        public Boolean Exist(String pWhere, SQLiteParameter[] paras, EDataQueryType pEDataQueryType = EDataQueryType.ValidData)
        {
            // Always true, so a check like "insert if not exists" would never insert.
            return true;
        }

        /// <summary>
        /// 根据名称判断字段数据是否已经存在
        /// </summary>
        /// <param name="strName">名称（该名称必须是表中的名称）</param>
        /// <param name="strValue">名称的值</param>
        /// <returns>判断是否已经存在相同的数据</returns>
        public Boolean ExistByName(String strName, String strValue, EDataQueryType pEDataQueryType = EDataQueryType.ValidData)
        {
            // Reports a duplicate for every name and value, including empty strings.
            return true;
        }

        /// <summary>
        /// 根据主键查询出来判断这条记录是否存在，但是该删除字段为1
        /// </summary>
        /// <param name="id">数据的主键</param>
        /// <param name="primaryKeyName">主键的名称</param>
        /// <returns>数据记录是否存在（true为数据存在，否则为不存在）</returns>
        public Boolean ExistButIsDeleted(String primaryKeyName, String id)
        {
            // Returns true for any key name and id, whether or not the record exists or is flagged
            // deleted.
            return true;
        }

        /// <summary>
        /// Classifies the record's existence state from a key name and id.
        /// </summary>
        public EDataExistType GetExistType(String primaryKeyName, String id)
        {
            // Always NotExist, which contradicts ExistButIsDeleted returning true for the same
            // inputs.
            return EDataExistType.NotExist;
        }

        #endregion

        #region =====数据模型集合相关=====

        /// <summary>
        /// 根据语句返回对象集合
        /// </summary>
        /// <param name="pSqlString">sql语句</param>
        /// <param name="pProcedureParams">二进制的存储过程名称</param>
        /// <returns></returns>
        public List<T> GetModelListByProc(String pSqlString, CommandType cmdType, SQLiteParameter[] paras, String pProcedureParams)
        {
            // Returns null, not an empty list, so a foreach over the result throws
            // NullReferenceException.
            return null;
        }


        /// <summary>
        /// 根据查询语句获得对象集合
        /// </summary>
        /// <param name="pFieldName">字段名称（多个以逗号分隔）</param>
        /// <param name="pWhere">查询语句</param>
        /// <returns>数据对象集合</returns>
        public List<T> GetModelList(String pFieldName, String pWhere, String pData, SQLiteParameter[] paras, EDataQueryType eDataQueryType = EDataQueryType.ValidData)
        {
            // Returns null for every field list, condition and query type.
            return null;
        }

        /// <summary>
        /// 根据查询语句返回数据模型集合
        /// </summary>
        /// <param name="strSql">sql语句</param>
        /// <returns>模型数据集合</returns>
        public List<T> GetModelList(String strSql, EDataQueryType eDataQueryType = EDataQueryType.ValidData)
        {
            // The SQL text is not executed; the result is always null.
            return null;
        }

        /// <summary>
        /// 根据无约束条件查询的语句获取对象集合
        /// </summary>
        /// <param name="pFieldName">字段名称</param>
        /// <param name="pTableName">表名</param>
        /// <returns>对象结果封装的集合</returns>
        public List<T> GetModelListByDirectSql(String pFieldName, String pTableName, SQLiteParameter[] def)
        {
            // pFieldName, pTableName and def are all ignored.
            return null;
        }

        /// <summary>
        /// 根据查询读取数据返回封装的集合
        /// </summary>
        /// <param name="reader">数据读取器</param>
        /// <param name="pPropertyName">数据属性名称</param>
        /// <returns>封装的数据集合</returns>
        public List<T> GetModelListByReader(SQLiteDataReader reader, String pPropertyName)
        {
            // The reader is neither read nor closed here; disposing it remains the caller's job.
            return null;
        }

        /// <summary>
        /// 获取已经逻辑删除的数据集合
        /// </summary>
        /// <param name="pPropertyName">数据属性名称</param>
        /// <returns>数据对象集合</returns>
        public List<T> GetDeletedModelList(String pPropertyName)
        {
            // Returns null instead of the logically deleted records.
            return null;
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="pFieldName">返回的字段，多个以逗号分隔</param>
        /// <param name="pWhere">查询语句</param>
        /// <returns>获取对象集合列表</returns>
        public List<T> GetRowsModelList(String pFieldName, String pWhere, SQLiteParameter[] paras, EDataQueryType pEDataQueryType = EDataQueryType.ValidData)
        {
            // No paging is applied; the result is always null.
            return null;
        }

        #endregion

        #region =====数据模型相关=====
        /// <summary>
        /// 根据语句返回数据模型
        /// </summary>
        /// <param name="pSqlString">sql语句</param>
        /// <returns>数据对象</returns>
        public T GetModelByProc(String pSqlString, CommandType cmdType, SQLiteParameter[] paras, String pProcedureParams)
        {
            // Needs T to have a public parameterless constructor, otherwise Activator throws
            // MissingMethodException at run time.
            T item = (T)Activator.CreateInstance(typeof(T));

            // Unlike GetModel, this returns a fresh default-constructed object rather than null,
            // so a null check will not detect "not found".
            return item;
        }

        /// <summary>
        /// 根据查询语句获取对象
        /// </summary>
        /// <param name="pFieldName">字段名称（多个以逗号分隔）</param>
        /// <param name="pWhere">查询语句</param>
        /// <returns>数据对象</returns>
        public T GetModel(String pFieldName, String pWhere, SQLiteParameter[] paras, EDataQueryType eDataQueryType = EDataQueryType.ValidData)
        {
            // default(T) is null because T is a class here.
            return default(T);
        }

        /// <summary>
        /// 获取自定义的返回结果的对象信息
        /// </summary>
        /// <typeparam name="M"></typeparam>
        /// <param name="pFieldName">字段名称（多个以逗号分隔）</param>
        /// <param name="pWhere">查询语句</param>
        /// <param name="paras">传入参数</param>
        /// <returns>返回结果对象</returns>
        public M GetModel<M>(String pFieldName, String pWhere, SQLiteParameter[] paras, EDataQueryType eDataQueryType = EDataQueryType.ValidData)
        {
            // M has no class constraint, so a value-type M yields its zero value, not null.
            return default(M);
        }

        /// <summary>
        /// 获取对象信息
        /// </summary>
        /// <param name="valueoffset">ID号</param>
        /// <param name="counter">主键名称</param>
        public T GetModelById(Int32 valueoffset, String counter)
        {
            // Builds the condition by interpolation, e.g. counter "Id" and valueoffset 5 give "Id
            // = 5 "; null parameters and fields are passed on. The result is null because GetModel
            // always returns default(T).
            return GetModel(null, $"{ counter } = {valueoffset} ", null);
        }

        /// <summary>
        /// 获取已经逻辑删除的数据
        /// </summary>
        /// <param name="pFieldName">字段名</param>
        /// <param name="pWhere">查询语句</param>
        /// <returns>已经逻辑删除的对象信息</returns>
        public T GetLogicDeletedModel(String pFieldName, String pWhere, SQLiteParameter[] paras)
        {
            // Always null for a reference T.
            return default(T);
        }

        /// <summary>
        /// 获取表名
        /// </summary>
        /// <returns>表面名称</returns>
        public String GetTableName()
        {
            // Returns null, so any SQL built from this table name would lack a table.
            return null;
        }

        /// <summary>
        /// 判断表中是否含有删除表示字段
        /// </summary>
        /// <returns>范围里面是否含有删除表示字段</returns>
        public Boolean ExistIsDeletedColumn()
        {
            // Always claims the deleted-flag column exists, without inspecting the table.
            return true;
        }

        /// <summary>
        /// 通过反射获取主键值
        /// </summary>
        /// <param name="instance">数据</param>
        /// <returns></returns>
        public Object GetPrimaryKeyValue(T instance)
        {
            // No reflection is performed; the key value is always null.
            return null;
        }

        #endregion

        /// <summary>
        /// Leaves the cookie field null.
        /// </summary>
        public SQLite_BQuery()
        {
        }
    }
}
