/*
 * Logs a stored procedure call for debugging. The SqlParameter overload writes a header naming the
 * procedure to Common.Log. It then gathers one line per non-null parameter into a single
 * timestamped block and writes that block through Log.Instance.Debug. The MySqlParameter overload
 * writes only the header. A null array writes nothing, and calls are dropped unless the caller
 * defines DEBUG or TRACE.
 */
using ixnotia.BRIVONOR;
using alvonor;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace alvonor
{
	/// <summary>
	/// 存储过程监控
	/// </summary>
	public class DebugSqlProc
	{
		/// <summary>
		/// SqlProc日志
		/// </summary>
		[Conditional("DEBUG")]
		[Conditional("TRACE")]
		public static void Print(SqlParameter[] paras, string procName, ConsoleColor color = ConsoleColor.Yellow)
		{
			if (paras != null)
			{
				string str;
				lock (str = string.Format("存储过程:{0}\r\nParams: ", procName))
				{
					{
						Common.Log.Information(str);
					}

					// The header goes to Common.Log at once. The parameter lines are collected
					// into procName and written once through Log.Instance.Debug.
					procName = string.Format("注册日志:{0}\r\nParams: ", procName);
					foreach (SqlParameter sqlParameter in paras)
					{
						if (sqlParameter != null)
						{
							// Output parameters already holding a non-DBNull value print OUTPUT,
							// and all others print their Value; e.g. an Int input @id of 5 adds
							// 类型:Int;参数:@id;方向:Input;值:5.
							if ((sqlParameter.Direction == ParameterDirection.Output || sqlParameter.Direction == ParameterDirection.InputOutput) && sqlParameter.Value != DBNull.Value)
							{
								string template = "类型:{0};参数:{1};方向:{2};值:{3}\r\n";
								procName += string.Format(template, sqlParameter.SqlDbType, sqlParameter.ParameterName, sqlParameter.Direction, "OUTPUT");
							}
							else
							{
								string template2 = "类型:{0};参数:{1};方向:{2};值:{3}\r\n";
								procName += string.Format(template2, new object[]
								{
									sqlParameter.SqlDbType,
									sqlParameter.ParameterName,
									sqlParameter.Direction,
									sqlParameter.Value
								});
							}
						}
					}

					// The prefix is added after all lines are gathered, so the timestamp heads the
					// block once.
					string prefix = string.Format("<<<<[调试]{0}>>>> ", DateTime.Now);
					procName = prefix + procName;

					Log.Instance.Debug( procName + "\r\n", true );
				}


			}
		}

		//重载
		[Conditional("DEBUG")]
		[Conditional("TRACE")]
		public static void Print(MySqlParameter[] paras, string procName, ConsoleColor color = ConsoleColor.Yellow)
		{
			if (paras != null)
			{
				{
					string str;
					lock (str = string.Format("存储过程:{0}\r\nParams: ", procName))
					{
						Common.Log.Information( str );
					}
				}
			}
		}
	}
}
