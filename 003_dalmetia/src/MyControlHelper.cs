/*
 * Helpers for filling list controls from MyComboItem lists, pausing while keeping the UI
 * responsive, and measuring text for layout sizing. Each of the three SetDataSource overloads
 * clears its control first, but they store different things. The WinForms ComboBox holds the item
 * objects themselves. The DevExpress ComboBoxEdit and ListBoxControl hold only each item's Text,
 * so an item's Value is not kept in them.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// 控件辅助
    /// </summary>
    public class MyControlHelper
    {
        /// <summary>
        /// 设置下拉列表数据
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="items"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void  SetDataSource(ComboBox comboBox, IList<MyComboItem> items)
        {
            if (comboBox == null) return;
            // DropDownList stops free typing, and the items are shown through
            // MyComboItem.ToString. SelectedIndex -1 leaves nothing selected.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items.ToArray());
            comboBox.SelectedIndex = -1;
        }
        /// <summary>
        /// 设置下拉列表数据
        /// </summary>
        /// <param name="comboBoxEdit"></param>
        /// <param name="items"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDataSource(ComboBoxEdit comboBoxEdit, IList<MyComboItem> items)
        {
            if (comboBoxEdit == null) return;

            comboBoxEdit.Properties.Items.Clear();
            // An empty or null list leaves the editor cleared with no selection; otherwise the
            // first entry is selected.
            if (items == null || items.Count == 0) return;
            comboBoxEdit.Properties.Items.AddRange(items.Select(s => s.Text).ToList());

            if (comboBoxEdit.Properties.Items.Count > 0)
                comboBoxEdit.SelectedIndex = 0;
        }
        /// <summary>
        /// 设置下拉列表数据
        /// </summary>
        /// <param name="listBox"></param>
        /// <param name="items"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDataSource(ListBoxControl listBox, IList<MyComboItem> items)
        {
            if (listBox == null) return;
            listBox.Items.Clear();
            foreach (var setting in items)
            {
                listBox.Items.Add(setting.Text);
            }
            // The first entry is selected after filling.
            listBox.SelectedIndex = 0;
        }
        /// <summary>
        /// 刷新控件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DoEventsSafe()
        {
            // Processes pending window messages so the UI repaints during long work on the UI
            // thread.
            Application.DoEvents();
        }

        /// <summary>
        /// 等待（期间刷新界面）
        /// </summary>
        /// <param name="milliseconds"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Wait(int milliseconds)
        {
            int remaining = milliseconds;
            // This counts 1 ms sleeps rather than measuring elapsed time, and pumps messages each
            // time the remaining count is a multiple of 10. Wait(25) sleeps 25 times and pumps at
            // 20, 10 and 0. Zero or negative input returns at once.
            while (remaining > 0)
            {
                Thread.Sleep(1);
                remaining -= 1;
                if (remaining % 10 == 0) DoEventsSafe();
            }
        }
        /// <summary>
        /// 获取文本大小
        /// </summary>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Size MeasureText(string text, Font font)
        {
            const TextFormatFlags  flags = TextFormatFlags.Left | TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;
            // The unbounded proposed size keeps the measurement from wrapping. NoPrefix shows &
            // literally and NoPadding leaves out side padding, giving the tight caption size that
            // LayoutControlSetting assigns to label items.
            return TextRenderer.MeasureText(text, font, new Size(int.MaxValue, int.MaxValue), flags);
        }
    }
}
