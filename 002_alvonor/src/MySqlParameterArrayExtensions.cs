/*
 * Extension methods that read values back from MySqlParameter arrays or lists by name and log
 * stored procedure calls. Every typed getter goes through GetParam, which matches names
 * case-insensitively. A missing parameter or a DBNull value becomes a default: "" for strings and
 * -1 for ints. MySqlParameterFactory holds the default names for the return value and error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using MySql.Data.MySqlClient;

/// <summary>
/// 参数数组扩展，此扩展域在闭包执行。
/// </summary>
public static class MyMySqlParameterArrayExtensions
{
   [MethodImpl(MethodImplOptions.NoInlining)]
   static MyMySqlParameterArrayExtensions()
   {
      alvonor.Common.Broadcaster.PatchRules();
      CloneCustomer();
      RateCustomer();
      PrepareCustomer();
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void PrintCallParams(this List<MySqlParameter> paras,string procName)
   {
      // The list is copied to an array so that both overloads log the same format. A null list
      // throws here, because ToArray is an instance method.
      paras.ToArray().PrintCallParams(procName);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void PrintCallParams(this MySqlParameter[] paras,string procName)
   {
      // Logs the call as it would be written in SQL, e.g. CALL sp_Get(@nId=5,@sError=).
      alvonor.Common.Log.Information("CALL " + procName + "(" + string.Join(",", paras.Where(o => o != null).Select(o => o.ParameterName + "=" + o.Value)) + ")");
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static bool GetReturnBool(this MySqlParameter[] paras,string paramName = MySqlParameterFactory.ReturnValueParam)
   {
      return paras.GetReturnInt(paramName) > 0;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetErrorInfo(this MySqlParameter[] paras, string paramName = MySqlParameterFactory.ErrorInfo)
   {
      return paras.GetStringParam(paramName);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static int GetReturnInt(this MySqlParameter[] paras,string paramName)
   {
      return paras.GetInt32Param(paramName);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetReturnString(this MySqlParameter[] paras,string paramName)
   {
      return paras.GetStringParam(paramName);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetStringParam(this MySqlParameter[] paras,string paramName,string defaultValue = "")
   {
      // A missing parameter or a null value gives defaultValue.
      var param = paras.GetParam(paramName);
      // The comparison is by reference against the single DBNull.Value instance, which is how a
      // database null is detected.
      return param == null || param == DBNull.Value ? defaultValue : param.ToString();
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static int GetInt32Param(this MySqlParameter[] paras,string paramName,int defaultValue = -1)
   {
      var param = paras.GetParam(paramName);
      // Convert.ToInt32 throws for a non-numeric string or an out-of-range value: a long
      // 3000000000 gives OverflowException. A stored -1 cannot be told apart from a missing
      // parameter.
      return param == null || param == DBNull.Value ? defaultValue : Convert.ToInt32(param);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static object GetParam(this MySqlParameter[] paras,string paramName)
   {
      // Names are matched case-insensitively; null when no parameter has that name.
      var param = paras?.FirstOrDefault(o => o != null && string.Equals(o.ParameterName, paramName, StringComparison.OrdinalIgnoreCase));
      // A null array gives null through ?., and the callers then return their default.
      return param?.Value;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static object DisableCustomer(int key_High)
   {
      return null;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static bool IncludeCustomer()
   {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static object QueryCustomer(object b, object c)
   {
      return null;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void CloneCustomer()
   {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void RateCustomer()
   {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void PrepareCustomer()
   {
   }
}
/// <summary>
/// These are const fields, so using them as default values does not run this class's static
/// constructor.
/// </summary>
public class MySqlParameterFactory
{
   public const string ReturnValueParam = "@nReturn";
   public const string ErrorInfo = "@sError";
   private static MySqlParameterFactory RestartCustomer;
   [MethodImpl(MethodImplOptions.NoInlining)]
   static MySqlParameterFactory()
   {
      alvonor.Common.Broadcaster.PatchRules();
      DeleteCustomer();
      ReadCustomer();
      ReflectCustomer();
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void ReadCustomer()
   {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void SelectCustomer()
   {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static bool LoginCustomer()
   {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static MySqlParameterFactory VisitCustomer()
   {
      return null;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void DeleteCustomer()
   {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void ReflectCustomer()
   {
   }
}
internal class Module1
{
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void FlushCustomer()
   {
      // Calls ResetRules on its own, without the PatchRules call that the static constructors make
      // first.
      alvonor.Common.Broadcaster.ResetRules();
   }
}
