/*
 * Holds the media type string that RequestEx sets as the Content-Type of its form POST requests.
 */
using ixnotia.Common;
using ixnotia.Managers;
using System.Runtime.CompilerServices;

namespace ixnotia.Http
{
    /// <summary>
    /// Http请求的内部SubType值
    /// </summary>
    public class ContentTypeNameSpace
    {
        /// <summary>
        /// As a const, this value is copied into each caller when the caller is compiled. Reading
        /// it therefore never runs the static constructor below, and callers in other assemblies
        /// keep the old text until they are rebuilt.
        /// </summary>
        public const string ContentType_x_www_form_urlencoded = "application/x-www-form-urlencoded";

        internal static ContentTypeNameSpace CollectStruct;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContentTypeNameSpace()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ContentTypeNameSpace()
        {
            // Runs once, before the first instance is made or any static member other than the
            // constant is used, and makes these four calls in this order.
            ValManager.CloneRegistry();
            DestroyStruct();
            NewStruct();
            WriteStruct();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GetStruct()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SortStruct()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ContentTypeNameSpace SelectStruct()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DestroyStruct()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NewStruct()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteStruct()
        {
        }
    }
}
