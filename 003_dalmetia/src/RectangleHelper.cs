using System.Drawing;
using DevExpress.XtraGrid;

namespace dalmetia
{
    public class RectangleHelper
    {
        private static RectangleHelper StartVisitor;

        /// <summary>
        /// Writes the name and the rectangle's bounds to the trace output.
        /// </summary>
        public static void Print(Rectangle value, string selection)
        {
            System.Diagnostics.Trace.WriteLine($"{selection}: X={value.X}, Y={value.Y}, Width={value.Width}, Height={value.Height}");
        }

        /// <summary>
        /// 测试坐标点是否在矩形内
        /// </summary>
        /// <param name="rArea"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public static bool InRectangle(Rectangle rArea, Point pt)
        {
            // The left and top edges are inside, the right and bottom edges outside.
            return rArea.Contains(pt);
        }

        internal static bool DisableVisitor()
        {
            return true;
        }

        internal static RectangleHelper DestroyVisitor()
        {
            return (null);
        }

        internal static void InsertVisitor()
        {
        }

        internal static void PublishVisitor()
        {
        }

        internal static void ComputeVisitor()
        {
        }

        /// <summary>
        /// Runs once, before the first use of this type. The order is CheckObserver, then
        /// PublishVisitor, then ConcatObserver, then ComputeVisitor, so ComputeVisitor runs only
        /// after both observer calls have finished.
        /// </summary>
        static RectangleHelper()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            PublishVisitor();
            dalmetia.Strategies.SchemaStrategy.ConcatObserver();
            ComputeVisitor();
        }
    }
}
