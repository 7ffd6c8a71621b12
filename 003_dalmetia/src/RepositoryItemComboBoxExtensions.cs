namespace dalmetia
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json.Linq;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// 扩展方法：RepositoryItemComboBoxExtensions
    /// </summary>
    public static class RepositoryItemComboBoxExtensions

    {
        #region 初始化状态

        /// <summary>
        /// 初始化ComboBox的Items
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="names"></param>
        public static void AddNames(this RepositoryItemComboBox combo, List<string> names)
        {
            foreach (string name in names)
            {
                // Each value is the item's index at the moment it is added, counting items already
                // present; with two existing items, names "A" and "B" get 2 and 3.
                int value = combo.Items.Count;
                combo.Items.Add(new MyComboItem(name, value));
            }
        }

        /// <summary>
        /// 初始化ComboBox的Items
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="items"></param>
        public static void AddItems<T>(this RepositoryItemComboBox combo, List<T> items)
        {
            foreach (T item in items)
            {
                // Only EGridViewFontStyle elements are added, with their description as caption;
                // any other element is skipped.
                if (item is EGridViewFontStyle i)
                    combo.AddItem(i.GetDescription<EGridViewFontStyle>(), i);
            }
        }

        /// <summary>
        /// 初始化item
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="text"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static MyComboItem AddItem(this RepositoryItemComboBox combo, string text, object value)
        {
            MyComboItem item = new MyComboItem(text, value);
            combo.Items.Add(item);

            return item;
        }

        /// <summary>
        /// 繁体自定义列表,替换ComboBox中的串内容
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="rows">需要按简体替换的JArray</param>
        /// <param name="keyColumn"></param>
        public static void AddItems(this RepositoryItemComboBox combo, JArray rows, int keyColumn = 0)
        {
            ComboBoxItemCollection items = combo.Items;
            // For the item at index i, the last row whose column keyColumn equals i supplies
            // column 1 as a prefix, and row 0 is used if no row matches; item 1 "Bold" with row
            // [1, 12] becomes "12: Bold".
            for (int i = 0; i < items.Count; i++)
            {
                object item = items[i];
                if (item is MyComboItem myComboItem)
                {
                    string caption = myComboItem.Caption;
                    int matchRow = 0;
                    for (int j = 0; j < rows.Count; j++)
                    {
                        JToken row = rows[j];
                        if (row[keyColumn] is JToken jtoken)
                            matchRow = (int)jtoken == i ? j : matchRow;
                    }
                    // An empty array leaves every caption unchanged; each call prefixes again, so
                    // repeated calls stack prefixes.
                    if (rows.Count > 0 && matchRow < rows.Count)
                    {
                        JToken row = rows[matchRow];
                        if (row[1] is JToken jToken1)
                            myComboItem.Caption = $"{(int)jToken1}: {caption}";
                    }
                }
            }
        }

        /// <summary>
        /// 使用MyComboItem创建数据源
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="items"></param>
        public static void SetDataSourceEx(this RepositoryItemComboBox combo, System.Collections.Generic.IList<MyComboItem> items)
        {
            // Replaces all existing items; BeginUpdate and EndUpdate keep the list from refreshing
            // once per added item.
            combo.Items.BeginUpdate();
            combo.Items.Clear();
            foreach (MyComboItem item in items)
                combo.Items.Add(item);
            combo.Items.EndUpdate();
        }

        /// <summary>
        /// 使用MyComboColorItem创建数据源，并在下拉项前绘制颜色
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="items"></param>
        public static void SetDataSourceEx(this RepositoryItemComboBox combo, System.Collections.Generic.IList<MyComboColorItem> items)
        {
            combo.Items.BeginUpdate();
            combo.Items.Clear();
            foreach (MyComboColorItem item in items)
                combo.Items.Add(item);
            combo.Items.EndUpdate();

            combo.DrawItem += (sender, e) =>
            {
                // Guards against index -1 and indices beyond the list so the handler never reads
                // outside it.
                if (e.Index < 0 || e.Index >= combo.Items.Count)
                    return;

                object item = combo.Items[e.Index];
                Rectangle bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                using (SolidBrush back = new SolidBrush(e.Appearance.BackColor))
                    e.Graphics.FillRectangle(back, bounds);

                // The swatch is 37 px wide and inset 2 px, and text starts 5 px after it; with X =
                // 0 and width 200 the swatch spans 2 to 39 and the text gets 42 to 200.
                bounds = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 37, e.Bounds.Height - 4);// 留边
                using (SolidBrush brush = new SolidBrush(GetItemColor(item)))
                    e.Graphics.FillRectangle(brush, bounds);

                bounds = new Rectangle(e.Bounds.X + 37 + 5, e.Bounds.Y, e.Bounds.Width - 37 - 5, e.Bounds.Height);
                using (SolidBrush fore = new SolidBrush(Color.Black))
                    e.Graphics.DrawString(Convert.ToString(item), e.Appearance.Font, fore, bounds);

                // Handled stops the default drawing from painting over the swatch.
                e.Handled = true;
            };
        }
        #endregion

        private static Color GetItemColor(object item)
        {
            // A MyComboColorItem gives its own colour, and a MyComboItem whose Value is an int is
            // read as an ARGB colour; anything else is drawn LightGoldenrodYellow.
            if (item is MyComboColorItem colorItem)
                return colorItem.ColorObj;
            return item is MyComboItem myComboItem && myComboItem.Value is int argb ? Color.FromArgb(argb) : Color.LightGoldenrodYellow;
        }
    }
}
