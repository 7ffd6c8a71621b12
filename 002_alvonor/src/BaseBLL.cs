/*
 * A generic business layer for entity type T: each public method passes its arguments unchanged to
 * one BaseDAL<T> and returns the result, sometimes converted to bool. The constructor creates that
 * DAL, so a BaseBLL must be constructed before any call. The static constructor makes four calls
 * on other classes before the type is first used.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace alvonor
{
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
         // Each instance gets its own DAL; instances share no DAL state.
         dal = new BaseDAL<T>();
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Add(T pModel,string pOperator)
      {
         // The DAL's count becomes a bool: 1 gives true, 0 gives false.
         return dal.Add(pModel, pOperator) > 0;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int Add<M>(M pModel,string pOperator,EReturnType pReturnType = EReturnType.ReturnNormal)
      {
         // The new ID for ReturnId, else the affected-row count.
         return dal.Add<M>(pModel, pOperator, pReturnType);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int AddReturnId(T pModel,string pOperator)
      {
         // This is the same DAL call as Add, but passing ReturnId makes the int the new row's ID.
         return dal.Add(pModel, pOperator, EReturnType.ReturnId);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool AddList(List<T> pListModel,string pOperator)
      {
         // The DAL's bool passes through unchanged.
         return dal.AddList(pListModel, pOperator);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update(T pModel,string pOperator)
      {
         return dal.Update(pModel, pOperator);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update<M>(M pModel, string pOperator)
      {
         // M does not have to be T.
         return dal.Update<M>(pModel, pOperator);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update(T pModel,string pOperator,string pWhere,params SqlParameter[] paras)
      {
         // paras is a params array, so a caller may pass no parameters at all.
         return dal.Update(pModel, pOperator, pWhere, paras);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Update<M>(M pModel, string pOperator, string pWhere, params SqlParameter[] paras)
      {
         return dal.Update<M>(pModel, pOperator, pWhere, paras);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool UpdateList(List<T> pListModel,string pOperator)
      {
         return dal.UpdateList(pListModel, pOperator);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Delete(int id)
      {
         // A logical delete: the record stays, flagged IsDeleted.
         return dal.Delete(id);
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
