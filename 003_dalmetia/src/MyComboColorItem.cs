/*
 * Holds one color choice for a combo box: display text, an attached value and a Color, with
 * ToString giving the text the list shows.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    /// <summary>
    /// 自定义颜色填充类型——正式生产版
    /// </summary>
    public class MyComboColorItem
    {
        public string Text { get; set; }        // 上抛数据
        public object Value { get; set; }       // 上抛数据
        public Color ColorObj { get; set; } // 上抛数据

        public MyComboColorItem() {
            ColorObj = Color.White;             // 给实例化时初始化数据
        }

        /// <summary>
        /// The default new Color() is Color.Empty, not White, so an item built here without a color
        /// differs from one made by the parameterless constructor.
        /// </summary>
        public MyComboColorItem(string asset, object counter, Color serv = new Color()) {
            Text = asset;                        // 填充自定义数据
            Value = counter;                     // 填充自定义数据
            ColorObj = serv;                     // 填充自定义数据
        }

        public override string ToString() {         // 下拉框中的文字表述
            return Text;
        }
    }
}
