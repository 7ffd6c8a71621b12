/*
 * Extension methods that change only the width of a layout item's maximum or minimum size and keep
 * its height; AddControlToRightSide uses them to bound a new item's width.
 */
using DevExpress.XtraLayout;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class LayoutControlItem_NewSize
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetNewMaxWidth(this LayoutControlItem item, int width)
        {
            // Size is a struct, so the changed copy must be assigned back for the item to see the
            // new width.
            Size size = item.MaxSize;
            size.Width = width;
            item.MaxSize = size;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetNewMinWidth(this LayoutControlItem item, int width)
        {
            Size size = item.MinSize;
            size.Width = width;
            item.MinSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AddVisitor()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifyVisitor()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalculateVisitor()
        {
        }
    }
}
