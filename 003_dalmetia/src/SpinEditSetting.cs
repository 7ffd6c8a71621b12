/*
 * Configures a SpinEdit for whole numbers from 0 to 100, stepping by 1 and starting at 5. The
 * static constructor runs its setup calls once before the class is first used.
 */
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;

namespace dalmetia {
    public class SpinEditSetting {
        internal static SpinEditSetting WriteField;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Setting(SpinEdit asset)
        {
            asset.Properties.Increment = 1;
            asset.Properties.IsFloatValue = false;
            // n0 is a .NET numeric mask with no decimals, so typing is limited to integers and a
            // value like 1234 shows with the culture's group separator.
            asset.Properties.Mask.EditMask = "n0"; // 数字     
            asset.Properties.MaxValue = 100;
            asset.Properties.MinValue = 0;
            // The range is set before the value, so 5 lands inside 0..100.
            asset.EditValue = 5;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DefineField(int value)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetField()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SpinEditSetting()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            SetupField();
            ExcludeField();
            dalmetia.Producers.StateStatus.SortClient();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SpinEditSetting OrderField()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExcludeField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetupField()
        {
        }
    }
}
