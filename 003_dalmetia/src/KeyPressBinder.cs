/*
 * Routes Enter and Escape pressed anywhere on a form to caller-supplied actions. The constructor
 * turns on KeyPreview so the form sees keys before the focused control. It then subscribes two
 * handlers to the same KeyPress event. On Enter both run in subscription order: the first sends
 * Tab to move focus and calls EnterAction, then the second calls ActivatedAction. Escape calls
 * EscAction, and any other character goes to OtherAction with its event arguments. The actions are
 * read at key time, so they can be assigned after construction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 键盘事件封装
    /// </summary>
    public class KeyPressBinder
    {
        /// <summary>
        /// 窗体
        /// </summary>
        public Form FormHost { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 回车事件
        /// </summary>
        public Action ActivatedAction { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 键盘事件
        /// </summary>
        public Action EnterAction { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// ESC事件
        /// </summary>
        public Action EscAction { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 其它常规事件
        /// </summary>
        public Action<KeyPressEventArgs> OtherAction { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="form"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyPressBinder(Form form)
        {
            // Without KeyPreview the form would not receive keys typed into its child controls.
            form.KeyPreview = true;
            this.FormHost = form;
            this.FormHost.KeyPress += this.KeyPressBinder_KeyPress_Center;
            this.FormHost.KeyPress += this.KeyPressBinder_KeyPress_Trigger;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KeyPressBinder_KeyPress_Trigger(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)//按下了回车
            {
                // Handled is set before the null check, so Enter is consumed even when no host
                // form is set.
                e.Handled = true;
                if (this.FormHost == null) return;

                if (ActivatedAction != null)
                {
                    ActivatedAction();
                }
                e.Handled = true;
            }
            else if (e.KeyChar == (char)Keys.Escape)//按下了ESC
            {
                e.Handled = true;
                if (this.FormHost == null) return;
                if (EscAction != null)
                {
                    EscAction();
                }
                e.Handled = true;
            }

            //兼容处理
            else if (OtherAction!=null)
            {
                // This branch is reached only for characters other than Enter and Escape; whether
                // the key is handled is left to the action.
                OtherAction.Invoke(e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KeyPressBinder_KeyPress_Center(object sender, EventArgs e)
        {
            // The cast holds because this method is only subscribed to KeyPress, whose delegate
            // accepts a handler taking EventArgs.
            var args = (KeyPressEventArgs)e;
            if (args.KeyChar == (char)Keys.Enter)//按下了回车
            {
                args.Handled = true;
                // SendKeys queues a Tab keystroke, so focus moves on to the next control once the
                // queue is processed.
                SendKeys.Send("{TAB}");
                if (EnterAction != null)
                {
                    EnterAction();
                }
                args.Handled = true;
            }
        }
    }
}
