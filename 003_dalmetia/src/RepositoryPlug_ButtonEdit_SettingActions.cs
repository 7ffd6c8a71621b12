/*
 * Extension that wires a button edit's ButtonClick event so the first button runs one
 * caller-supplied action and the second button runs another. Both actions are invoked with an
 * empty string as their argument. Clicks on any other button, or on a button whose action is null,
 * do nothing.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;

namespace dalmetia
{
    public static class RepositoryPlug_ButtonEdit_SettingActions
    {
        /// <summary>
        /// 配置ButtonEditRepository的Actions
        /// 参数1: cust:用户自定义打开事务
        /// 参数2：comp：举报事务的处理
        /// </summary>
        /// <param name="first"></param>
        /// <param name="cust">用户自定义打开事务</param>
        /// <param name="comp">举报事务的处理</param>
        public static void SettingActions(this RepositoryItemButtonEdit first, Action<object> cust, Action<object> comp)
        {
            // Each call adds another handler, so calling this twice on the same item runs the
            // actions twice per click.
            first.ButtonClick += (object sender, ButtonPressedEventArgs e) =>
            {
                if (e.Button.Index == 0)  //第1个按钮的状态，用户自定义的操作
                {
                    if (cust != null)
                    {
                        cust.Invoke("");
                        return;
                    }
                }
                else if (e.Button.Index == 1)    //第2个按钮的状态，举报的操作
                {
                    if (comp != null)
                    {
                        comp.Invoke("");
                    }
                }
            };
        }
    }
}
