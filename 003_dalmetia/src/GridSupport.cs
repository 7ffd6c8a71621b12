using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    /// <summary>
    /// 简单列模型，供CreateBySimple使用
    /// </summary>
    public class TColumnModel
    {
    }

    /// <summary>
    /// 宽表与窄表：宽表列按自身宽度横向滚动，窄表列挤满表格宽度
    /// </summary>
    public static class GridViewActualize
    {
        public static void ControlforTableScalebyWide(GridView view)
        {
            view.OptionsView.ColumnAutoWidth = false;
        }

        public static void ControlforTableScalebynarrow(GridView view)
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
    }

    /// <summary>
    /// 当前的编辑表单布局，未设置时为null
    /// </summary>
    public static class LayoutiOS_View
    {
        public static object Item { get; set; }
    }

    /// <summary>
    /// 表格的自定义编辑表单
    /// </summary>
    public class EditFormUserControlNew : DevExpress.XtraGrid.Views.Grid.EditFormUserControl
    {
    }

    public static class JobInitHelper
    {
        /// <summary>
        /// The grid configuration of the running job; none is registered, so BestFitScale falls
        /// back to FastFitEx.
        /// </summary>
        public static IGridConfBase GetParam()
        {
            return null;
        }
    }

    public enum ENullStatus
    {
        None = 0,
        NotNull = 1,
        Required = 2,
    }

    public class NullException
    {
    }

    /// <summary>
    /// 表格列配置，说明该列是否必填
    /// </summary>
    public interface IGridConfColBase
    {
        ENullStatus CastNullException(NullException e);
    }

    public static class IGridConfBaseExtensions
    {
        /// <summary>
        /// The configuration row at the given index of JArrGridConf (zero-based, or one-based when
        /// zeroBased is false); null when there is none.
        /// </summary>
        public static object ItemsById(this IGridConfBase conf, int id, bool zeroBased)
        {
            JArray rows = conf == null ? null : conf.JArrGridConf;
            int index = zeroBased ? id : id - 1;
            if (rows == null || index < 0 || index >= rows.Count)
                return null;
            return rows[index];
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
        public static FormModes GetFormModes(Form form)
        {
            return new FormModes();
        }

        public static FormModes GetFormModesByExpression(Func<bool> expression)
        {
            return new FormModes();
        }

        public static FormModes GetFormModesPsi(Form form)
        {
            return new FormModes();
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
        /// Placeholder: the grid needs no preparation before the view binds its data request.
        /// </summary>
        public static void BindEvent_AjaxDataRequest(this GridControl control)
        {
        }
    }
}
