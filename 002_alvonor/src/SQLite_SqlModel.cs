/*
 * Carries one ready command made of its text, CommandType and parameter array. Setting fills all
 * three at once, as SQLite_CreateSql does.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using ixnotia.Base;
using System.Data.Common;
using System.Diagnostics;
namespace alvonor
{
    public class SQLite_SqlModel
    {
        private string commandText;
        private CommandType commandType;
        private SQLiteParameter[] parameterArray;
        public string CommandText
        {
            get
            {
                return this.commandText;
            }
            set
            {
                this.commandText = value;
            }
        }
        public CommandType CommandType
        {
            get
            {
                return commandType;
            }
            set
            {
                commandType = value;
            }
        }
        public SQLiteParameter[] ParameterArray
        {
            get
            {
                return parameterArray;
            }
            set
            {
                parameterArray = value;
            }
        }

        /// <summary>
        /// Calling Setting with no parameters gives an empty array rather than null.
        /// </summary>
        public void Setting(string sql, CommandType cmdType, params SQLiteParameter[] vParams)
        {
            CommandText = sql;
            CommandType = cmdType;
            ParameterArray = vParams;
        }
        /// <summary>
        /// Calls to Print are dropped unless DEBUG or TRACE is defined where the call is compiled.
        /// It writes the text and each name:value pair joined by "--", and prints nothing when
        /// ParameterArray is null.
        /// </summary>
        [Conditional("DEBUG")]
        [Conditional("TRACE")]
        public void Print()
        {
            SQLiteParameter[] paras = this.ParameterArray;
            if (paras == null) { return; }
            string ss = string.Join("--", paras.Select(o => o.ParameterName + ":" + o.Value).ToList());
            System.Console.WriteLine("SqlModel: " + this.CommandText + "//" + ss);
        }
        public SQLite_SqlModel()
        {

        }
    }
}
