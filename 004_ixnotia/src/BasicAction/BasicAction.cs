using System;
using Newtonsoft.Json;

namespace IXNOTIA.BasicAction
{
    public static class FoldWrapperAction
    {
        /// <summary>
        /// 创建一个新的实例
        /// </summary>
        public static T Init<T>() where T : new()
        {
            return new T();
        }
    }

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

    public static class FlagSetterAction
    {
        /// <summary>
        /// 对象序列化为JSON
        /// </summary>
        public static string WriteJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }

    public static class FlagGetterAction
    {
        /// <summary>
        /// JSON反序列化为对象
        /// </summary>
        public static T ReadMap<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }

    public static class FlagFormatAction
    {
        /// <summary>
        /// 对象序列化为缩进格式的JSON
        /// </summary>
        public static string QuitJson(object obj)
        {
            return JsonConvert.SerializeObject(obj, Formatting.Indented);
        }
    }

    public static class ObjectAction
    {
        /// <summary>
        /// 文本转为整数；空文本或不是整数的文本为0
        /// </summary>
        public static int MapBoost(string text)
        {
            int result;
            int.TryParse(text, out result);
            return result;
        }
    }
}
