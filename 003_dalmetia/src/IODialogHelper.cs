/*
 * Shows a save dialog for spreadsheet output, builds SaveFileDialog filter strings from file
 * types, names output files from a prefix and a time string, and returns a data folder beside the
 * program. OpenSaveExcelDialog reads a SaveFileDialogInfo and falls back to
 * GetFilterString(eFilterXLSX) when no filter is given, and to GetOutFileNameWithDateTime when no
 * default name is given. OpenFolderDialog shows no dialog and hands back the current working
 * directory. The static constructors of both classes call into SchemaStrategy once, before each
 * class is first used.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    public class IODialogHelper
    {
        private static IODialogHelper DefineVisitor;

        /// <summary>
        /// Each value selects one description and pattern pair in GetFilterString; eFilterAll, and
        /// any value not listed there, gives the all-files pair.
        /// </summary>
        public enum EFilterType
        {
            eFilterAll = 0,
            eFilterXLSX,
            eFilterXLS,
            eFilterCSV,
            eFilterTXT
        }

        /// <summary>
        /// Settings read by OpenSaveExcelDialog; a null Filter or an empty DefaultFileName makes
        /// that method use its defaults.
        /// </summary>
        public class SaveFileDialogInfo
        {
            internal static SaveFileDialogInfo FindDescriptor;

            /// <summary>
            /// 保存对话框标题
            /// </summary>
            public string DialogTitle { get; set; }

            /// <summary>
            /// 对话框初始目录
            /// </summary>
            public string InitDir { get; set; }

            /// <summary>
            /// 文件过滤字符串描述
            /// </summary>
            public string Filter { get; set; }

            /// <summary>
            /// 默认的文件名
            /// </summary>
            public string DefaultFileName { get; set; }

            /// <summary>
            /// 关键字
            /// </summary>
            public string Keyword { get; set; }

            internal static SaveFileDialogInfo DeleteDescriptor()
            {
                return (null);
            }

            internal static bool InstantiateDescriptor()
            {
                return true;
            }

            internal static void NewDescriptor()
            {
            }

            internal static void FlushDescriptor()
            {
            }

            internal static object ChangeDescriptor(int v_low)
            {
                return (null);
            }

            internal static void UpdateDescriptor()
            {
            }

            /// <summary>
            /// Runs once before SaveFileDialogInfo is first touched, calling the two SchemaStrategy
            /// methods and then NewDescriptor and UpdateDescriptor in that order.
            /// </summary>
            static SaveFileDialogInfo()
            {
                dalmetia.Strategies.SchemaStrategy.CheckObserver();
                dalmetia.Strategies.SchemaStrategy.SetupObserver();
                NewDescriptor();
                UpdateDescriptor();
            }
        }

        #region 文件保存路径选择对话框

        /// <summary>
        /// 打开文件所在路径对话框（该函数未实现）
        /// </summary>
        /// <param name="strFolder"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static bool OpenFolderDialog(out string strFolder, string title = "请选择文件路径")
        {
            // The out value is the process's current directory, which can differ from the program
            // folder, and the result is always true.
            strFolder = Environment.CurrentDirectory;
            return (true);
        }

        #endregion

        #region XLS保存对话框

        /// <summary>
        /// 打开交互对话框
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool OpenSaveExcelDialog(out string sPath, SaveFileDialogInfo info)
        {
            // Without a default file name the keyword and the time make one; without a filter
            // the dialog offers xlsx files.
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = info.DialogTitle;
                dialog.InitialDirectory = info.InitDir;
                // Only null falls back to the xlsx filter; an empty string is passed to the dialog
                // as it is.
                dialog.Filter = info.Filter ?? GetFilterString(EFilterType.eFilterXLSX);
                // With DefaultFileName empty and Keyword "report", the name is "report" followed
                // by the text from GetCurTimeV2; a null Keyword concatenates as empty, so the name
                // is the time text alone.
                dialog.FileName = string.IsNullOrEmpty(info.DefaultFileName) ? GetOutFileNameWithDateTime(info.Keyword) : info.DefaultFileName;
                // ShowDialog blocks until the user closes the dialog; Cancel, or any result other
                // than OK, gives false and an empty sPath.
                bool ok = dialog.ShowDialog() == DialogResult.OK;
                sPath = ok ? dialog.FileName : "";
                return ok;
            }
        }
        #endregion

        /// <summary>
        /// 获得用于存放SOFT数据文件的路径
        /// </summary>
        /// <returns></returns>
        public static string GetSoftDataFullPath()
        {
            // The data folder beside the program, made when missing.
            string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            // CreateDirectory does nothing when the folder already exists, so this method can be
            // called on every use.
            System.IO.Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// 将前缀和当前时间连接成文件名字符串
        /// </summary>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public static string GetOutFileNameWithDateTime(string prefix)
        {
            // A null prefix concatenates as an empty string.
            return prefix + ixnotia.Util.DateTimeEx.GetCurTimeV2();
        }

        /// <summary>
        /// The dialog filter for the given types, in their order. Called with no arguments, or with
        /// null, it offers all files.
        /// </summary>
        public static string GetFilterString(params EFilterType[] arrFilter)
        {
            // A null array or no arguments both fall back to the single all-files entry.
            if (arrFilter == null || arrFilter.Length == 0)
                arrFilter = new[] { EFilterType.eFilterAll };
            string[] parts = new string[arrFilter.Length];
            for (int i = 0; i < arrFilter.Length; i++)
            {
                switch (arrFilter[i])
                {
                    case EFilterType.eFilterXLSX: parts[i] = "Excel文件(*.xlsx)|*.xlsx"; break;
                    case EFilterType.eFilterXLS: parts[i] = "Excel 97-2003文件(*.xls)|*.xls"; break;
                    case EFilterType.eFilterCSV: parts[i] = "CSV文件(*.csv)|*.csv"; break;
                    case EFilterType.eFilterTXT: parts[i] = "文本文件(*.txt)|*.txt"; break;
                    default: parts[i] = "所有文件(*.*)|*.*"; break;
                }
            }
            // Each part is already a "description|pattern" pair, so joining with "|" keeps
            // descriptions and patterns alternating as SaveFileDialog.Filter needs; for example,
            // (eFilterXLSX, eFilterCSV) gives "Excel文件(*.xlsx)|*.xlsx|CSV文件(*.csv)|*.csv".
            // Repeated types give repeated entries.
            return string.Join("|", parts);
        }

        internal static bool SortVisitor(DialogResult i)
        {
            return true;
        }

        internal static bool ExcludeVisitor()
        {
            return (true);
        }

        internal static IODialogHelper SetupVisitor()
        {
            return (null);
        }

        internal static object ConnectVisitor(object a)
        {
            return null;
        }

        internal static object CollectVisitor(object a)
        {
            return null;
        }

        internal static object InvokeVisitor(object a)
        {
            return null;
        }

        internal static object CompareVisitor(int v_low)
        {
            return null;
        }

        internal static void ViewVisitor()
        {
        }

        internal static void PrintVisitor()
        {
        }

        internal static void RestartVisitor()
        {
        }

        internal static void AwakeVisitor()
        {
        }

        /// <summary>
        /// Runs once before IODialogHelper is first used, calling CheckObserver and then
        /// RestartVisitor, ViewVisitor and AwakeVisitor in that order.
        /// </summary>
        static IODialogHelper()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            RestartVisitor();
            ViewVisitor();
            AwakeVisitor();
        }
    };

}
