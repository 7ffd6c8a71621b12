/*
 * Converts between pixels and a unit of 0.1 mm, 254 to the inch, using the screen's horizontal
 * DPI, and measures text drawn on a form. Both conversions call DpiX each time, which opens a
 * screen Graphics and prefers the GDI GetDeviceCaps value over the one Graphics reports.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace dalmetia
{
    public class MeasureHelper
    {
        /// <summary>
        /// 执行字串长度计算返回计算尺寸
        /// </summary>
        /// <param name="g">用来计算的窗体句柄</param>
        /// <param name="s">需要计算的字符串</param>
        /// <param name="f">需要计算的字符串的字型</param>
        /// <returns>返回计算出的字符串大小</returns>
        public static SizeF MeasureString(Form g, string s, Font f)
        {
            // The Graphics is disposed when the measurement returns.
            using (Graphics graphics = g.CreateGraphics())
            {
                return graphics.MeasureString(s, f);
            }
        }

        /// <summary>
        /// SMM单位向像素转换：一个单位为0.1毫米，254个单位为一英寸
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int LM2Pixel(double value)
        {
            // At 96 DPI, 254 units (one inch) give 96 pixels, and 10 units give 3.78, rounded to
            // 4; an exact .5 rounds to the even integer.
            return (int)Math.Round(value * DpiX() / 254.0);
        }

        /// <summary>
        /// 像素向SMM单位转换
        /// </summary>
        /// <param name="pixel"></param>
        /// <returns></returns>
        public static double Pixel2LM(int pixel)
        {
            // Not an exact inverse of LM2Pixel: at 96 DPI, 4 pixels give 10.58 units, not 10.
            return pixel * 254.0 / DpiX();
        }

        /// <summary>
        /// The screen's horizontal dots per inch: gdi32 LOGPIXELSX (88) where gdi32 is, else what
        /// the screen's Graphics reports.
        /// </summary>
        private static float DpiX()
        {
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                float dpi = graphics.DpiX;
                IntPtr hdc = graphics.GetHdc();
                try
                {
                    // A result of zero or less keeps the Graphics value.
                    int caps = EnableCallback(hdc, 88);
                    if (caps > 0) dpi = caps;
                }
                catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
                {
                }
                finally
                {
                    // Runs in finally so the device context is returned even when the native call
                    // throws.
                    graphics.ReleaseHdc(hdc);
                }
                return dpi;
            }
        }

        internal static MeasureHelper ChangeVisitor;

        /// <summary>
        /// The first argument is a device context, the second the capability index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        static extern int EnableCallback(IntPtr init, int caller_count);

        static internal bool UpdateVisitor()
        {
            return (true);
        }

        static internal MeasureHelper PopVisitor()
        {
            return (null);
        }

        static internal void PostVisitor()
        {
        }

        static internal void ResolveVisitor()
        {
        }

        static internal void EnableVisitor()
        {
        }

        static internal void CallVisitor()
        {
        }

        static MeasureHelper()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            EnableVisitor();
            PostVisitor();
            CallVisitor();
        }
    }
}
