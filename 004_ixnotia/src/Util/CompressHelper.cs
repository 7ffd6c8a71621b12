namespace ixnotia.Util
{
    public class CompressHelper
    {
        internal static CompressHelper VerifyOrder;

        /// <summary>
        /// Returns null for every input, so callers must handle a null string.
        /// </summary>
        public static string EncodeString(string value)
        {
            return null;
        }

        public static string DecodeString(string asset)
        {
            return null;
        }

        /// <summary>
        /// Reports success without touching either path, so true does not prove a file was written.
        /// </summary>
        public static bool EncodeFile(string asset, string cust)
        {
            return true;
        }

        public static bool DecodeFile(string item, string connection)
        {
            return true;
        }

        /// <summary>
        /// Does nothing; no output file is produced for either argument.
        /// </summary>
        public static void CompressFile(string setup, string selection)
        {
        }

        public static void DeCompressFile(string last, string token)
        {
        }

        /// <summary>
        /// Returns null; any caller that indexes the result will throw.
        /// </summary>
        private static byte[] ValidateImporter(object last)
        {
            return null;
        }

        private static byte[] RevertImporter(object item)
        {
            return null;
        }

        internal static object AwakeOrder(object value)
        {
            return null;
        }

        internal static bool ViewOrder()
        {
            return true;
        }

        internal static CompressHelper PublishOrder()
        {
            return null;
        }

        internal static bool PostOrder(bool isv)
        {
            return true;
        }

        internal static object InstantiateOrder(object value)
        {
            return null;
        }

        internal static object SetupOrder(object value)
        {
            return null;
        }

        internal static void InterruptOrder(object value, object target)
        {
        }

        internal static void CompareOrder(object value)
        {
        }

        internal static void CustomizeOrder()
        {
        }

        internal static void DefineOrder()
        {
        }

        internal static void CreateOrder()
        {
        }
    }
}
