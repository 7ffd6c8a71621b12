/*
 * Answers runtime type questions about an untyped value, and turns a type name into a Type. Each
 * check is its own static method built on Type.IsInstanceOfType. The checks share no state and can
 * be called in any order. A null value makes every check return false. A boxed value type matches
 * only its own exact type, with no numeric widening or parsing.
 */
using System;

namespace ixnotia.Util
{
    public class TypeEx
    {
        /// <summary>
        /// 是否是JObject类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsJObjectType(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            // True for a JObject or any subclass of it; a JArray or JValue is also a JToken but
            // gives false.
            return typeof(Newtonsoft.Json.Linq.JObject).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是Newtonsoft.Json.Linq.JArray类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsJArrayType(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            // True only for a JArray or a subclass; a .NET array such as object[] is not a JArray
            // and gives false.
            return typeof(Newtonsoft.Json.Linq.JArray).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是bool类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsBoolType(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            // A boxed bool matches; the string "true" does not, since nothing is parsed.
            return typeof(Boolean).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是byte类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsByteType(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            // The boxed type must match exactly: a boxed int holding 5 gives false even though 5
            // fits in a byte.
            return typeof(byte).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是char类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsCharType(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            // A one-character string such as "a" is a string, not a char, so it gives false.
            return typeof(char).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是decimal类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsDecimalType(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            // A boxed double 1.5 gives false, because decimal and double are distinct boxed types.
            return typeof(decimal).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是double类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsDoubleType(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            return typeof(double).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是float类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsSingleType(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            // Single is the runtime name of float; a boxed double never matches here.
            return typeof(float).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是Int32类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsInt32Type(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            // Both width and sign must match: a boxed int 7 gives true, while a boxed long 7L or
            // uint 7u gives false.
            return typeof(Int32).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是UInt32类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsUInt32Type(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            return typeof(UInt32).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是Int64类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsInt64Type(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            return typeof(Int64).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是UInt64类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsUInt64Type(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            return typeof(UInt64).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是object类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsObjectType(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            // Every non-null value passes, boxed or not, so null is the only input that gives
            // false.
            return typeof(object).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是Int16类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsInt16Type(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            return typeof(Int16).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是UInt16类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsUInt16Type(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            return typeof(UInt16).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// 是否是string类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsStringType(object value)
        {
#pragma warning disable CA1416 // 验证平台兼容性
            // Null gives false, while an empty string gives true.
            return typeof(string).IsInstanceOfType(value);
#pragma warning restore CA1416 // 验证平台兼容性
        }

        /// <summary>
        /// Resolves a type name, retrying with a "System." prefix when the bare name fails. For
        /// example, "Int32" fails the first lookup, then "System.Int32" gives typeof(int).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Type GetTypeByString(string typeName)
        {
            // A null typeName throws. An unknown name returns null rather than throwing. Without an
            // assembly-qualified name only the calling assembly and mscorlib are searched.
            var result = Type.GetType(typeName);
            // C# keywords are not mapped and the lookup is case-sensitive, so "int" becomes
            // "System.int", which does not resolve, and null comes back.
            return result ?? Type.GetType("System." + typeName);
        }
    }
}
