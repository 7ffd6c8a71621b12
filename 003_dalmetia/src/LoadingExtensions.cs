/*
 * Shows and hides a DevExpress wait form for a window. WaitLoading creates a fading splash manager
 * for WaitForm1, shows it, sets its caption and description, and returns the manager. The caller
 * keeps that manager and later passes it to CloseWaitForm. That method ignores a null manager and
 * closes the form only while it is still visible.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;

namespace dalmetia
{
    /// <summary>
    /// 打开及关闭等待窗体（由于不支持点击，此窗体耗费资源大，不用）
    /// </summary>
    public class LoadingExtensions
    {
        /// <summary>
        /// 显示等待窗体
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SplashScreenManager WaitLoading(Form owner, string caption = "请等待", string description = "加载中...")
        {
            var manager = new SplashScreenManager(owner, typeof(WaitForm1), true, true);

            manager.ShowWaitForm();
            manager.SetWaitFormCaption(caption);
            manager.SetWaitFormDescription(description);
            return manager;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CloseWaitForm(SplashScreenManager manager)
        {
            if (manager == null) return;
            if (manager.IsSplashFormVisible)
            {
                manager.CloseWaitForm();
            }
        }
    }
}
