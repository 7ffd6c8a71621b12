/*
 * Colours individual layout items and stretches a background image over a layout's root group.
 */
using DevExpress.XtraLayout;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public static class LayoutExtensions_ItemBackColor
    {
        public static void SetBackColorEx(this EmptySpaceItem instance, Color color)
        {
            instance.AppearanceItemCaption.BackColor = color;
            // The appearance ignores BackColor unless UseBackColor is switched on, so both
            // assignments are needed for the colour to show.
            instance.AppearanceItemCaption.Options.UseBackColor = true;
        }

        public static void SetBackColorEx(this LayoutControlItem instance, Color color)
        {
            instance.AppearanceItemCaption.BackColor = color;
            instance.AppearanceItemCaption.Options.UseBackColor = true;
        }

        public static void SetBackImage(this LayoutControl instance, Image bmp)
        {
            instance.Root.BackgroundImage = bmp;
            instance.Root.BackgroundImageAlignment = ContentAlignment.TopLeft;
            // Stretch scales the image to fill the root group, anchored at its top-left corner.
            instance.Root.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
