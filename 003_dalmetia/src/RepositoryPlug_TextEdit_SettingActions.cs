/*
 * Extension that routes a text edit's Validating and EditValueChanged events into one action,
 * telling the two apart by the argument passed.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;

namespace dalmetia
{
    public static class RepositoryPlug_TextEdit_SettingActions
    {

        /// <summary>
        /// 配置：自定义的输入格式的Actions
        /// </summary>
        /// <param name="task"></param>
        /// <param name="attr">属性值改变时</param>
        /// <param name="filter">仅仅在取消时调用</param>
        public static void SettingValidActions(this RepositoryItemTextEdit task, Action<object> attr, Action<object> filter = null)
        {
            task.Validating += (object sender, CancelEventArgs e) =>
            {
                if (attr != null)
                {
                    // Validating passes the editor itself as the argument; e.Cancel is never set
                    // here, so validation always proceeds.
                    attr(sender);
                }
            };

            task.EditValueChanged += (object sender, EventArgs e) =>
            {
                if (attr != null)
                {
                    // Null marks a value change rather than validation, so attr must handle a null
                    // argument.
                    attr(null);
                }
            };
        }
    }
}
