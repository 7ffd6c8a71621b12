using System.Data.SqlClient;
using System.Runtime.CompilerServices;

/// <summary>
/// 参数数组扩展，此扩展域在闭包执行。
/// </summary>
public static class SqlParameterArrayExtensions
{
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static bool GetReturnBool(this SqlParameter[] def, string selection="@returnValue")
   {
      return true;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static int GetReturnInt(this SqlParameter[] item, string token="@returnValue")
   {
      return 0;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetReturnString(this SqlParameter[] v, string cust="@returnValue")
   {
      return null;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetErrorInfo(this SqlParameter[] last, string counter="@ErrorInfo")
   {
      return null;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static string GetStringParam(this SqlParameter[] def,string result,string @field="")
   {
      return null;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static int GetInt32Param(this SqlParameter[] instance,string b,int role_counter=-1)
   {
      return 0;
   }
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static object GetParam(this SqlParameter[] last,string pol)
   {
      return null;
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
