using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ixnotia.Util
{
    public class ScreenHelper
    {
        private static ScreenHelper ConnectDatabase;

        /// <summary>
        /// 01232021
        /// get sreen size string
        /// </summary>
        /// <returns></returns>
        public static string GetScreenSizeStr()
        {
            var helper = new ScreenHelper();
            var values = helper.GetMonitorDescriptors();
            // Only the first entry is used; with no results from the query the desktop's size is
            // still taken, as ChangeImporter does not use the entry.
            var first = helper.ChangeImporter(values.Count > 0 ? values[0] : null);
            // The width and height are the desktop's pixel size from ChangeImporter, for example
            // "1366*768".
            return $"{first.Width}*{first.Height}";
        }

        /// <summary>
        /// 01232021
        /// get sreen size
        /// </summary>
        /// <returns></returns>
        public static int GetScreenSize()
        {
            const string DEF_SIZE = "1366*768";

            var first = GetScreenSizeStr();
            // Returns 768 only for an exact "1366*768" string and 960 for everything else.
            return string.Equals(first, DEF_SIZE) ? 768 : 960;
        }

        /// <summary>
        /// the EDID descriptors of the monitors, as text
        /// </summary>
        /// <returns></returns>
        private List<string> GetMonitorDescriptors()
        {
            var result = new List<string>();

            var wpName = "\\\\.\\root\\wmi";
            var wpCls = "WmiMonitorBasicDisplayParams";
            var wp = new ManagementObjectSearcher(wpName, $"SELECT * FROM {wpCls}");
            foreach (ManagementObject item in wp.Get())
            {
                // A null property value makes the following ToString call throw
                // NullReferenceException.
                var bytes = (byte[])item.GetPropertyValue("EdidOverrideDescriptors");
                var first = ToUtf8Bytes(bytes.TO_COMBINE());
                result.Add(first.TO_COMBINE());
            }

            return result;
        }

        /// <summary>
        /// the UTF-8 bytes of the text
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private byte[] ToUtf8Bytes(string text)
        {
            return text.TO_CONVERT_BYTES();
        }

        /// <summary>
        /// change importer
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private SizeF ChangeImporter(string item)
        {
            var handle = IntPtr.Zero;
            // IntPtr.Zero gives a Graphics for the whole desktop; the item argument is not used,
            // so every entry yields the same size. The Graphics is not disposed.
            var gfx = Graphics.FromHwnd(handle);
            var size = gfx.VisibleClipBounds.Size;
            return size;
        }

        /// <summary>
        /// 01232021
        /// the display scale in percent
        /// </summary>
        /// <param name="dpi"></param>
        /// <returns></returns>
        private float GetScalePercent(SizeF dpi)
        {
            // Scale percent from horizontal DPI against the 96 DPI baseline: 144 DPI gives 150,
            // 120 gives 125.
            return (dpi.Width / 96) * 100;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int InitDatabase()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FindDatabase()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ScreenHelper UpdateDatabase()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SizeF VisitDatabase(object b, object c)
        {
            return default(SizeF);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float MoveDatabase(object b, SizeF first)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDatabase(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReflectDatabase(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetDatabase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartDatabase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifyDatabase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ViewDatabase()
        {
        }
    }
}
