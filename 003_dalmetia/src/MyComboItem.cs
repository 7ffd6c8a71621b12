/*
 * A display-text and value pair for list controls, with an optional background color. Text and
 * Caption read and write the same field, as do Value and UserData, so setting either name changes
 * the other.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// Combobox的统一类型
    /// </summary>
    public class MyComboItem
    {
        private string _text;
        private object _value;

        /// <summary>
        /// 显示
        /// </summary>
        public string Text {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _text = value; }
        }
        /// <summary>
        /// 项目值
        /// </summary>
        public object Value {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _value = value; }
        }
        /// <summary>
        /// 用户数据，即项目值
        /// </summary>
        public object UserData {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// 标题，即显示文本
        /// </summary>
        public string Caption {
            get { return _text; }
            set { _text = value; }
        }
        /// <summary>
        /// 背景色，null为默认
        /// </summary>
        public Color? BackColor { get; set; }
        /// <summary>
        /// 构造
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyComboItem() { }
        /// <summary>
        /// 初始化构造
        /// </summary>
        /// <param name="text">显示文本</param>
        /// <param name="value">值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyComboItem(string text, object value) { _text = text; _value = value; }
        /// <summary>
        /// 转换为字符串
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Controls that show items through ToString get an empty string rather than null when
            // no text is set, so an item with no text appears as a blank entry.
            if (_text == null) return "";
            return _text;
        }
    }
}
