using System.Collections.Generic;
using DevExpress.XtraBars;

namespace dalmetia
{
    public static class BarButtonItemExtensions
    {
        public static bool SetProperty(this BarButtonItem item, object invocation, object control)
        {
            item.UserProperties.ClearNotNull();
            item.SetProperty(Constants.INVOCATION, invocation);
            item.SetProperty(Constants.CONTROL, control);
            return true;
        }

        /// <summary>
        /// Stores one named value, replacing an entry of the same name.
        /// </summary>
        public static bool SetProperty(this BarButtonItem item, string name, object data)
        {
            item.UserProperties.Add(name, data);
            return true;
        }

        /// <summary>
        /// Looks up by key.ToString(), so an enum value and its name string address the same entry;
        /// returns fallback when the key is absent.
        /// </summary>
        public static object GetProperty(this BarButtonItem item, object key, object fallback = null)
        {
            return item.UserProperties[key.ToString()] != null ? item.UserProperties[key.ToString()].Value : fallback;
        }

        public static bool ExistProperty(this BarButtonItem item, object key)
        {
            // Keys are matched by key.ToString(), the same as in GetProperty and RemoveProperty.
            return item.UserProperties[key.ToString()] !=null;
        }

        /// <summary>
        /// Returns true whether or not the key existed.
        /// </summary>
        public static bool RemoveProperty(this BarButtonItem item, object key)
        {
            item.UserProperties.Remove(key.ToString());
            return true;
        }

        /// <summary>
        /// false maps to Never, which hides the item everywhere rather than only in one bar.
        /// </summary>
        public static void SetVisible(this BarButtonItem item,bool visible)
        {
            item.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
    }
}
