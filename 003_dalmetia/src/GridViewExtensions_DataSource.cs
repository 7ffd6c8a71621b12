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

        /// <summary>
        /// Keeps the list under _real_data_source and shows it in the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_SetRealDataSourceObj<T>(this GridView view, List<T> dataSource)
        {
            view.SetProperty(_real_data_source, dataSource);
            view.GridControl.DataSource = dataSource;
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
        /// Shows the one record as the grid's data (a new T for null). callback is optional and
        /// gets the grid's row count; the work runs on the form's thread when a form is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_BestShowRecord<T>(this GridView view, T record, XtraForm form, System.Action<int> callback = null) where T : new()
        {
            view.XC_BestShowRecordList(new List<T> { record == null ? new T() : record }, form, 1, callback);
        }

        /// <summary>
        /// Shows the records as the grid's data, topped up with new T to at least count rows
        /// (count defaults to 1), and focuses the first. callback is optional and gets the grid's
        /// row count; the work runs on the form's thread when a form is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_BestShowRecordList<T>(this GridView view, List<T> records, XtraForm form, int count = 1, System.Action<int> callback = null) where T : new()
        {
            List<T> list = records ?? new List<T>();
            while (list.Count < count)
                list.Add(new T());
            OnFormThread(form, () =>
            {
                view.XC_SetRealDataSourceObj(list);
                view.TryAutoFocusedByRowHandle<T>(0);
                if (callback != null)
                    callback(view.RowCount);
            });
        }

        /// <summary>
        /// Shows the grid's list again, keeping the focused row, on the form's thread when a form
        /// is given, and stamps _refresh_time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_BestRefreshDataSource<T>(this GridView view, XtraForm form) {
            OnFormThread(form, () =>
            {
                view.BestRefreshDataSource<T>();
                view.SetProperty(_refresh_time, System.DateTime.Now);
            });
        }

        /// <summary>
        /// Switches the grid between the list kept by XC_SetRealDataSourceObj and the empty one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_SwitchDataSource<T>(this GridView view) where T : new()
        {
            List<T> real = view.XC_GetRealDataSource<T>();
            view.GridControl.DataSource = real != null && view.GridControl.DataSource == real ? view.XC_GetEmptyDataSource<T>() : real;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> XC_GetRealDataSource<T>(this GridView view)
        {
            return view.GetProperty(_real_data_source) as List<T>;
        }

        /// <summary>
        /// The empty list kept under _empty_datasource, made on first use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> XC_GetEmptyDataSource<T>(this GridView view)
        {
            List<T> empty = view.GetProperty(_empty_data_source) as List<T>;
            if (empty == null)
            {
                empty = new List<T>();
                view.SetProperty(_empty_data_source, empty);
            }
            return empty;
        }

        private static void OnFormThread(XtraForm form, System.Action action)
        {
            if (form == null)
                action();
            else
                form.DoBestSmooth(action);
        }
    }
}
