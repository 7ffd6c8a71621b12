/*
 * Wires a DevExpress PopupContainerEdit repository item to caller actions. Pressing the button
 * tagged as the template button runs template, and clicking the button tagged for selection runs
 * selection and opens the popup. Closing the editor hides the popup control, and opening a narrow
 * popup swaps which search buttons show. Buttons are matched by their Tag strings.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;

namespace dalmetia
{
    /// <summary>
    /// 重新设置spinner按钮按下事件
    /// </summary>
    public static class RepositoryPlug_PopupContainerEdit_SettingActions
    {
        /// <summary>
        /// 重新设置spinner按钮按下事件
        /// </summary>
        /// <param name="config">PopupContainerEdit公共属性对象</param>
        /// <param name="selection">PopupContainerEdit选择操作</param>
        /// <param name="template">PopupContainerEdit模板操作</param>
        public static void SettingActions(this RepositoryItemPopupContainerEdit config, Action<Object> selection, Action<Object> template)
        {
            //自定义按钮按下事件
            config.ButtonPressed += delegate (object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
            {
                //模板按钮按下
                if ("buj_entry-caozuomuban".Equals(e.Button.Tag))
                {
                    // Receives the editor as sender; other pressed buttons are ignored here.
                    template(sender);
                }
            };

            //PopupContainerEdit关闭
            config.Closed += delegate (object sender, ClosedEventArgs e)
            {
                ((PopupContainerEdit)sender).Properties.PopupControl.Hide();
            };

            config.Popup += delegate (object sender, EventArgs e)
            {
                PopupContainerEdit edit = (PopupContainerEdit)sender;

                //考虑按钮
                if (edit.Properties.PopupControl.Size.Width <= 368)
                {
                    foreach (EditorButton btn in edit.Properties.Buttons)
                    {
                        if ("buj_entry-liu-search".Equals(btn.Tag))
                        {
                            btn.Visible = true;
                        }

                        if ("buj_entry-liu-advancedsearch".Equals(btn.Tag))
                        {
                            btn.Visible = false;
                        }
                    }
                }
            };


            //检索按钮按下事件
            foreach(EditorButton btn in config.Buttons)
            {
                // Only buttons already in Buttons get a handler, and each call to SettingActions
                // adds another set of handlers.
                btn.Click += delegate (object sender, EventArgs e)
                {
                    // Convert.ToString turns a null Tag into an empty string, so untagged buttons
                    // fall through.
                    if (Convert.ToString(((EditorButton)sender).Tag) == "buj_entry-liu")
                    {
                        //选择操作
                        selection.Invoke(null);

                        //弹出listbox
                        config.PopupControl.OwnerEdit.ShowPopup();
                    }
                };
            }
        }
    }
}
