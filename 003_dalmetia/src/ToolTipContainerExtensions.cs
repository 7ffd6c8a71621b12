/*
 * Shows a bold rich-text hint with a coloured title and a black message, and uses the shared
 * default controller when none is passed.
 */
namespace dalmetia
{
	using DevExpress.Utils;
	using DevExpress.XtraEditors;

	public static class ToolTipContainerExtensions
	{
        /// <summary>
        /// 显示非严重错误的信息，属于心灵鸡汤的消息提示
        /// </summary>
        /// <param name="param"></param>
        /// <param name="message">字符串数据——日志提示信息</param>
        /// <param name="title">字符串数据——行首内容</param>
        public static void ShowHintEx(this ToolTipController param, string message, string title = "温馨提示")
        {
            string S_line = message;
            string column = title;
            // With a null controller, the style settings below are written onto the shared default
            // controller, so they remain in force for its later tooltips.
            ToolTipController controller = param ?? ToolTipController.DefaultController;

            controller.ShowBeak = true; // 是否显示提示框的箭头
            controller.ShowShadow = true; // 是否显示阴影
            controller.Rounded = true; // 是否圆角,win7下正常,win10下效果不明显.
            controller.IconType = ToolTipIconType.Information;

            controller.ToolTipType = ToolTipType.SuperTip;
            SuperToolTip superToolTip = new SuperToolTip();
            // With HTML text on, markup inside message or title is interpreted rather than shown
            // literally.
            superToolTip.AllowHtmlText = DefaultBoolean.True; // false的话直接显示原内容
            ToolTipItem item = new ToolTipItem();
            item.LeftIndent = 10; // 模仿段落首行缩进

            #region
            // The title is followed by a colon and drawn in an RGB red-brown, the message in
            // black, and the whole text is bold.
            item.Text = $"<b><color=191,85,63>{column}: </color>"
                      + $"<color=Black>{S_line}</color></b>";
            #endregion
            superToolTip.Items.Add(item);

            // 出现在鼠标旁边
            #region
            ToolTipControllerShowEventArgs args = controller.CreateShowArgs();
            args.SuperTip = superToolTip;
            // The SuperTip type is set on the arguments as well as on the controller, so this hint
            // shows the super tooltip built above.
            args.ToolTipType = ToolTipType.SuperTip;

            controller.ShowHint(args);
            #endregion
        }
	}
}
