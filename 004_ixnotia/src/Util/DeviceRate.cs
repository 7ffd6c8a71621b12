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
            long? value1 = DeviceRate.GetAvailablePhysicalMemory();
            double? value2 = DeviceRate.GetTotalPhysicalMemory();
            if(value1.HasValue && value2.HasValue)
            {
                // A zero total gives NaN or infinity rather than an exception, since the division
                // is in double.
                return new double?((value2.Value - value1.Value) / value2.Value);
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

        /// <summary>
        /// GetMemoryUsedRate as a percent text, e.g. "75.00%"; null when it is null.
        /// </summary>
        public static string GetMemoryUsedRate2()
        {
            double? rate = GetMemoryUsedRate();
            return rate.HasValue ? $"{rate.Value * 100:F2}%" : null;
        }

        /// <summary>
        /// The working set in MB of the process named processName, such as the current process's
        /// ProcessName, e.g. "85MB"; null when no process has that name.
        /// </summary>
        public static string get_cur_proc_used_memory(string processName)
        {
            foreach (var process in System.Diagnostics.Process.GetProcessesByName(processName))
            {
                return $"{process.WorkingSet64 / 1024 / 1024}MB";
            }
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
        /// Free physical memory in bytes; null when it cannot be read.
        /// </summary>
        internal static long? GetAvailablePhysicalMemory()
        {
            long? result;
            try
            {
                result = (long)new Microsoft.VisualBasic.Devices.ComputerInfo().AvailablePhysicalMemory;
            }
            catch
            {
                result = default(long?);
            }
            return result;
        }

        /// <summary>
        /// Total physical memory in bytes; null when it cannot be read.
        /// </summary>
        internal static double? GetTotalPhysicalMemory()
        {
            double? result;
            try
            {
                result = new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory;
            }
            catch
            {
                result = default(double?);
            }
            return result;
        }
    }
}
