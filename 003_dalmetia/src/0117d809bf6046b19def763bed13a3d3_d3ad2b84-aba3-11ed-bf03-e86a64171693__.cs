using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GridViewExtensions_SetColumnTextCenter
    {
        /// <summary>
        /// Centers both the cell text and the header of each column named in a '|'-separated list,
        /// so "Name|Age" centers both columns. Names with no matching column are skipped, and a
        /// null list throws on Split.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetColumnTextCenter(this GridView setup, string selection)
        {
            ((Action<GridView, string>)delegate (GridView view, string fields)
            {
                string[] array = fields.Split(new char[]
                {
                    '|'
                });
                foreach (string text in array)
                {
                    GridColumn gridColumn;
                    // The Count check keeps First from throwing when no column has this FieldName;
                    // when several match, the first one is used.
                    if ((from o in view.Columns
                         let fieldName = o.FieldName
                         where fieldName == text
                         select o).Count<GridColumn>() == 0)
                    {
                        gridColumn = null;
                    }
                    else
                    {
                        gridColumn = (from o in view.Columns
                                      let fieldName = o.FieldName
                                      where fieldName == text
                                      select o).First<GridColumn>();
                    }
                    GridColumn gridColumn2 = gridColumn;
                    if (gridColumn2 != null)
                    {
                        gridColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    }
                }
            })(setup, selection);
        }
    }
    public static class GridViewExtensions_ZeroDecimalValueNoDisplay
    {
        /// <summary>
        /// Each call adds one more CustomDrawCell handler. Only the text drawn in the cell is
        /// blanked; the cell value itself stays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_ZeroDecimalValueNoDisplay(this GridView instance, List<string> counter)
        {
            GridView view = instance;
            view.CustomDrawCell += delegate (object sender, RowCellCustomDrawEventArgs e)
            {
                if (e.Column != null)
                {
                    List<string> tipUIElements = counter;
                    int num;
                    // A null field list hides nothing in any column.
                    if (tipUIElements == null)
                    {
                        num = 0;
                    }
                    else
                    {
                        num = ((from o in tipUIElements
                                where o == e.Column.FieldName
                                select o).Count<string>() > 0 ? 1 : 0);
                    }
                    bool flag = num != 0;
                    if (flag)
                    {
                        // The parsed value is compared rather than the text, so "0", "0.00" and
                        // "0.0000" are all hidden.
                        if (e.DisplayText.TryParseToDecimal(out var _val, default(decimal)) && _val == decimal.Zero)
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                }
            };
        }
    }
    public static class GridViewExtensions_ZeroIntValueNoDisplay
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_ZeroIntValueNoDisplay(this GridView res, List<string> cont)
        {
            GridView view = res;
            view.CustomDrawCell += delegate (object sender, RowCellCustomDrawEventArgs e)
            {
                if (e.Column != null)
                {
                    List<string> LogisticsFieldList = cont;
                    int num;
                    if (LogisticsFieldList == null)
                    {
                        num = 0;
                    }
                    else
                    {
                        num = ((from o in LogisticsFieldList
                                where o == e.Column.FieldName
                                select o).Count<string>() > 0 ? 1 : 0);
                    }
                    bool flag = num != 0;
                    if (flag)
                    {
                        // Only text that parses as an int and equals zero is hidden; all other
                        // text shows as is.
                        if (e.DisplayText.TryParseToInt(out var _val, default(int)) && _val == 0)
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                }
            };
        }
    }
    public static class GridViewExtensions_XIntValueNoDisplay
    {
        /// <summary>
        /// Blanks the shown text of cells in the listed columns when it equals the given number
        /// written as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_XIntValueNoDisplay(this GridView asset, int no__caller, List<string> c)
        {
            GridView view = asset;
            view.CustomDrawCell += delegate (object sender, RowCellCustomDrawEventArgs e)
            {
                if (e.Column != null)
                {
                    List<string> list = c;
                    int num;
                    if (list == null)
                    {
                        num = 0;
                    }
                    else
                    {
                        num = ((from o in list
                                where o == e.Column.FieldName
                                select o).Count<string>() > 0 ? 1 : 0);
                    }
                    bool flag = num != 0;
                    if (flag)
                    {
                        // This compares text, not numbers, so any display format on the column
                        // stops the match; with 5, the text "5" is hidden but "5.00" or "005" is
                        // not.
                        if (e.DisplayText == no__caller.ToString())
                        {
                            e.DisplayText = string.Empty;
                        }
                    }
                }
            };
        }
    }
    public static class GridViewSetting_ReadColumnGray
    {
        /// <summary>
        /// Paints the listed columns with ExamInfo.EaseBGColor on data rows. A null or empty list
        /// shades nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_ReadColumnGray(this GridView reference, List<string> cust, bool ignorerule = false)
        {
            GridView view = reference;
            view.RowCellStyle += delegate (object sender, RowCellStyleEventArgs e)
            {
                // Negative handles belong to group rows and other non-data rows, which keep their
                // own look.
                if (e.RowHandle < 0)
                {
                    return;
                }
                // The first data row, handle 0, is never shaded, even when its column is in the
                // list.
                if (e.RowHandle == 0)
                {
                    return;
                }
                List<string> list = cust;
                bool m_ClientModel;
                if (list == null)
                {
                    m_ClientModel = false;
                }
                else
                {
                    m_ClientModel = list.Count > 0;
                }
                if (m_ClientModel)
                {
                    if ((from o in cust
                         where o == e.Column.FieldName
                         select o).Count<string>() > 0)
                    {
                        e.Appearance.Assign(new AppearanceObject
                        {
                            BackColor = ExamInfo.EaseBGColor
                        });
                        return;
                    }
                }
            };
        }
    }
    public static class GridViewSetting_WideOrNarrow
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetWideTable(this GridView init)
        {
            GridViewActualize.ControlforTableScalebyWide(init);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetNarrowTable(this GridView reference)
        {
            GridViewActualize.ControlforTableScalebynarrow(reference);
        }
    }

    public class DesktopHelper
    {
        /// <summary>
        /// Puts a shortcut named task to this program on the user's desktop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateDesktopShortCut(string task)
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            CreateShortcutFile(desktop, task, System.Windows.Forms.Application.ExecutablePath);
        }

        /// <summary>
        /// Writes a shortcut named cust in the folder value to the program template, with
        /// instance2 as its description: a freedesktop launcher (.desktop) where paths use '/',
        /// else an Internet shortcut (.url), both plain text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateShortcutFile(string value, string cust, string template, string instance2 = "")
        {
            System.IO.Directory.CreateDirectory(value);
            string text;
            string fileName;
            if (System.IO.Path.DirectorySeparatorChar == '/')
            {
                fileName = cust + ".desktop";
                string exec = template.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? "mono \"" + template + "\"" : "\"" + template + "\"";
                text = "[Desktop Entry]\nType=Application\nName=" + cust + "\nComment=" + instance2
                    + "\nExec=" + exec + "\nPath=" + System.IO.Path.GetDirectoryName(template) + "\n";
            }
            else
            {
                fileName = cust + ".url";
                text = "[InternetShortcut]\r\nURL=file:///" + template.Replace('\\', '/') + "\r\nWorkingDirectory=" + System.IO.Path.GetDirectoryName(template) + "\r\n";
            }
            System.IO.File.WriteAllText(System.IO.Path.Combine(value, fileName), text);
        }
    }
    public class LogFactory
    {
        /// <summary>
        /// Tells the main window's run log, and the debug log, that data is being requested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddLog数据请求中2()
        {
            AddLog("数据请求中...");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddLog数据加载完成()
        {
            AddLog("数据加载完成");
        }

        private static void AddLog(string text)
        {
            ixnotia.Util.StatusMsgHelper.SendStatusLog(text, System.Drawing.Color.Blue);
            ixnotia.BRIVONOR.Log.Instance.Debug(text, true);
        }
    }
}
