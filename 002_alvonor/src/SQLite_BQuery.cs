using alvonor.Items;
using static alvonor.BWhith;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using ixnotia.Base;
using ixnotia.Util;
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
        /// Held by the HeaderCookies property and SetHeadCookies; ClearHeaderCookies resets it.
        /// </summary>
        private SHeaderCookies pSHeaderCookies = null;

        /// <summary>
        /// 标头的Cookies数据传入类属性
        /// </summary>
        public SHeaderCookies HeaderCookies { get => pSHeaderCookies; set => pSHeaderCookies = value; }

        /// <summary>
        /// 数据反序列化为标头的Cookies数据
        /// </summary>
        /// <param name="pSHeaderCookies"></param>
        /// <returns></returns>
        public virtual Boolean SetHeadCookies(SHeaderCookies pSHeaderCookies)
        {
            this.pSHeaderCookies = pSHeaderCookies;
            return true;
        }

        /// <summary>
        /// 清空Cookies数据
        /// </summary>
        public void ClearHeaderCookies()
        {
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
            // An empty result is an empty DataTable, never null.
            return SQLiteHelper.GetDataTable(pSqlString, cmdType, paras);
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
            String strSql = $"SELECT COUNT(*) FROM [{GetTableName()}]{GetWhereSql(pWhere, eDataQueryType)}";
            return Convert.ToInt32(SQLiteHelper.ExecuteScalar(strSql, CommandType.Text, paras));
        }

        /// <summary>
        /// 根据查询语句判断数据是否存在
        /// </summary>
        /// <param name="pWhere">查询语句</param>
        /// <param name="paras">传入的数据</param>
        /// <returns>数据是否存在（true为存在，false为不存在）</returns>
        public Boolean Exist(String pWhere, SQLiteParameter[] paras, EDataQueryType pEDataQueryType = EDataQueryType.ValidData)
        {
            return GetCount(pWhere, paras, pEDataQueryType) > 0;
        }

        /// <summary>
        /// 根据名称判断字段数据是否已经存在
        /// </summary>
        /// <param name="strName">名称（该名称必须是表中的名称）</param>
        /// <param name="strValue">名称的值</param>
        /// <returns>判断是否已经存在相同的数据</returns>
        public Boolean ExistByName(String strName, String strValue, EDataQueryType pEDataQueryType = EDataQueryType.ValidData)
        {
            // The value is bound as a parameter named after the field.
            return Exist($"[{strName}]=@{strName}", new SQLiteParameter[] { new SQLiteParameter("@" + strName, strValue) }, pEDataQueryType);
        }

        /// <summary>
        /// 根据主键查询出来判断这条记录是否存在，但是该删除字段为1
        /// </summary>
        /// <param name="id">数据的主键</param>
        /// <param name="primaryKeyName">主键的名称</param>
        /// <returns>数据记录是否存在（true为数据存在，否则为不存在）</returns>
        public Boolean ExistButIsDeleted(String primaryKeyName, String id)
        {
            // A table without the deleted flag holds no logically deleted record.
            return ExistIsDeletedColumn() && ExistByName(primaryKeyName, id, EDataQueryType.DeletedData);
        }

        /// <summary>
        /// Classifies the record's existence state from a key name and id.
        /// </summary>
        public EDataExistType GetExistType(String primaryKeyName, String id)
        {
            if (ExistByName(primaryKeyName, id))
            {
                return EDataExistType.Exist;
            }
            return ExistButIsDeleted(primaryKeyName, id) ? EDataExistType.ExistButIsDeleted : EDataExistType.NotExist;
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
            // An empty result is an empty list, never null.
            return SQLiteDbConvert.DataTableToList<T>(GetList(pSqlString, cmdType, pProcedureParams, paras), GetPrimaryName());
        }


        /// <summary>
        /// 根据查询语句获得对象集合
        /// </summary>
        /// <param name="pFieldName">字段名称（多个以逗号分隔）</param>
        /// <param name="pWhere">查询语句</param>
        /// <returns>数据对象集合</returns>
        public List<T> GetModelList(String pFieldName, String pWhere, String pData, SQLiteParameter[] paras, EDataQueryType eDataQueryType = EDataQueryType.ValidData)
        {
            String strSql = $"SELECT {GetFieldSql(pFieldName)} FROM [{GetTableName()}]{GetWhereSql(pWhere, eDataQueryType)}";
            return GetModelListByProc(strSql, CommandType.Text, paras, null);
        }

        /// <summary>
        /// 根据查询语句返回数据模型集合
        /// </summary>
        /// <param name="strSql">sql语句</param>
        /// <returns>模型数据集合</returns>
        public List<T> GetModelList(String strSql, EDataQueryType eDataQueryType = EDataQueryType.ValidData)
        {
            // The query type filters the statement's result, which then must hold the deleted flag.
            String strWhere = GetWhereSql(null, eDataQueryType);
            return GetModelListByProc(strWhere == "" ? strSql : $"SELECT * FROM ({strSql}){strWhere}", CommandType.Text, null, null);
        }

        /// <summary>
        /// 根据无约束条件查询的语句获取对象集合
        /// </summary>
        /// <param name="pFieldName">字段名称</param>
        /// <param name="pTableName">表名</param>
        /// <returns>对象结果封装的集合</returns>
        public List<T> GetModelListByDirectSql(String pFieldName, String pTableName, SQLiteParameter[] paras)
        {
            // Every row of the table, deleted ones included.
            return GetModelListByProc($"SELECT {GetFieldSql(pFieldName)} FROM [{pTableName}]", CommandType.Text, paras, null);
        }

        /// <summary>
        /// 根据查询读取数据返回封装的集合
        /// </summary>
        /// <param name="reader">数据读取器</param>
        /// <param name="pPropertyName">数据属性名称</param>
        /// <returns>封装的数据集合</returns>
        public List<T> GetModelListByReader(SQLiteDataReader reader, String pPropertyName)
        {
            // The reader is read to its end but not closed here; disposing it remains the caller's job.
            return SQLiteDbConvert.SQLiteDataReaderToList<T>(reader, pPropertyName);
        }

        /// <summary>
        /// 获取已经逻辑删除的数据集合
        /// </summary>
        /// <param name="pPropertyName">数据属性名称</param>
        /// <returns>数据对象集合</returns>
        public List<T> GetDeletedModelList(String pPropertyName)
        {
            String strSql = $"SELECT * FROM [{GetTableName()}]{GetWhereSql(null, EDataQueryType.DeletedData)}";
            return SQLiteDbConvert.DataTableToList<T>(GetList(strSql, CommandType.Text, null), pPropertyName);
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="pFieldName">返回的字段，多个以逗号分隔</param>
        /// <param name="pWhere">查询语句</param>
        /// <returns>获取对象集合列表</returns>
        public List<T> GetRowsModelList(String pFieldName, String pWhere, SQLiteParameter[] paras, EDataQueryType pEDataQueryType = EDataQueryType.ValidData)
        {
            // The rows come in the order of the property marked Attr_OrderAttribute, when there is one.
            var order = typeof(T).GetProperties().FirstOrDefault(o => o.CustomAttributes.Any(p => p.AttributeType == typeof(Attr_OrderAttribute)));
            String strSql = $"SELECT {GetFieldSql(pFieldName)} FROM [{GetTableName()}]{GetWhereSql(pWhere, pEDataQueryType)}"
                + (order == null ? "" : $" ORDER BY [{order.Name}]");
            return GetModelListByProc(strSql, CommandType.Text, paras, null);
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
            DataTable dt = GetList(pSqlString, cmdType, pProcedureParams, paras);
            if (dt.Rows.Count > 0)
            {
                item = SQLiteDbConvert.DataRowToModel<T>(dt.Rows[0], GetPrimaryName());
            }

            // Unlike GetModel, this returns a fresh default-constructed object rather than null
            // when no row is found, so a null check will not detect "not found".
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
            // The first matching row; none gives default(T).
            return GetModel<T>(pFieldName, pWhere, paras, eDataQueryType);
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
            String strSql = $"SELECT {GetFieldSql(pFieldName)} FROM [{GetTableName()}]{GetWhereSql(pWhere, eDataQueryType)} LIMIT 1";
            DataTable dt = GetList(strSql, CommandType.Text, null, paras);
            // M has no class constraint, so when no row is found a value-type M yields its zero
            // value, not null.
            return dt.Rows.Count > 0 ? SQLiteDbConvert.DataRowToModel<M>(dt.Rows[0], GetPrimaryName()) : default(M);
        }

        /// <summary>
        /// 获取对象信息
        /// </summary>
        /// <param name="id">ID号</param>
        /// <param name="primaryKeyName">主键名称</param>
        public T GetModelById(Int32 id, String primaryKeyName)
        {
            // Builds the condition by interpolation, e.g. primaryKeyName "Id" and id 5 give "Id
            // = 5 "; null parameters and fields are passed on. No valid row gives null.
            return GetModel(null, $"{ primaryKeyName } = {id} ", null);
        }

        /// <summary>
        /// 获取已经逻辑删除的数据
        /// </summary>
        /// <param name="pFieldName">字段名</param>
        /// <param name="pWhere">查询语句</param>
        /// <returns>已经逻辑删除的对象信息</returns>
        public T GetLogicDeletedModel(String pFieldName, String pWhere, SQLiteParameter[] paras)
        {
            return GetModel(pFieldName, pWhere, paras, EDataQueryType.DeletedData);
        }

        /// <summary>
        /// 获取表名
        /// </summary>
        /// <returns>表面名称</returns>
        public String GetTableName()
        {
            // The type's name, as SQLite_CreateSql names the table.
            return typeof(T).Name;
        }

        /// <summary>
        /// 判断表中是否含有删除表示字段
        /// </summary>
        /// <returns>范围里面是否含有删除表示字段</returns>
        public Boolean ExistIsDeletedColumn()
        {
            // The model's IsDeleted property stands for the column.
            return typeof(T).ExistIsDeletedColumn();
        }

        /// <summary>
        /// 通过反射获取主键值
        /// </summary>
        /// <param name="instance">数据</param>
        /// <returns></returns>
        public Object GetPrimaryKeyValue(T instance)
        {
            // The property marked Attr_PrimaryKeyAttribute, as SQLite_CreateSql reads it; null without one.
            var primary = typeof(T).GetProperties().FirstOrDefault(o => o.CustomAttributes.Any(p => p.AttributeType == typeof(Attr_PrimaryKeyAttribute)));
            return primary?.GetValue(instance);
        }

        /// <summary>
        /// The name of the property marked Attr_PrimaryKeyAttribute, or null without one.
        /// </summary>
        protected String GetPrimaryName()
        {
            return typeof(T).GetProperties().FirstOrDefault(o => o.CustomAttributes.Any(p => p.AttributeType == typeof(Attr_PrimaryKeyAttribute)))?.Name;
        }

        /// <summary>
        /// The select list: * when no field is named.
        /// </summary>
        private static String GetFieldSql(String pFieldName)
        {
            return String.IsNullOrWhiteSpace(pFieldName) ? "*" : pFieldName;
        }

        /// <summary>
        /// Joins the condition with the deleted flag the query type asks for: valid data is
        /// IsDeleted=0 (only where the model has the flag), deleted data IsDeleted=1, all data
        /// adds nothing. Gives "" or " WHERE ...".
        /// </summary>
        private String GetWhereSql(String pWhere, EDataQueryType eDataQueryType)
        {
            List<String> conds = new List<String>();
            if (!String.IsNullOrWhiteSpace(pWhere))
            {
                conds.Add($"({pWhere})");
            }
            if (eDataQueryType == EDataQueryType.ValidData && ExistIsDeletedColumn())
            {
                conds.Add("[IsDeleted]=0");
            }
            else if (eDataQueryType == EDataQueryType.DeletedData)
            {
                conds.Add("[IsDeleted]=1");
            }
            return conds.Count == 0 ? "" : " WHERE " + String.Join(" AND ", conds);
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
