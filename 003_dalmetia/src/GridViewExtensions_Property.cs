/*
 * Forwards a key/value store to a GridView's GridControl, so every view on the same control shares
 * one store. PrintUserData reads that store from the control's Tag as a dictionary. Each method
 * returns false or the fallback when the view or its control is null.
 */
using System.Collections.Generic;
using System.Diagnostics;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    // For Control Attribute Property
    public static class GridViewExtensions_Property
    {
        public static bool SetProperty(this GridView view, object key, object value)
        {
            if (view == null || view.GridControl == null)
                return false;

            // Returns true whenever a view and control exist, whatever the store does with the
            // value.
            view.GridControl.SetProperty(key, value);
            return true;
        }

        public static object GetProperty(this GridView view, object key, object fallback = null)
        {
            // Existence is checked first, so a missing key returns the fallback without calling
            // GetProperty.
            if (view == null || view.GridControl == null || !view.GridControl.ExistProperty(key))
                return fallback;
            return view.GridControl.GetProperty(key, fallback);
        }

        public static bool ExistProperty(this GridView view, object key)
        {
            if (view == null || view.GridControl == null || !view.GridControl.ExistProperty(key))
                return false;
            return true;
        }

        public static bool RemoveProperty(this GridView view, object key)
        {
            if (view == null || view.GridControl == null || !view.GridControl.ExistProperty(key))
                return false;

            view.GridControl.RemoveProperty(key);
            return true;
        }

        /// <summary>
        /// Writes each value kept by SetProperty to the debug output, one "key = value" line each.
        /// </summary>
        public static void PrintUserData(this GridView view)
        {
            Dictionary<object, object> dic = view == null || view.GridControl == null ? null : view.GridControl.Tag as Dictionary<object, object>;
            if (dic == null)
                return;
            foreach (KeyValuePair<object, object> pair in dic)
                Debug.WriteLine(pair.Key + " = " + pair.Value);
        }
    }
}
