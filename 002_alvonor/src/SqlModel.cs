using alvonor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace alvonor
{
	 /// <summary>
    /// SQL执行参数封装类
    /// </summary>
    public class SqlModel
    {
        #region property

        private string _sqlCmd;
        private CommandType _sqlType;
        private SqlParameter[] _sqlParameters;

        /// <summary>
        /// 执行sql语句
        /// </summary>
        public string CommandText
        {
            get { return _sqlCmd; }
            set { _sqlCmd = value; }
        }

        /// <summary>
        /// 执行sql类型（text/proc）
        /// </summary>
        public CommandType CommandType
        {
            get { return _sqlType; }
            set { _sqlType = value; }
        }

        /// <summary>
        /// 参数列表
        /// </summary>
        public SqlParameter[] ParameterArray
        {
            get { return _sqlParameters; }
            set { _sqlParameters = value; }
        }

        #endregion

        #region method

        /// <summary>
        /// 数据封装
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="cmdType"></param>
        /// <param name="vParams"></param>
        public void Setting(string sql, CommandType cmdType, params SqlParameter[] vParams)
        {
            this._sqlCmd = sql;
            this._sqlType = cmdType;
            this._sqlParameters = vParams;
        }
        
        /// <summary>
        /// sql监控打印
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        [System.Diagnostics.Conditional("TRACE")]
        public void Print()
        {
            // Stored procedures are logged by name with their parameters and are not expanded into
            // SQL. Calls to Print compile away unless DEBUG or TRACE is defined.
            if (_sqlType == CommandType.StoredProcedure)
            {            
                DebugSqlProc.Print(_sqlParameters, _sqlCmd);
				
                return;
            }

			// Works on a copy so removing non-input parameters leaves _sqlParameters intact.
			var copyList = (_sqlParameters ?? new SqlParameter[0]).ToList();
            string sqlText = _sqlCmd;
            //拼接上述参数，变为sql语句
            for (int i = copyList.Count() - 1; i >= 0; i--)
            {
                // Walking from the end lets Remove drop the current item without shifting those
                // still to visit.
                SqlParameter item = copyList[i];
                if (item.Direction != ParameterDirection.Input)
                {
                    copyList.Remove(item);
                }
				
                // Every parameter, output ones included, is replaced by its quoted value for
                // display only; e.g. @id with 5 becomes '5', while @id2 is left to its own value.
                sqlText = Regex.Replace(sqlText, Regex.Escape(item.ParameterName) + @"(?!\w)", m => string.Format("'{0}'", item.Value));
            }

			//显示这些SQL
            DebugSqlParams.Print(copyList.ToArray(), string.Format("参数化SQL:{0}\r\nSqlParameter参数列表:", sqlText));
        }

        #endregion
    }
}
