/*
 * Holds a set of shared static Color values and the helpers that turn ints, strings or boxed
 * objects into a Color. The static constructor fills every colour field once, in a fixed order,
 * before any static member is first used. It runs the registry and setup calls first, then the
 * plain colours from ParamProperty values, then the semantic colours through StartOrder or
 * GetColorFromName. StartOrder sends an int to GetColorFromInt and any other value, as text, to
 * GetColorFromName.
 */
using System.Drawing;

namespace ixnotia.Util
{
    public class ColorEx
    {
        public const string RedStr = "RED";
        public const string BlueStr = "BLUE";
        public const string GreenStr = "GREEN";
        public const string BlackStr = "BLACK";
        public const string WhiteStr = "WHITE";
        public const string YellowStr = "YELLOW";
        public const string BrownStr = "BROWN";
        public const string CyanStr = "CYAN";
        public const string GrayStr = "GRAY";

        public static Color Red;
        public static Color Blue;
        public static Color Green;
        public static Color Black;
        public static Color White;
        public static Color Yellow;
        public static Color Brown;
        public static Color Cyan;

        public static Color Primary;
        public static Color Success;
        public static Color Info;
        public static Color Warning;
        public static Color Danger;
        public static Color Gray;

        internal static ColorEx FindOrder;

        /// <summary>
        /// If any step here throws, the type fails to initialise and every later access to ColorEx
        /// raises TypeInitializationException.
        /// </summary>
        static ColorEx()
        {
            ixnotia.Managers.ValManager.CloneRegistry();
            ReflectOrder();
            MoveOrder();
            ResetOrder();
            SetOrder();
            Red = ParamProperty.CompareBroadcaster(ParamProperty.AssetReg);
            Blue = ParamProperty.CompareBroadcaster(ParamProperty.ConcatReg);
            Green = ParamProperty.CompareBroadcaster(ParamProperty.PrintReg);
            Black = ParamProperty.CompareBroadcaster(ParamProperty.StopMethod);
            White = ParamProperty.CompareBroadcaster(ParamProperty.RevertReg);
            Yellow = ParamProperty.CompareBroadcaster(ParamProperty.IncludeStrategy);
            Brown = ParamProperty.CompareBroadcaster(ParamProperty.TestStrategy);
            Cyan = ParamProperty.CompareBroadcaster(ParamProperty.EnableStrategy);
            // Primary and Danger take whatever AwakeRegistry returns and let StartOrder choose how
            // to read it: an int becomes an ARGB colour, and any other value is read from its
            // text.
            Primary = StartOrder(ixnotia.Managers.ValManager.AwakeRegistry(100444));
            // VisitOrder returns null, so Success comes out as default(Color), and Info, Warning
            // and Gray get the same result through StartOrder's null branch.
            Success = GetColorFromName((string)VisitOrder(100462));
            Info = StartOrder(VisitOrder(100480));
            Warning = StartOrder(VisitOrder(100498));
            Danger = StartOrder(ixnotia.Managers.ValManager.AwakeRegistry(100516));
            Gray = StartOrder(VisitOrder(100534));
        }

        /// <summary>
        /// The int is a 32-bit ARGB value, so 0 gives the black with zero alpha.
        /// </summary>
        public static Color GetColorFromInt(int value)
        {
            // The top byte is alpha: 0xFF0000FF as an int (-16776961) gives opaque blue.
            return Color.FromArgb(value);
        }

        /// <summary>
        /// Takes a colour name such as RedStr or an HTML code such as "#FF0000"; null or empty
        /// gives default(Color).
        /// </summary>
        public static Color GetColorFromName(string name)
        {
            return string.IsNullOrEmpty(name) ? default(Color) : ColorTranslator.FromHtml(name);
        }

        internal static bool UpdateOrder()
        {
            return true;
        }

        internal static ColorEx InitOrder()
        {
            return null;
        }

        internal static object VisitOrder(int column_info)
        {
            return null;
        }

        internal static void MoveOrder()
        {
        }

        internal static void SetOrder()
        {
        }

        internal static void ReflectOrder()
        {
        }

        internal static void ResetOrder()
        {
        }

        /// <summary>
        /// An int is read as ARGB, anything else as a name or HTML code; null gives default(Color).
        /// </summary>
        internal static Color StartOrder(object value)
        {
            // The int test comes first; without it a boxed int would be formatted as decimal text
            // and handed to FromHtml.
            if (value is int)
            {
                return GetColorFromInt((int)value);
            }
            return GetColorFromName(value == null ? null : value.ToString());
        }
    }
}
