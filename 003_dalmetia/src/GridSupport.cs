using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    /// <summary>
    /// 简单列模型，供CreateBySimple使用：字段名、标题，宽度为0时取列的默认宽度
    /// </summary>
    public class TColumnModel
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
    }

    /// <summary>
    /// 宽表与窄表：宽表列按自身宽度横向滚动，窄表列挤满表格宽度
    /// </summary>
    public static class GridViewTableScale
    {
        public static void ScaleByWide(GridView view)
        {
            view.OptionsView.ColumnAutoWidth = false;
        }

        public static void ScaleByNarrow(GridView view)
        {
            view.OptionsView.ColumnAutoWidth = true;
        }
    }

    /// <summary>
    /// 全局的表格自适应事件，订阅者在表格需要重新适应时收到通知
    /// </summary>
    public static class BestSmoothFit
    {
        public static event EventHandler ReflectEvent;

        public static event EventHandler RunEvent;

        /// <summary>
        /// 通知订阅的表格按标题重新适应列宽
        /// </summary>
        public static void Reflect(object sender)
        {
            EventHandler handler = ReflectEvent;
            if (handler != null)
                handler(sender, EventArgs.Empty);
        }

        /// <summary>
        /// 通知订阅的表格按当前任务的表格配置(JobInitHelper.GetParam)重新缩放列宽
        /// </summary>
        public static void Run(object sender)
        {
            EventHandler handler = RunEvent;
            if (handler != null)
                handler(sender, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 当前的编辑表单布局，未设置时每次取一个新的EditFormUserControlNew
    /// </summary>
    public static class LayoutiOS_View
    {
        private static object m_Item;

        public static object Item
        {
            get { return m_Item ?? new EditFormUserControlNew(); }
            set { m_Item = value; }
        }
    }

    /// <summary>
    /// 表格的自定义编辑表单
    /// </summary>
    public class EditFormUserControlNew : DevExpress.XtraGrid.Views.Grid.EditFormUserControl
    {
    }

    public static class JobInitHelper
    {
        private static IGridConfBase m_Param;

        /// <summary>
        /// The grid configuration of the running job, as SetParam left it; null until a job sets
        /// one, and BestFitScale then falls back to FastFitEx.
        /// </summary>
        public static IGridConfBase GetParam()
        {
            return m_Param;
        }

        public static void SetParam(IGridConfBase conf)
        {
            m_Param = conf;
        }
    }

    public enum ENullStatus
    {
        None = 0,
        NotNull = 1,
        Required = 2,
    }

    /// <summary>
    /// 必填列为空时的异常，FieldName为该列的字段名
    /// </summary>
    public class NullException : Exception
    {
        public string FieldName { get; set; }

        public override string Message
        {
            get { return $"{FieldName} 不能为空"; }
        }
    }

    /// <summary>
    /// 表格列配置：标题、宽度、是否显示，说明该列是否必填
    /// </summary>
    public interface IGridConfColBase
    {
        string FieldName { get; }
        string Caption { get; }
        int Width { get; }
        bool Visible { get; }
        ENullStatus CastNullException(NullException e);
    }

    /// <summary>
    /// One column row of a grid configuration, read under the library's keys (ColumnConf,
    /// ColumnMetaConf) or, where those are absent, the configuration table's (BUSINESS_FIELD_NAME,
    /// FIELD_CAPTION, HIDE_FIELD_DEFAULT_Y_N, ONLYSHOW, DISPLAY_WIDTH). Flags read true for
    /// true, "Y" or 1.
    /// </summary>
    public class GridConfCol : IGridConfColBase
    {
        public GridConfCol(JObject row)
        {
            Row = row ?? new JObject();
        }

        public JObject Row { get; private set; }

        public string FieldName { get { return Text(ColumnConf.FieldName, "BUSINESS_FIELD_NAME"); } }
        public string Name { get { return Text(ColumnConf.Name); } }
        public string Caption { get { return Text(ColumnConf.Caption, ColumnMetaConf.ShowCaption, ColumnMetaConf.StdCaption, "FIELD_CAPTION") ?? FieldName; } }
        public int Width { get { return Number(ColumnConf.Width, ColumnMetaConf.DefWidth, "DISPLAY_WIDTH") ?? 0; } }
        public int MinWidth { get { return Number(ColumnConf.MinWidth) ?? 0; } }
        public int MaxWidth { get { return Number(ColumnConf.MaxWidth) ?? 0; } }
        public bool Visible { get { return Flag(ColumnConf.Visible, ColumnMetaConf.IsChecked) ?? Text("HIDE_FIELD_DEFAULT_Y_N") != "Y"; } }
        public bool Editable { get { return Flag(ColumnMetaConf.IsEditCol) ?? Text("ONLYSHOW") != "Y"; } }
        public bool IsFixedCol { get { return Flag(ColumnMetaConf.IsFixedCol) ?? false; } }
        public bool IsExported { get { return Flag(ColumnConf.IsExported) ?? true; } }
        /// <summary>One of the ColumnType names, lower case; null when not given.</summary>
        public string DataType { get { return Text(ColumnConf.DataTypeName)?.ToLower(); } }
        /// <summary>The decimal places a number shows; null when not given.</summary>
        public int? DotRound { get { return Number(ColumnMetaConf.DotRound); } }
        /// <summary>The footer summary, by SummaryItemType name (Sum, Count, Min, Max, Average).</summary>
        public SummaryItemType FooterStat
        {
            get
            {
                SummaryItemType type;
                return Enum.TryParse(Text(ColumnMetaConf.FooterStat), true, out type) ? type : SummaryItemType.None;
            }
        }

        /// <summary>
        /// The column's NullStatus (an ENullStatus name or number; None when not given); e gets
        /// the column's field name.
        /// </summary>
        public ENullStatus CastNullException(NullException e)
        {
            if (e != null)
                e.FieldName = FieldName;
            ENullStatus status;
            return Enum.TryParse(Text(ColumnConf.NullStatus), true, out status) ? status : ENullStatus.None;
        }

        private string Text(params string[] keys)
        {
            JToken token = keys.Select(o => Row[o]).FirstOrDefault(o => o != null && o.Type != JTokenType.Null);
            return token == null ? null : token.ToString();
        }

        private int? Number(params string[] keys)
        {
            decimal value;
            return decimal.TryParse(Text(keys), out value) ? (int?)(int)value : null;
        }

        private bool? Flag(params string[] keys)
        {
            string text = Text(keys);
            if (text == null)
                return null;
            return text == "Y" || text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
    }

    public static class IGridConfBaseExtensions
    {
        /// <summary>
        /// The configuration row of JArrGridConf whose field name is id (ignoring case when asked);
        /// null when there is none.
        /// </summary>
        public static IGridConfColBase ItemsById(this IGridConfBase conf, string id, bool ignoreCase)
        {
            JArray rows = conf == null ? null : conf.JArrGridConf;
            if (rows == null || string.IsNullOrEmpty(id))
                return null;
            StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return rows.OfType<JObject>().Select(o => new GridConfCol(o)).FirstOrDefault(o => string.Equals(o.FieldName, id, comparison));
        }
    }

    /// <summary>
    /// 语言与列表工具
    /// </summary>
    public static class RA
    {
        public static class Lng
        {
            /// <summary>
            /// No translation table ships, so the text comes back as given.
            /// </summary>
            public static string TR(string text)
            {
                return text;
            }
        }

        /// <summary>
        /// The parts of text around each separator; an empty text gives the single part empty.
        /// </summary>
        public static List<string> ListX(string text, string separator, string empty)
        {
            if (string.IsNullOrEmpty(text))
                return new List<string> { empty };
            return text.Split(new string[] { separator }, StringSplitOptions.None).ToList();
        }
    }

    /// <summary>
    /// 窗体的只读列与可写列
    /// </summary>
    public class FormModes
    {
        public List<string> View { get; set; } = new List<string>();
        public List<string> Edit { get; set; } = new List<string>();
    }

    public static class UIMode
    {
        /// <summary>
        /// The columns the form's IForm.OpModeInfo names: its UniRead codes in View, its UniWrite
        /// codes in Edit; both empty for a form that is no IForm.
        /// </summary>
        public static FormModes GetFormModes(Form form)
        {
            FormModes modes = new FormModes();
            IForm owner = form as IForm;
            if (owner == null || owner.OpModeInfo == null)
                return modes;
            foreach (KeyValuePair<string, UniModeTime> code in owner.OpModeInfo.AuthCodes)
                (code.Value == UniModeTime.UniWrite ? modes.Edit : modes.View).Add(code.Key);
            return modes;
        }

        /// <summary>
        /// The columns of the active form, as the expression allows: when it returns false the
        /// form's write columns are read-only too.
        /// </summary>
        public static FormModes GetFormModesByExpression(Func<bool> expression)
        {
            FormModes modes = GetFormModes(Form.ActiveForm);
            if (expression != null && !expression())
            {
                modes.View.AddRange(modes.Edit);
                modes.Edit.Clear();
            }
            return modes;
        }

        /// <summary>
        /// The PSI modes name the same columns as the plain ones.
        /// </summary>
        public static FormModes GetFormModesPsi(Form form)
        {
            return GetFormModes(form);
        }
    }

    public enum UniModeTime
    {
        UniRead = 0,
        UniWrite = 1,
    }

    /// <summary>
    /// 窗体的权限码
    /// </summary>
    public class FormOpModeInfo
    {
        public Dictionary<string, UniModeTime> AuthCodes { get; } = new Dictionary<string, UniModeTime>();

        public ICollection<string> AuthCodes_Keys
        {
            get { return AuthCodes.Keys; }
        }
    }

    public interface IForm
    {
        FormOpModeInfo OpModeInfo { get; }
    }

    public enum EGridViewFontStyle
    {
        [Description("常规")]
        Regular = 0,
        [Description("粗体")]
        Bold = 1,
        [Description("斜体")]
        Italic = 2,
        [Description("下划线")]
        Underline = 4,
    }

    public static class GridViewExtensions_Column
    {
        /// <summary>
        /// Adds a visible column at the end and hands it with its index to the callback.
        /// </summary>
        public static bool AddColumn(this GridView view, Action<GridColumn, int> callback = null)
        {
            if (view == null)
                return false;
            GridColumn column = new GridColumn();
            view.Columns.Add(column);
            column.Visible = true;
            column.VisibleIndex = view.Columns.Count - 1;
            if (callback != null)
                callback(column, view.Columns.Count - 1);
            return true;
        }

        /// <summary>
        /// Each column as wide as its caption.
        /// </summary>
        public static void FastFit(this GridView view)
        {
            if (view == null || view.GridControl == null)
                return;
            foreach (GridColumn column in view.Columns)
            {
                column.Width = TextRenderer.MeasureText(column.Caption ?? "", view.GridControl.Font).Width + 20;
            }
        }

        /// <summary>
        /// FastFit, then the first column takes up the rest of the grid width.
        /// </summary>
        public static void FastFitEx(this GridView view)
        {
            if (view == null || view.GridControl == null || view.Columns.Count == 0)
                return;
            view.FastFit();
            view.BestFitEx(view.GridControl.Width, 0);
        }
    }

    /// <summary>
    /// 表格控件的属性包，值原样保存在Tag中的字典里
    /// </summary>
    public static class GridControlExtensions_Property
    {
        public static bool SetProperty(this GridControl control, object key, object value)
        {
            var dic = control.Tag as Dictionary<object, object>;
            if (dic == null)
            {
                dic = new Dictionary<object, object>();
                control.Tag = dic;
            }
            dic[key] = value;
            return true;
        }

        public static object GetProperty(this GridControl control, object key, object fallback = null)
        {
            var dic = control.Tag as Dictionary<object, object>;
            if (dic == null || !dic.ContainsKey(key))
                return fallback;
            return dic[key];
        }

        public static bool ExistProperty(this GridControl control, object key)
        {
            var dic = control.Tag as Dictionary<object, object>;
            return dic != null && dic.ContainsKey(key);
        }

        public static bool RemoveProperty(this GridControl control, object key)
        {
            var dic = control.Tag as Dictionary<object, object>;
            return dic != null && dic.Remove(key);
        }

        /// <summary>
        /// Keeps the time of the grid's last data request under _refresh_time: it is stamped each
        /// time the grid is shown or hidden, before the view's data request runs.
        /// </summary>
        public static void BindEvent_AjaxDataRequest(this GridControl control)
        {
            control.VisibleChanged += (sender, e) => control.SetProperty(GridViewExtensions_DataSource._refresh_time, DateTime.Now);
        }
    }
}
