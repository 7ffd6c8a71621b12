using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace dalmetia
{
    public static class XtraTabControlExtensions_IProc
    {
        #region 根据序号，获取对应的接口类型

        /// <summary>
        /// 由泛型类型获取一个接口
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="first"></param>
        /// <param name="col_amount"></param>
        /// <returns></returns>
        public static T GetIfc<T>(this XtraTabControl first, int col_amount = -1) where T : class { return default(T); }

        #endregion
    }
}
