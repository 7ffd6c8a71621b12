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
   /// <summary>
   /// The static constructor runs once, before the first use of any member of this class, so these
   /// calls happen ahead of the first extension call.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
   static MyMySqlParameterArrayExtensions()
   {
      // This call comes first, ahead of the three local calls below.
      alvonor.Common.Broadcaster.PatchRules();
      CloneCustomer();
      RateCustomer();
      PrepareCustomer();
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void PrintCallParams(this List<MySqlParameter> key,string cust)
   {
      key.ToArray().PrintCallParams(cust);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void PrintCallParams(this MySqlParameter[] init,string counter)
   {
      // Logs the call as it would be written in SQL, e.g. CALL sp_Get(@nId=5,@sError=).
      alvonor.Common.Log.Information("CALL " + counter + "(" + string.Join(",", init.Where(o => o != null).Select(o => o.ParameterName + "=" + o.Value)) + ")");
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static bool GetReturnBool(this MySqlParameter[] paras,string visitor = MySqlParameterFactory.ReturnValueParam)
   {
      return paras.GetReturnInt(visitor) > 0;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetErrorInfo(this MySqlParameter[] asset, string vis = MySqlParameterFactory.ErrorInfo)
   {
      return asset.GetStringParam(vis);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static int GetReturnInt(this MySqlParameter[] spec,string pred)
   {
      return spec.GetInt32Param(pred);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetReturnString(this MySqlParameter[] i,string second)
   {
      return i.GetStringParam(second);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetStringParam(this MySqlParameter[] value,string selection,string consumer = "")
   {
      // A missing parameter or a null value gives the default consumer.
      var param = value.GetParam(selection);
      return param == null || param == DBNull.Value ? consumer : param.ToString();
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static int GetInt32Param(this MySqlParameter[] paras,string map,int template_start = -1)
   {
      var param = paras.GetParam(map);
      return param == null || param == DBNull.Value ? template_start : Convert.ToInt32(param);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static object GetParam(this MySqlParameter[] res,string second)
   {
      // Names are matched case-insensitively; null when no parameter has that name.
      var param = res?.FirstOrDefault(o => o != null && string.Equals(o.ParameterName, second, StringComparison.OrdinalIgnoreCase));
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
      alvonor.Common.Broadcaster.ResetRules();
   }
}
