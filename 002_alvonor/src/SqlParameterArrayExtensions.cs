/*
 * The SQL Server counterpart of the MySQL helpers: extension methods that read parameter values
 * from SqlParameter arrays by name, matched case-insensitively. A missing parameter or a DBNull
 * value becomes a default: "" for strings and -1 for ints. Every getter has a default name taken
 * from SqlParameterFactory's constants, so it can be called without a name.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;

/// <summary>
/// 参数数组扩展，此扩展域在闭包执行。
/// </summary>
public static class SqlParameterArrayExtensions
{
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static bool GetReturnBool(this SqlParameter[] paras, string paramName=SqlParameterFactory.ReturnValueParam)
   {
      return paras.GetReturnInt(paramName) > 0;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static int GetReturnInt(this SqlParameter[] paras, string paramName=SqlParameterFactory.ReturnValueParam)
   {
      return paras.GetInt32Param(paramName);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetReturnString(this SqlParameter[] paras, string paramName=SqlParameterFactory.ReturnValueParam)
   {
      return paras.GetStringParam(paramName);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetErrorInfo(this SqlParameter[] paras, string paramName=SqlParameterFactory.ErrorInfo)
   {
      return paras.GetStringParam(paramName);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetStringParam(this SqlParameter[] paras,string paramName,string defaultValue="")
   {
      // A missing parameter or a null value gives defaultValue.
      var value = paras.GetParam(paramName);
      // DBNull.Value is compared by reference, so a database null takes the default path.
      return value == null || value == DBNull.Value ? defaultValue : value.ToString();
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static int GetInt32Param(this SqlParameter[] paras,string paramName,int defaultValue=-1)
   {
      var value = paras.GetParam(paramName);
      // Convert.ToInt32 throws on a non-numeric string or an out-of-range value. A stored -1 looks
      // the same as a missing parameter.
      return value == null || value == DBNull.Value ? defaultValue : Convert.ToInt32(value);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static object GetParam(this SqlParameter[] paras,string paramName)
   {
      // Names are matched case-insensitively; null when no parameter has that name.
      var param = paras?.FirstOrDefault(o => o != null && string.Equals(o.ParameterName, paramName, StringComparison.OrdinalIgnoreCase));
      // A null array or an unmatched name both give null here.
      return param?.Value;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static bool NewCustomer()
   {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static object UpdateCustomer(object b, object c)
   {
      return null;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static object StartCustomer(int key_High)
   {
      return null;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void AwakeCustomer()
   {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void SearchCustomer()
   {
   }
}
/// <summary>
/// Constants are copied into calling code at compile time, so reading ReturnValueParam or ErrorInfo
/// never triggers the static constructor below.
/// </summary>
public class SqlParameterFactory
{
   public const string ReturnValueParam = "@returnValue";
   public const string ErrorInfo = "@ErrorInfo";
   internal static SqlParameterFactory ViewCustomer;
   [MethodImpl(MethodImplOptions.NoInlining)]
   static SqlParameterFactory()
   {
      alvonor.Common.Broadcaster.PatchRules();
      CalculateCustomer();
      alvonor.Common.Broadcaster.GetRules();
      alvonor.Items.SystemRules.DisableAttribute();
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void ExcludeCustomer()
   {
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static bool AddCustomer()
   {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static SqlParameterFactory ResetCustomer()
   {
      return null;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   internal static void CalculateCustomer()
   {
   }
}
