/*
 * Extension that hooks a hypertext label's Click event to a parameterless action.
 */
using DevExpress.XtraEditors.Repository;
using System;

namespace dalmetia
{
    public static class RepositoryPlug_LabelEdit
    {

        /// <summary>
        /// 配置HypertextLabel的Actions
        /// </summary>
        /// <param name="key"></param>
        /// <param name="attr">点击链接时的事务</param>
        public static void SettingActions(this RepositoryItemHypertextLabel key, Action attr)
        {
            // The handler is added even when attr is null; the null check runs on each click.
            key.Click += (sender, e) =>
            {
                if (attr != null)
                {
                    attr.Invoke();
                }
            };

        }
    }
}
