/*
 * Hooks a splitter handler that refreshes the control whenever the splitter position becomes
 * smaller than its last recorded value.
 */
namespace dalmetia
{
	using DevExpress.XtraEditors;

	/// <summary>
	/// 扩展方法：SplitContainerControlExtensions
	/// </summary>
	public static class SplitContainerControlExtensions
	{
        /// <summary>
        /// 初始化SplitContainerControl 分隔条缩小或恢复时刷新面板
        /// </summary>
        /// <param name="res"></param>
        public static void Setting(this SplitContainerControl res)
		{
            int position = res.SplitterPosition;
            res.SplitterPositionChanged += (sender, arg) =>
            {
                // From 200 to 150 the control refreshes; from 150 to 220 it does not; the stored
                // position is updated after every move.
                bool narrow = position > res.SplitterPosition;// 缩小或恢复
                if (narrow)
                {
                    res.Refresh();
                }
                position = res.SplitterPosition;
            };
        }
	}
}
