using System;
using System.Linq;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace DataCollect.Helper
{
    public static class ElementExtensions
    {
        /// <summary>
        /// Selects the combo box entry whose text is value, when accept agrees; an unknown value
        /// leaves the selection as it was.
        /// </summary>
        public static void UpdateElementValue<T>(this T value, ComboBoxEdit element, Func<T, object, bool> accept)
        {
            int index = element.Properties.Items.IndexOf(Convert.ToString(value));
            if (index >= 0 && accept(value, element.Properties.Items[index]))
            {
                element.SelectedIndex = index;
            }
        }

        /// <summary>
        /// True when the array holds an entry whose text is the item's text (a check-box item's
        /// value, as CheckedItems lists it).
        /// </summary>
        public static bool ContainsItem(this JArray array, object item)
        {
            string text = Convert.ToString(item is DevExpress.XtraEditors.Controls.CheckedListBoxItem check ? check.Value : item);
            return array.Any(o => o.ToString() == text);
        }
    }
}
