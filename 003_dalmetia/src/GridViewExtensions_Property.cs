using System.Collections.Generic;
using System.Diagnostics;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    // For Control Attribute Property
    public static class GridViewExtensions_Property
    {
        /// <summary>
        /// Values are stored on the GridControl, not the view. Returns false only when there is no
        /// view or no control.
        /// </summary>
        public static bool SetProperty(this GridView asset, object cust, object temp)
        {
            if (asset == null || asset.GridControl == null)
                return false;

            asset.GridControl.SetProperty(cust, temp);
            return true;
        }

        /// <summary>
        /// The fallback is returned when the view, its control or the key is missing.
        /// </summary>
        public static object GetProperty(this GridView instance, object cust, object consumer = null)
        {
            if (instance == null || instance.GridControl == null || !instance.GridControl.ExistProperty(cust))
                return consumer;
            return instance.GridControl.GetProperty(cust, consumer);
        }

        public static bool ExistProperty(this GridView task, object second)
        {
            if (task == null || task.GridControl == null || !task.GridControl.ExistProperty(second))
                return false;
            return true;
        }

        /// <summary>
        /// Returns false when there was nothing to remove.
        /// </summary>
        public static bool RemoveProperty(this GridView setup, object visitor)
        {
            if (setup == null || setup.GridControl == null || !setup.GridControl.ExistProperty(visitor))
                return false;

            setup.GridControl.RemoveProperty(visitor);
            return true;
        }

        /// <summary>
        /// Writes each value kept by SetProperty to the debug output, one "key = value" line each.
        /// </summary>
        public static void PrintUserData(this GridView key)
        {
            Dictionary<object, object> dic = key == null || key.GridControl == null ? null : key.GridControl.Tag as Dictionary<object, object>;
            if (dic == null)
                return;
            foreach (KeyValuePair<object, object> pair in dic)
                Debug.WriteLine(pair.Key + " = " + pair.Value);
        }
    }
}
