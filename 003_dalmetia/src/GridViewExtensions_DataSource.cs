using System.Collections.Generic;
using System.Runtime.CompilerServices;
using dalmetia.Infrastructures.Extensions;
using dalmetia.Infrastructures.Infrastructures;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;

namespace dalmetia {
    /// <summary>
    /// Data source helpers for GridView, together with the key strings they share.
    /// </summary>
    public static class GridViewExtensions_DataSource
    {
        public const string _real_data_source = "_real_data_source";
        /// <summary>
        /// The value has no underscore between "data" and "source", unlike the constant's name.
        /// Code that matches the string must use the value, not the name.
        /// </summary>
        public const string _empty_data_source = "_empty_datasource";
        public const string _refresh_time = "_refresh_time";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_SetRealDataSourceObj<T>(this GridView view, List<T> dataSource)
        {
        }

        /// <summary>
        /// Runs once, before the first use of this class. The SchemaStrategy calls come first and
        /// the StateStatus call comes last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridViewExtensions_DataSource()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            dalmetia.Strategies.SchemaStrategy.SetupObserver();
            IncludeField();
            dalmetia.Producers.StateStatus.SortClient();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IncludeField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RemoveField()
        {
            return true;
        }

        /// <summary>
        /// callback is optional and defaults to null. T needs a public parameterless constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_BestShowRecord<T>(this GridView view, T record, XtraForm form, System.Action<int> callback = null) where T : new()
        {
        }

        /// <summary>
        /// count defaults to 1 and callback to null when they are not given. T needs a public
        /// parameterless constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_BestShowRecordList<T>(this GridView view, List<T> records, XtraForm form, int count = 1, System.Action<int> callback = null) where T : new()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_BestRefreshDataSource<T>(this GridView view, XtraForm form) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_SwitchDataSource<T>(this GridView view) where T : new()
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> XC_GetRealDataSource<T>(this GridView view)
        {
            return default(List<T>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> XC_GetEmptyDataSource<T>(this GridView view)
        {
            return default(List<T>);
        }
    }
}
