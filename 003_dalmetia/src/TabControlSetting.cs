using dalmetia.Strategies;
using DevExpress.XtraTab;
using System.Windows.Forms;

namespace dalmetia
{
    public class TabControlSetting
    {
        /// <summary>
        /// Places the control at (3,3) with a size of 100x35.
        /// </summary>
        public static void ShowTabOption(TabControl info)
        {
            info.Location = new System.Drawing.Point(3, 3);
            info.Size = new System.Drawing.Size(100, 35);
        }
        /// <summary>
        /// Sets the same bounds as ShowTabOption and hides the tab headers (flat, 0 x 1 pixels), so
        /// only the pages show.
        /// </summary>
        public static void HidTabOption(TabControl i)
        {
            i.Location = new System.Drawing.Point(3, 3);
            i.Size = new System.Drawing.Size(100, 35);
            i.Appearance = TabAppearance.FlatButtons;
            i.ItemSize = new System.Drawing.Size(0, 1);
            i.SizeMode = TabSizeMode.Fixed;
        }
    }
}
