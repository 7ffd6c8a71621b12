/*
 * Writes a parameter list to Common.Log as information lines: one header line, then one line per
 * non-null parameter. The array overload does the formatting. The two collection overloads copy
 * their items into a new SqlParameter array and pass it on with the same header. Calls to the
 * array overload are dropped at compile time unless the calling code defines DEBUG or TRACE.
 */
using alvonor;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace alvonor
{
	public class DebugSqlParams
	{
		/// <summary>
		/// 普通SQL语句 or 语句中的参数
		/// </summary>
		[Conditional("DEBUG")]
		[Conditional("TRACE")]
		public static void Print(SqlParameter[] paras, string header = "SqlParameter参数列表:", ConsoleColor color = ConsoleColor.Yellow)
		{
			//普通sql?
			if (paras != null)
			{
				var str = string.Concat (header, "(该行为Infomation日志,非报错日志，可忽略)");
				lock (str)
				{
					Common.Log.Information(str);
				}

				foreach (SqlParameter p in paras)
				{
					if (p != null)
					{
						//非输出类型的参数
						if ((p.Direction != ParameterDirection.InputOutput && p.Direction != ParameterDirection.Output) ||
							p.Value == DBNull.Value)
						{
							str=string.Concat("[DebugSql]: ","@", p.ParameterName, " [", p.DbType, ":", p.Size, "] [", p.Direction, "] = ", p.Value);
							lock (str)
							{
								Common.Log.Information(str);
							}
						}
						else //输出类型的参数
						{
							// Output and InputOutput parameters whose value is not DBNull show
							// [OUTPUT] in place of the value.
							str = string.Concat("[DebugSql]: ", "@", p.ParameterName, " [", p.DbType, ":", p.Size, "] [", p.Direction, "] = [OUTPUT]");
							lock (str)
							{
								Common.Log.Information(str);
							}
						}
					}
				}
			}
			
		}

		//重载
		public static void Print(SqlParameterCollection value, string header = "SqlParameter参数列表:", ConsoleColor color = ConsoleColor.Yellow)
		{
			//将value转化为SqlParameter
			SqlParameter[] SqlP_array = new SqlParameter[value.Count];
			value.CopyTo(SqlP_array, 0);
			Print(SqlP_array,header,color);
		}
		//重载
		public static void Print(IDataParameterCollection param, string header = "SqlParameter参数列表:", ConsoleColor color = ConsoleColor.Yellow)
		{
			SqlParameter[] values = new SqlParameter[param.Count];
			// CopyTo into a SqlParameter array throws if the collection holds any other parameter
			// type.
			param.CopyTo(values, 0);
			Print(values,header, color);
		}
	}
}
