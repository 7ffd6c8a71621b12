/*
 * Extension methods that fill a DevExpress ComboBoxEdit and read or change its selection. Entries
 * added as MyComboItem carry display text plus a UserData value. GetUserData, SelectItemByText and
 * SelectItemByValue look only at such items, and GetUserText falls back to the editor text for
 * anything else. SetDataSourceEx replaces the whole list, gives alternate items a back colour, and
 * hooks DrawItemBackColor so that colour is painted.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    public static class ComboBoxEditExtensions
    {
        /// <summary>
        /// 以分页的形式往集合中添加集合
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="names"></param>
        public static void AddNames(this ComboBoxEdit combo, List<string> names)
        {
            // Despite the paging wording, only the first ten names are added when there are ten or
            // more, so twelve names give ten entries and seven names give seven.
            if (names.Count >= 10)
            {
                for (int i = 0; i <= 9; i++)
                {
                    combo.Properties.Items.Add(names[i].ToString());
                }
            }
            else
                combo.Properties.Items.AddRange(names);
        }

        /// <summary>
        /// 以分页的形式往集合中添加集合
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="items"></param>
        public static void AddItems<T>(this ComboBoxEdit combo, List<T> items)
        {
            // At ten or more only items 0 to 9 are added, and they are stored as ToString()
            // strings. Below ten the objects themselves go in through AddRange.
            if (items.Count >= 10)
            {
                for (int i = 0; i <= 9; i++)
                {
                    combo.Properties.Items.Add(items[i].ToString());
                }
            }
            else
                combo.Properties.Items.AddRange(items);
        }

        public static MyComboItem AddItem(this ComboBoxEdit combo, string text, object value)
        {
            combo.Properties.Items.Add(new MyComboItem(text, value));
            // The item just added is the last in the collection, so this returns it for the caller
            // to adjust further.
            return (MyComboItem)combo.Properties.Items[combo.Properties.Items.Count - 1];
        }

        /// <summary>
        /// 添加json数据到ComboBoxEdit
        /// </summary>
        /// <param name="combo">comboboxedit</param>
        /// <param name="jsonItems">json数据</param>
        public static void AddItems(this ComboBoxEdit combo, JArray jsonItems, int selectedIndex = 0)
        {
            foreach (var m in jsonItems)
            {
                // Each JSON element of the array becomes one entry, in array order.
                var item = new MySqlComboItem(m);
                combo.Properties.Items.Add(item);
            }
            // Selects selectedIndex only when it is within range; with the default 0 the first item
            // is selected unless the list is empty.
            if (combo.Properties.Items.Count > selectedIndex)
                combo.SelectedIndex = selectedIndex;
        }
        /// <summary>
        /// Returns null when nothing is selected or when the selection is a plain value rather than
        /// a MyComboItem.
        /// </summary>
        public static object GetUserData(this ComboBoxEdit combo)
        {
            if (combo.SelectedItem is MyComboItem)
            {
                MyComboItem item = combo.SelectedItem as MyComboItem;
                return item.UserData;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// When GetUserData returns null, this cast gives null for reference types and throws for
        /// value types.
        /// </summary>
        public static T GetUserData<T>(this ComboBoxEdit combo)
        {
            return (T)combo.GetUserData();
        }
        /// <summary>
        /// Uses the item's own Text for a MyComboItem, and otherwise whatever the editor shows.
        /// </summary>
        public static string GetUserText(this ComboBoxEdit combo)
        {
            if (combo.SelectedItem is MyComboItem)
            {
                MyComboItem ex = combo.SelectedItem as MyComboItem;
                return ex.Text;
            }
            return combo.Text;
        }
        /// <summary>
        /// 设置补扩的数据源
        /// </summary>
        /// <param name="combo">comboboxedit</param>
        /// <param name="items">数据</param>
        /// <param name="startIndex">索引开始 0 or 1</param>
        public static void SetDataSourceEx(this ComboBoxEdit combo, IList<MyComboItem> items, int startIndex = 0)
        {
            // The list is cleared before the null check, so passing null leaves the editor empty.
            combo.Properties.Items.Clear();
            int i = startIndex;
            if (items == null)
                return;
            foreach (var item in items)
            {
                // Stripes only lists of more than two items; with startIndex 0 and 3 items only the
                // second is dark, and startIndex 1 makes the first and third dark.
                if (items.Count > 2 && i % 2 == 1)
                    item.BackColor = EditExtensions.DarkBlue;
                else
                    item.BackColor = null;
                combo.Properties.Items.Add(item);
                i++;
            }
            // Removing the handler before adding it keeps a single subscription when this is
            // called repeatedly.
            combo.Properties.DrawItem -= DrawItemBackColor;
            combo.Properties.DrawItem += DrawItemBackColor;
        }

        /// <summary>
        /// A MyComboItem with a BackColor is drawn on that colour in white; other items keep the
        /// default drawing.
        /// </summary>
        private static void DrawItemBackColor(object sender, ListBoxDrawItemEventArgs e)
        {
            MyComboItem item = e.Item as MyComboItem;
            if (item == null || item.BackColor == null)
                return;
            using (SolidBrush back = new SolidBrush(item.BackColor.Value))
                e.Graphics.FillRectangle(back, e.Bounds);
            TextRenderer.DrawText(e.Graphics, item.ToString(), e.Appearance.Font, e.Bounds, Color.White, TextFormatFlags.VerticalCenter);
            // Marking the event handled stops the default drawing from painting over the custom
            // colour.
            e.Handled = true;
        }

        /// <summary>
        /// Selects the first MyComboItem whose Text matches exactly, using ordinal comparison, and
        /// returns false without changing the selection if none does.
        /// </summary>
        public static bool SelectItemByText(this ComboBoxEdit combo, string text)
        {
            foreach (var item in combo.Properties.Items)
            {
                if (item is MyComboItem)
                {
                    MyComboItem ex = item as MyComboItem;
                    if (ex.Text == text)
                    {
                        combo.SelectedItem = item;
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool SelectItemByValue(this ComboBoxEdit combo, object value)
        {
            foreach (var item in combo.Properties.Items)
            {
                if (item is MyComboItem)
                {
                    MyComboItem ex = item as MyComboItem;
                    // The static Equals treats two nulls as equal, so a null value selects the
                    // first item whose UserData is null.
                    if (Equals(ex.UserData, value))
                    {
                        combo.SelectedItem = item;
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
