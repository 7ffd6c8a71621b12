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
      /// <summary>
      /// The DAL that every call below runs through; the constructor creates it.
      /// </summary>
      private BaseDAL<T> dal;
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
      public BaseBLL()
      {
         dal = new BaseDAL<T>();
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Add(T param,string b)
      {
         return dal.Add(param, b) > 0;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int Add<M>(M value,string selection,EReturnType tag = EReturnType.ReturnNormal)
      {
         // The new ID for ReturnId, else the affected-row count.
         return dal.Add<M>(value, selection, tag);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int AddReturnId(T def,string token)
      {
         return dal.Add(def, token, EReturnType.ReturnId);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool AddList(List<T> res,string col)
      {
         return dal.AddList(res, col);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update(T res,string ivk)
      {
         return dal.Update(res, ivk);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update<M>(M setup, string selection)
      {
         return dal.Update<M>(setup, selection);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update(T info,string caller,string pool,params SqlParameter[] paras)
      {
         return dal.Update(info, caller, pool, paras);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update<M>(M param, string selection, string role, params SqlParameter[] paras)
      {
         return dal.Update<M>(param, selection, role, paras);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool UpdateList(List<T> param,string token)
      {
         return dal.UpdateList(param, token);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Delete(int referencePosition)
      {
         // A logical delete: the record stays, flagged IsDeleted.
         return dal.Delete(referencePosition);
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
