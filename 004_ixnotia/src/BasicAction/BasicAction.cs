using System;
using Newtonsoft.Json;

namespace IXNOTIA.BasicAction
{
    public static class DebugAction
    {
        /// <summary>
        /// 以JSON打印对象到控制台
        /// </summary>
        public static void PrintJson(object obj)
        {
            Console.WriteLine(JsonConvert.SerializeObject(obj));
        }
    }

    public static class ObjectAction
    {
        /// <summary>
        /// 文本转为整数；空文本或不是整数的文本为0
        /// </summary>
        public static int ToInt32OrZero(string text)
        {
            int result;
            // On failure, TryParse leaves result at 0, and that 0 is returned, so the bool result
            // is not needed.
            int.TryParse(text, out result);
            return result;
        }
    }
}
