using System.Collections.Generic;
using DevExpress.XtraBars;

namespace dalmetia
{
    public static class BarButtonItemExtensions
    {
        public static bool SetProperty(this BarButtonItem value, object ivk, object control)
        {
            value.UserProperties.ClearNotNull();
            value.SetProperty(Constants.INVOCATION, ivk);
            value.SetProperty(Constants.CONTROL, control);
            return true;
        }

        /// <summary>
        /// Stores one named value, replacing an entry of the same name.
        /// </summary>
        public static bool SetProperty(this BarButtonItem value, string name, object data)
        {
            value.UserProperties.Add(name, data);
            return true;
        }

        /// <summary>
        /// Looks up by cfg.ToString(), so an enum value and its name string address the same entry;
        /// returns helper when the key is absent.
        /// </summary>
        public static object GetProperty(this BarButtonItem i, object cfg, object helper = null)
        {
            return i.UserProperties[cfg.ToString()] != null ? i.UserProperties[cfg.ToString()].Value : helper;
        }

        public static bool ExistProperty(this BarButtonItem last, object attr)
        {
            // Keys are matched by cfg.ToString(), the same as in GetProperty and RemoveProperty.
            return last.UserProperties[attr.ToString()] !=null;
        }

        /// <summary>
        /// Returns true whether or not the key existed.
        /// </summary>
        public static bool RemoveProperty(this BarButtonItem instance, object cfg)
        {
            instance.UserProperties.Remove(cfg.ToString());
            return true;
        }

        /// <summary>
        /// false maps to Never, which hides the item everywhere rather than only in one bar.
        /// </summary>
        public static void SetVisible(this BarButtonItem setup,bool readcaller)
        {
            setup.Visibility = readcaller ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
    }
}
