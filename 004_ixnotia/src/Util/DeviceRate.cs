namespace ixnotia.Util
{
    public class DeviceRate
    {
        private static DeviceRate CollectOrder;

        static DeviceRate()
        {
            ixnotia.Managers.ValManager.CloneRegistry();
            WriteOrder();
            DestroyOrder();
            OrderOrder();
        }

        /// <summary>
        /// Rate is (total - free) / total, e.g. total 8.0 and free 2.0 give 0.75. Returns null when
        /// either reading is missing.
        /// </summary>
        public static double? GetMemoryUsedRate()
        {
            long? value1 = DeviceRate.SortAdapter();
            double? value2 = DeviceRate.CollectAdapter();
            if(value1.HasValue && value2.HasValue)
            {
                // A zero total gives NaN or infinity rather than an exception, since the division
                // is in double.
                return new double?(((double)value2.Value - (double)value1.Value) / value2.Value);
            }
            return new double?();
        }

        private static long? CountAdapter()
        {
            long? result;
            try
            {
                // Assigning zero cannot throw, so the catch branch never runs.
                result = 0;
            }
            catch
            {
                result = default(long?);
            }
            return result;
        }

        public static string GetMemoryUsedRate2()
        {
            return null;
        }

        public static string get_cur_proc_used_memory(string setup)
        {
            return null;
        }

        internal static object GetOrder(int column_info)
        {
            return null;
        }

        internal static bool SortOrder()
        {
            return true;
        }

        internal static DeviceRate SelectOrder()
        {
            return ((DeviceRate)(null));
        }

        internal static void DestroyOrder()
        {
        }

        internal static void NewOrder()
        {
        }

        internal static void WriteOrder()
        {
        }

        internal static void OrderOrder()
        {
        }

        /// <summary>
        /// Always null here, which makes GetMemoryUsedRate return null.
        /// </summary>
        internal static long? SortAdapter()
        {
            return null;
        }

        internal static double? CollectAdapter()
        {
            return null;
        }
    }
}
