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
   public static bool GetReturnBool(this SqlParameter[] def, string selection=SqlParameterFactory.ReturnValueParam)
   {
      return def.GetReturnInt(selection) > 0;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static int GetReturnInt(this SqlParameter[] item, string token=SqlParameterFactory.ReturnValueParam)
   {
      return item.GetInt32Param(token);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetReturnString(this SqlParameter[] v, string cust=SqlParameterFactory.ReturnValueParam)
   {
      return v.GetStringParam(cust);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetErrorInfo(this SqlParameter[] last, string counter=SqlParameterFactory.ErrorInfo)
   {
      return last.GetStringParam(counter);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetStringParam(this SqlParameter[] def,string result,string @field="")
   {
      // A missing parameter or a null value gives the default @field.
      var value = def.GetParam(result);
      return value == null || value == DBNull.Value ? @field : value.ToString();
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static int GetInt32Param(this SqlParameter[] instance,string b,int role_counter=-1)
   {
      var value = instance.GetParam(b);
      return value == null || value == DBNull.Value ? role_counter : Convert.ToInt32(value);
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static object GetParam(this SqlParameter[] last,string pol)
   {
      // Names are matched case-insensitively; null when no parameter has that name.
      var param = last?.FirstOrDefault(o => o != null && string.Equals(o.ParameterName, pol, StringComparison.OrdinalIgnoreCase));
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
public class SqlParameterFactory
{
   /// <summary>
   /// Use these constants when building SQL Server parameters, so the names match the defaults of
   /// SqlParameterArrayExtensions.
   /// </summary>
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
