/*
 * Shows or hides every layout item whose Tag equals the given button, and reports whether any such
 * item was found.
 */
namespace dalmetia
{
	using DevExpress.XtraEditors;
	using DevExpress.XtraLayout;
	using DevExpress.XtraLayout.Customization;
	using DevExpress.XtraLayout.Utils;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// 扩展方法：SimpleButtonExtensions
	/// </summary>
	public static class SimpleButtonExtensions
	{

        /// <summary>
        /// 设置按钮的布局可见性
        /// </summary>
        /// <param name="task"></param>
        /// <param name="cont"></param>
        /// <param name="istemplate"></param>
        /// <returns></returns>
		public static bool SetLayoutItemVisible(this SimpleButton task, LayoutControl cont, bool istemplate)

		{
			// The list only counts the matches; it is not returned.
			List<BaseLayoutItem> list = new List<BaseLayoutItem>();
			foreach (BaseLayoutItem item in cont.Items)
				if (item.Tag is object && item.Tag.Equals(task))
				{
					// True makes each matched item Always visible and false makes it Never
					// visible; items with a null Tag are skipped.
					item.Visibility = istemplate ? LayoutVisibility.Always : LayoutVisibility.Never;
					list.Add(item);
				}
			// False means the button tags no item in this layout control.
			return list.Count > 0;
		}
	}
}
