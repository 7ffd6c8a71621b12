/*
 * Sets up a DevExpress tab control so that the selected page shows an SVG image in place of its
 * indexed icon. The page that is left gets its icon back.
 */
using dalmetia.Strategies;
using DevExpress.XtraTab;
using System;

namespace dalmetia
{
    public class XtraTabControlSetting
    {
        public static void Setting(XtraTabControl init, bool outputcaller = true)
        {
            // Each control set up here remembers its own page index. -1 means no page is
            // remembered yet.
            int task = -1;
            init.TabPageWidth = 50;
            init.Images = "aaa1.png".Icon16sImages(@"..\resources\18.2-16x16-colored");
            init.SelectedPageChanged += (sender, e) => {
                var page = init.SelectedTabPage;
                // With outputcaller false, every page keeps its icon and no index is remembered.
                if (!outputcaller)
                {
                    return;
                }
                
                // A page's icon index equals its page index, so leaving page 2 restores image 2.
                if (task > -1)
                {
                    init.TabPages[task].ImageIndex = task;
                }
                task = init.TabPages.IndexOf(page);
                page.ImageIndex = -1;
                page.ImageOptions.SvgImage = "aaa1.svg".ImageToSvg(1);
            };

        }
    }
}
