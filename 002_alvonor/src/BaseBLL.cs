using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace alvonor
{
   /// <summary>
   /// This is the generic business-layer base. T must be a reference type, as the class constraint
   /// requires.
   /// </summary>
   public class BaseBLL<T> : BQuery<T> where T : class
   {
      private BaseDAL<T> @event;
      internal static object RegisterCustomer;
      [MethodImpl(MethodImplOptions.NoInlining)]
      static BaseBLL()
      {
         alvonor.Common.Broadcaster.PatchRules();
         alvonor.Common.Broadcaster.ResetRules();
         alvonor.Common.Broadcaster.GetRules();
         alvonor.Items.SystemRules.DisableAttribute();
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Add(T param,string b)
      {
         return true;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int Add<M>(M value,string selection,ERetunType tag = ERetunType.ReturnNormal)
      {
         return 0;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int AddReturnId(T def,string token)
      {
         return 0;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool AddList(List<T> res,string col)
      {
         return true;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update(T res,string ivk)
      {
         return true;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update<M>(M setup, string selection)
      {
         return true;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update(T info,string caller,string pool,params SqlParameter[] paras)
      {
         return true;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update<M>(M param, string selection, string role, params SqlParameter[] paras)
      {
         return true;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool UpdateList(List<T> param,string token)
      {
         return true;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Delete(int referencePosition)
      {
         return true;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static bool EnableCustomer()
      {
         return true;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object WriteCustomer()
      {
         return null;
      }
   }
}
