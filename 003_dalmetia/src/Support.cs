using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    public static class Constants
    {
        public const string INVOCATION = "INVOCATION";
        public const string CONTROL = "CONTROL";
    }

    public static class GlobalVars
    {
        public static readonly Color HEADER_BACK_COLOR = Color.FromArgb(45, 85, 135);
        public static readonly Color HEADER_SELECTION_BACK_COLOR = Color.FromArgb(30, 60, 100);
        public static readonly Color SELECTION_BACK_COLOR = Color.FromArgb(200, 220, 245);
    }

    public static class GridColors
    {
        /// <summary>只读列的背景色</summary>
        public static readonly Color ReadOnlyBackColor = Color.FromArgb(235, 235, 235);
    }

    public static class EditExtensions
    {
        /// <summary>下拉列表隔行的背景色</summary>
        public static readonly Color DarkBlue = Color.DarkBlue;
    }

    /// <summary>
    /// 由json构造的下拉项：数组取[值, 文本]，对象取第一、第二个字段，其它取其文本
    /// </summary>
    public class MySqlComboItem : MyComboItem
    {
        /// <summary>
        /// A null token leaves Value and Text unset. An empty array or object fails its own test
        /// and falls to the last branch, so "[]" or "{}" becomes the text.
        /// </summary>
        public MySqlComboItem(JToken token)
        {
            if (token is JArray array && array.Count > 0)
            {
                Value = array[0].ToObject<object>();
                // In a one-element array, the same element is both the value and the text.
                Text = (array.Count > 1 ? array[1] : array[0]).ToString();
            }
            else if (token is JObject obj && obj.Count > 0)
            {
                JProperty[] props = obj.Properties().ToArray();
                Value = props[0].Value.ToObject<object>();
                // The order of JSON fields decides which one is the value and which is the text.
                Text = (props.Length > 1 ? props[1] : props[0]).Value.ToString();
            }
            else if (token != null)
            {
                Value = token.ToObject<object>();
                Text = token.ToString();
            }
        }
    }

    public static class CodeBaseUri
    {
        /// <summary>
        /// The scheme part of an assembly CodeBase, leaving an absolute local path.
        /// </summary>
        public static readonly string FileScheme = Path.DirectorySeparatorChar == '/' ? "file://" : "file:///";
    }

    /// <summary>
    /// 把面板的鼠标滚轮转为上滚/下滚回调，增量取绝对值
    /// </summary>
    public static class WheelScrollHandler
    {
        public static void BindWheelScroll(Control control, Action<object, object> up, Action<object, object> down)
        {
            // The panel takes focus on entry so that it receives the wheel.
            control.MouseEnter += (sender, e) => control.Focus();
            control.MouseWheel += (sender, e) =>
            {
                // Delta is made positive, so handlers get the distance and learn the direction
                // from which callback runs. A zero delta calls neither.
                MouseEventArgs args = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, Math.Abs(e.Delta));
                if (e.Delta > 0)
                    up(control, args);
                else if (e.Delta < 0)
                    down(control, args);
            };
        }
    }

    public static class Log
    {
        public static void LogException(Exception ex)
        {
            // A null exception writes an empty line.
            Trace.WriteLine(ex == null ? "" : ex.ToString());
        }
    }

    /// <summary>
    /// 标记窗体的自定义方法，Text为方法的别名
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class BrivonorDefinedAttribute : Attribute
    {
        public BrivonorDefinedAttribute(string text = "")
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    public static class BrivonorDialogUtils
    {
        public static bool MessageBoxToYes(string text, string caption = "提示")
        {
            // Only Yes returns true.
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }

    public static class StringExtensions_Parse
    {
        public static bool TryParseToDecimal(this string text, out decimal value, decimal fallback)
        {
            // On failure, value becomes fallback rather than the 0 that decimal.TryParse leaves.
            // Parsing uses the current culture.
            if (decimal.TryParse(text, out value))
                return true;
            value = fallback;
            return false;
        }

        public static bool TryParseToInt(this string text, out int value, int fallback)
        {
            // On failure, value becomes fallback rather than the 0 that int.TryParse leaves.
            if (int.TryParse(text, out value))
                return true;
            value = fallback;
            return false;
        }

        /// <summary>The number in the text, or 0.</summary>
        public static int ToIntExt(this string text)
        {
            int value;
            // Null, empty, fractional or out-of-range text all give 0.
            return int.TryParse(text, out value) ? value : 0;
        }

        /// <summary>
        /// An image list holding the named image from the folder (written with either separator),
        /// or a blank 16x16 placeholder when the file is absent.
        /// </summary>
        public static object Icon16sImages(this string name, string folder)
        {
            ImageList list = new ImageList();
            // Backslashes are turned into the platform separator, so Windows-style folder text
            // also resolves on Unix.
            string path = Path.Combine(folder.Replace('\\', Path.DirectorySeparatorChar), name);
            // Image.FromFile keeps the file open while the image is alive.
            list.Images.Add(File.Exists(path) ? Image.FromFile(path) : new Bitmap(16, 16));
            return list;
        }

        /// <summary>Placeholder: no SVG art ships, so the image is a blank one.</summary>
        public static DevExpress.Utils.Svg.SvgImage ImageToSvg(this string name, int index)
        {
            return new DevExpress.Utils.Svg.SvgImage();
        }
    }

    public static class EnumExtensions_Description
    {
        /// <summary>The member's Description, else its name.</summary>
        public static string GetDescription<T>(this T value) where T : struct, Enum
        {
            string name = value.ToString();
            // GetField is null for a value that names no single member, such as combined flags
            // ("A, B") or an undefined number. Such a value returns its ToString text.
            var field = typeof(T).GetField(name);
            var attrs = field == null ? null : (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attrs == null || attrs.Length == 0 ? name : attrs[0].Description;
        }
    }

    /// <summary>
    /// 带按钮的编辑框: the underlined LineEditEx, whose BtnClick is its button
    /// </summary>
    public class ButtonEditEx : LineEditEx
    {
    }

    /// <summary>
    /// 选择对话框的内容区：json的每个字段一个勾选项，字段名为值，字段值为显示文本
    /// </summary>
    public class SelectDialogControl : XtraUserControl
    {
        public void SetData(JObject data)
        {
            this.SuspendLayout();
            this.Controls.Clear();
            // A null object gives no check boxes and a control 24 pixels high.
            JProperty[] props = data == null ? new JProperty[0] : data.Properties().ToArray();
            // Docked to the top in reverse, so the first field comes first.
            foreach (JProperty prop in props.Reverse())
                this.Controls.Add(new CheckEdit { Text = prop.Value.ToString(), Tag = prop.Name, Dock = DockStyle.Top, Height = 24 });
            // Each row is 24 pixels, so 5 fields make the control 120 high.
            this.Height = Math.Max(24, props.Length * 24);
            this.ResumeLayout();
        }

        /// <summary>选中项的值，按显示顺序</summary>
        public List<string> GetSelectedValues()
        {
            // Controls holds the boxes in reverse field order, so reversing gives the fields' own
            // order.
            return this.Controls.OfType<CheckEdit>().Reverse().Where(c => c.Checked).Select(c => (string)c.Tag).ToList();
        }

        public void CheckAll()
        {
            foreach (CheckEdit check in this.Controls.OfType<CheckEdit>())
                check.Checked = true;
        }
    }
}

namespace dalmetia.Infrastructures.Infrastructures
{
    public static class MessageInitializer
    {
        public static void ShowError(string message)
        {
            MsgDialog.Error(message, "错误");
        }
    }
}

namespace dalmetia.Infrastructures.Extensions
{
    public static class TextEditExtensions_Text
    {
        public static string GetText(this TextEdit edit)
        {
            return edit.Text;
        }
    }
}

namespace belebe
{
    public static class gfunc
    {
        public static void PrintDebugLog(int level, string text)
        {
            // Debug.WriteLine is conditional on DEBUG, so this logs nothing when the assembly is
            // built without it.
            System.Diagnostics.Debug.WriteLine($"[{level}] {text}");
        }
    }
}
