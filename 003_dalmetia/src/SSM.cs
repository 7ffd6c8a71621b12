using DevExpress.Skins;
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;

namespace dalmetia
{
    /// <summary>
    /// This wraps the shared SplashScreenManager.Default. The protected constructor means instances
    /// come only from the Open methods.
    /// </summary>
    public class SSM
    {
        private DevExpress.XtraSplashScreen.SplashScreenManager _SplashManager;

        protected SSM() { }

        /// <summary>
        /// 全局Loading命令(非线程安全)
        /// </summary>
        /// <param name="strCaption">标题</param>
        /// <param name="strDesc">描述</param>
        /// <param name="act">要在此开启之后异步执行的代码</param>
        public static void OpenSSM(Form frm, string strCaption = "请等待", string strDesc = "正在加载中...", Action<SSM> act = null)
        {
            // The returned task is not awaited, so this method returns before act finishes. Act
            // runs on a thread-pool thread.
            OpenSSM_Async(frm, strCaption, strDesc,async s =>
            {
                if (act != null)
                {
                    await Task.Run(() =>
                    {
                        act(s);
                    });
                }
            });
        }

        public static async Task<bool> OpenSSM_Async(Form frm,string strCaption = "请等待", string strDesc = "正在加载中...", Func<SSM,Task> act = null)
        {
            SSM ssm = null;
            // Only the call that creates the manager makes it; later calls get an SSM over the
            // same shared manager, for act and from OpenSSM2.
            if (SplashScreenManager.Default == null)
            {
                SplashScreenManager sps = new SplashScreenManager(frm, typeof(WaitForm1), true, false);
                sps.ClosingDelay = 300;//默认延迟
                SplashScreenManager.Default = sps;
            }
            ssm = new SSM();
            ssm._SplashManager = SplashScreenManager.Default;
            SplashScreenManager.Default.ShowWaitForm();
            SplashScreenManager.Default.SetWaitFormCaption(strCaption);
            SplashScreenManager.Default.SetWaitFormDescription(strDesc);
            // With no parent form, the default wait form is closed straight away, even though its
            // text was just set.
            if (frm == null) SplashScreenManager.CloseDefaultWaitForm();

            //设置窗体风格
            DevExpress.UserSkins.BonusSkins.Register();
            // This sets the skin on UserLookAndFeel.Default on every call, which changes the look
            // of the whole application.
            UserLookAndFeel.Default.SetSkinStyle("Lilian");

            if (act != null)
            {
                try
                {
                    await act(ssm);
                    SplashScreenManager.CloseDefaultWaitForm();
                }
                catch(Exception e)
                {
                    // The wait form is closed on both the success and the failure path before the
                    // exception goes on to the caller.
                    SplashScreenManager.CloseDefaultWaitForm();
                    throw e;
                }
            }
            else
            {
                //设置默认延迟时间
                await Task.Delay(SplashScreenManager.Default.ClosingDelay);
            }
            // This only ever returns true. Failures reach the caller as exceptions.
            return true;
        }

        /// <summary>
        /// 全局Loading命令
        /// </summary>
        /// <param name="frm">父窗体</param>
        /// <param name="strCaption">标题</param>
        /// <param name="strDesc">描述</param>
        public static SSM OpenSSM2(Form frm, string strCaption = "请等待", string strDesc = "正在加载中...")
        {
            SSM ssm = null;
            if (SplashScreenManager.Default == null)
            {
                SplashScreenManager sps = new SplashScreenManager(frm, typeof(WaitForm1), true, false);
                sps.ClosingDelay = 300;//默认延迟
                SplashScreenManager.Default = sps;
            }
            ssm = new SSM();
            ssm._SplashManager = SplashScreenManager.Default;
            SplashScreenManager.Default.ShowWaitForm();
            SplashScreenManager.Default.SetWaitFormCaption(strCaption);
            SplashScreenManager.Default.SetWaitFormDescription(strDesc);
            if (frm == null) SplashScreenManager.CloseDefaultWaitForm();
            return ssm;
        }

        /// <summary>
        /// 全局异步加载监控命令（实现锁定窗口效果）
        /// </summary>
        /// <param name="strCaption"></param>
        /// <param name="strDesc"></param>
        /// <param name="task"></param>
        public static void OpenSSM_LockAsync(Func<WaitFormDialog,Task> task,string strCaption = "请等待",string strDesc = "正在加载中...",bool containsCancel=false)
        {
            // This manager is never made Default, so UpdateLog and CloseSSM do not reach it. Its
            // 500 ms ClosingDelay is also handed to WaitFormDialog, which waits it out before it
            // closes.
            SplashScreenManager ssm =  new SplashScreenManager(typeof(WaitForm1), true, true);
            ssm.ClosingDelay = 500;//默认延迟
            ssm.SetWaitFormCaption(strCaption);
            ssm.SetWaitFormDescription(strDesc);

            //开启
            if (task != null)
            {
                var frm = new WaitFormDialog((int)ssm.ClosingDelay);
                ssm.ShowWaitForm();
                ssm.RegisterUserForm(frm);
                // The dialog runs task once it shows and closes when the task finishes; being
                // modal, it locks the calling window until then.
                Task action = null;
                frm.CrossPageData = new WaitFormDialog.SCrossPageData
                {
                    Caption = strCaption,
                    Desc = strDesc,
                    DoingAction = f => action = task(f)
                };
                frm.ShowDialog();
                if (action.IsCompleted)
                {
                    if (action.IsFaulted)
                    {
                        ssm.CloseWaitForm();
                        ssm.UnregisterUserForm(frm);
                        frm.Dispose();
                        frm = null;
                        // The task's exception goes on to the caller.
                        action.GetAwaiter().GetResult();
                    }
                }
                if (action.AsyncState != null)
                {
                    Console.WriteLine("异步状态：" + action.AsyncState);
                }
                ssm.CloseWaitForm();
                ssm.UnregisterUserForm(frm);
                frm = null;
            }
        }

        /// <summary>
        /// 实例化动态日志状态信息
        /// </summary>
        /// <param name="value">要接受传递的信息</param>
        public void UpdateLog(string value)
        {
            UpdateLog(value, null);
        }

        /// <summary>
        /// 实例化动态日志状态信息
        /// </summary>
        /// <param name="caption">要传指定的日志到该方法</param>
        /// <param name="description">传输上下文</param>
        public void UpdateLog(string caption, string description)
        {
            // This works on SplashScreenManager.Default rather than _SplashManager, and Default
            // must be non-null here.
            SplashScreenManager.Default.SetWaitFormCaption(caption);
            SplashScreenManager.Default.SetWaitFormDescription(description);
        }

        /// <summary>
        /// 关闭Loading
        /// </summary>
        public void CloseSSM()
        {
            SplashScreenManager.CloseDefaultWaitForm();
        }
    }
}
