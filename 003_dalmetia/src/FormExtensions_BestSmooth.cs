/*
 * Runs a callback on the form's UI thread: from another thread it is passed to a blocking Invoke,
 * otherwise it runs directly.
 */
using DevExpress.XtraEditors;
using System;

namespace dalmetia
{
    /// <summary>
    /// 功能描述:XtraForm扩展-BestSmooth
    /// </summary>
    public static class FormExtensions_BestSmooth
    {
        /// <summary>
        /// 在界面线程上执行
        /// </summary>
        /// <param name="i"></param>
        public static void DoBestSmooth(this XtraForm i, Action result)
        {
            if (i.InvokeRequired)
            {
                i.Invoke(result);
                return;
            }
            result();
        }
    }
}
