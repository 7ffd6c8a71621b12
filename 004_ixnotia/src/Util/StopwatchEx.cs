/*
 * Times a synchronous action or an asynchronous function with a Stopwatch, then passes the
 * caller's title and the elapsed milliseconds to DebugInfo.Write in green. The static constructor
 * runs ValManager.CloneRegistry and three local initialisers once, before first use.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ixnotia.Managers;

using static System.ConsoleColor;

namespace ixnotia.Util
{
    /// <summary>
    ///     扩展了Stopwatch类.
    /// </summary>
    public class StopwatchEx
    {

        internal static StopwatchEx ConnectConnection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StopwatchEx()
        {
            ValManager.CloneRegistry();
            SetConnection();
            VisitConnection();
            ReflectConnection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitConnection(object value)
        {

        }


        #region 方法
        /// <summary>
        ///     启动程序性能测试.
        /// </summary>
        /// <param name="info"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DoTest(string title = "耗时：", Action action = null)
        {
            // A null action still prints a time, close to 0ms. ElapsedMilliseconds counts whole
            // milliseconds, so a run of 15.8 ms prints the title followed by 15ms.
            var watch = Stopwatch.StartNew();
            action?.Invoke();
            watch.Stop();
            DebugInfo.Write($"{title}{watch.ElapsedMilliseconds}ms", Green);
        }

        /// <summary>
        ///     异步方法的返回为Task的程序性能测试.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async Task<T> DoTestAsync<T>(string title = "耗时：", Func<Task<T>> func = null)
        {
            // The watch starts before func is called, so the time covers both the synchronous
            // start of func and the awaited rest of its task.
            var watch = Stopwatch.StartNew();
            // With no func, the result is default(T), such as null for a reference type or 0 for
            // int. If func or its task throws, the exception reaches the caller and no time is
            // written.
            var result = func == null ? default(T) : await func();
            watch.Stop();
            DebugInfo.Write($"{title}{watch.ElapsedMilliseconds}ms", Green);
            return result;
        }
        #endregion
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StopwatchEx()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FindConnection()
        {
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static StopwatchEx UpdateConnection()
        {
            return null;

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VisitConnection()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveConnection()
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConnection()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReflectConnection()
        {

        }


    }
}
