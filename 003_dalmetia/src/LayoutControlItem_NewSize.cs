using DevExpress.XtraLayout;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class LayoutControlItem_NewSize
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetNewMaxWidth(this LayoutControlItem first, int token_length)
        {
            Size size = first.MaxSize;
            size.Width = token_length;
            first.MaxSize = size;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetNewMinWidth(this LayoutControlItem info, int reg_max)
        {
            Size size = info.MinSize;
            size.Width = reg_max;
            info.MinSize = size;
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
