using System.Windows.Forms;

namespace dalmetia
{
    public static class FlowLayoutPanelExtensions
    {
        /// <summary>
        /// 增加对Fluentlayoutpanel的滚动支持
        /// 额外代价 则是会消耗更大的内存
        /// </summary>
        /// <param name="v"></param>
        public static void BetterSupportScroll(this FlowLayoutPanel v)
        {
            // The handlers get the panel and MouseEventArgs as objects and cast them back.
            WheelScrollHandler.BindWheelScroll(v, ScrollUp, ScrollDown);
        }
        private static void ScrollUp(object first, object token)
        {
            FlowLayoutPanel fp = first as FlowLayoutPanel;
            MouseEventArgs e1 = token as MouseEventArgs;
            // Setting Value outside Minimum to Maximum throws ArgumentOutOfRangeException, so the
            // scroll stops at the top (and at the bottom below).
            fp.VerticalScroll.Value = System.Math.Max(fp.VerticalScroll.Minimum, fp.VerticalScroll.Value - e1.Delta);
        }
        private static void ScrollDown(object reference, object token)
        {
            FlowLayoutPanel fp = reference as FlowLayoutPanel;
            MouseEventArgs e1 = token as MouseEventArgs;
            fp.VerticalScroll.Value = System.Math.Min(fp.VerticalScroll.Maximum, fp.VerticalScroll.Value + e1.Delta);
        }

        /// <summary>
        /// 重置控件原始高度
        /// </summary>
        /// <param name="asset"></param>
        /// <param name="positionvis"></param>
        public static void ResetBestHeight(this FlowLayoutPanel asset,int positionvis = 20)
        {
            // Runs only while the vertical scrollbar is showing.
            if (asset.VerticalScroll.Visible)
            {
                // A collapsed panel gets positionvis per child; 5 controls with the default 20
                // give a height of 100.
                if (asset.Height == 0)
                    asset.Height = positionvis * asset.Controls.Count;
                else
                    asset.Height = asset.Height;
            }
        }
    }
}
