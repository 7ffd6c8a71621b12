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
        /// <param name="value"></param>
        /// <param name="map"></param>
        public static void AddNames(this ComboBoxEdit value, List<string> map)
        {
            if (map.Count >= 10)
            {
                for (int i = 0; i <= 9; i++)
                {
                    value.Properties.Items.Add(map[i].ToString());
                }
            }
            else
                value.Properties.Items.AddRange(map);
        }

        /// <summary>
        /// 以分页的形式往集合中添加集合
        /// </summary>
        /// <param name="def"></param>
        /// <param name="pred"></param>
        public static void AddItems<T>(this ComboBoxEdit def, List<T> pred)
        {
            if (pred.Count >= 10)
            {
                for (int i = 0; i <= 9; i++)
                {
                    def.Properties.Items.Add(pred[i].ToString());
                }
            }
            else
                def.Properties.Items.AddRange(pred);
        }

        public static MyComboItem AddItem(this ComboBoxEdit ident, string connection, object rule)
        {
            // Returns the new item by reading the last slot, so the item just added must not be
            // moved in between.
            ident.Properties.Items.Add(new MyComboItem(connection, rule));
            return (MyComboItem)ident.Properties.Items[ident.Properties.Items.Count - 1];
        }

        /// <summary>
        /// 添加json数据到ComboBoxEdit
        /// </summary>
        /// <param name="asset">comboboxedit</param>
        /// <param name="token">json数据</param>
        public static void AddItems(this ComboBoxEdit asset, JArray token, int index_pool = 0)
        {
            foreach (var m in token)
            {
                var item = new MySqlComboItem(m);
                asset.Properties.Items.Add(item);
            }
            // Selects index_pool only when it is within range; with the default 0 the first item
            // is selected unless the list is empty.
            if (asset.Properties.Items.Count > index_pool)
                asset.SelectedIndex = index_pool;
        }
        public static object GetUserData(this ComboBoxEdit spec)
        {
            if (spec.SelectedItem is MyComboItem)
            {
                MyComboItem item = spec.SelectedItem as MyComboItem;
                return item.UserData;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Throws when nothing or a non-MyComboItem is selected and T is a value type, because null
        /// cannot be unboxed.
        /// </summary>
        public static T GetUserData<T>(this ComboBoxEdit i)
        {
            return (T)i.GetUserData();
        }
        public static string GetUserText(this ComboBoxEdit item)
        {
            if (item.SelectedItem is MyComboItem)
            {
                MyComboItem ex = item.SelectedItem as MyComboItem;
                return ex.Text;
            }
            // Falls back to the editor's own text when the selection is not a MyComboItem.
            return item.Text;
        }
        /// <summary>
        /// 设置补扩的数据源
        /// </summary>
        /// <param name="config">comboboxedit</param>
        /// <param name="cust">数据</param>
        /// <param name="start_tag">索引开始 0 or 1</param>
        public static void SetDataSourceEx(this ComboBoxEdit config, IList<MyComboItem> cust, int start_tag = 0)
        {
            // Clearing comes before the null check, so passing null empties the list.
            config.Properties.Items.Clear();
            int i = start_tag;
            if (cust == null)
                return;
            foreach (var item in cust)
            {
                // Stripes only lists of more than two items; with start_tag 0 and 3 items only the
                // second is dark, and start_tag 1 makes the first and third dark.
                if (cust.Count > 2 && i % 2 == 1)
                    item.BackColor = EditExtensions.DarkBlue;
                else
                    item.BackColor = null;
                config.Properties.Items.Add(item);
                i++;
            }
            config.Properties.DrawItem -= DrawItemBackColor;
            config.Properties.DrawItem += DrawItemBackColor;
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
            e.Handled = true;
        }

        public static bool SelectItemByText(this ComboBoxEdit setup, string connection)
        {
            foreach (var item in setup.Properties.Items)
            {
                if (item is MyComboItem)
                {
                    MyComboItem ex = item as MyComboItem;
                    // Exact, case-sensitive comparison; the first match wins and the selection is
                    // left unchanged when nothing matches.
                    if (ex.Text == connection)
                    {
                        setup.SelectedItem = item;
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool SelectItemByValue(this ComboBoxEdit combo, object selection)
        {
            foreach (var item in combo.Properties.Items)
            {
                if (item is MyComboItem)
                {
                    MyComboItem ex = item as MyComboItem;
                    // object.Equals handles a null UserData; boxed numbers must share a type, so
                    // an int 1 does not match a long 1.
                    if (Equals(ex.UserData, selection))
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
