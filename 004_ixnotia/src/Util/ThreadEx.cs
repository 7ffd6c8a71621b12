/*
 * Static helpers over Thread that read the current managed thread id or block the calling thread.
 * They block for a number of milliseconds, a number of seconds, or a counted loop of sleeps that
 * can run an action before each sleep. SleepLoopTest combines the looping overload with SleepS.
 */
using ixnotia.Managers;
using System;
using System.Diagnostics;
using System.Threading;

namespace ixnotia.Util
{
    public class ThreadEx
    {  
        internal static ThreadEx DefineComposer;
        
        public static int GetThreadId()
        {
            return Thread.CurrentThread.ManagedThreadId;
        }

        public static void SleepMs(int ms)
        {
            Thread.Sleep(ms);
        }

        public static void SleepS(int seconds)
        {
            // Zero is treated as one second, so SleepS(0) still sleeps 1000 ms. A negative input
            // gives a negative delay, such as -1000, which Thread.Sleep rejects with
            // ArgumentOutOfRangeException.
            var ms = seconds == 0 ? 1000 : seconds * 1000;

            Thread.Sleep(ms);
        }

        public static void SleepLoop(int times, int ms = 1)
        {
            // A zero or negative count does not sleep at all. SleepLoop(3, 10) blocks for about 30
            // ms.
            while (times > 0) {
                times--;

                Thread.Sleep(ms);
            }
        }

        public static void SleepLoop(int times, int ms, Action action)
        {
            while (times > 0){
                times--;
                // The action runs before each sleep, and an exception from it ends the loop early.
                action();
                Thread.Sleep(ms);
            }
        }
       
        
        /// <summary>
        /// Calls to this method are removed at compile time unless the caller's build defines DEBUG
        /// or TRACE. With the default of 5 it blocks a little over five seconds.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void SleepLoopTest(int times = 5)
        {
            SleepLoop(times, 1, () =>
            {
                SleepS(1);
                System.Diagnostics.Debug.WriteLine(string.Format("SleepLoopTest"));
            });
        }

        static ThreadEx()
        {
            ValManager.CloneRegistry();
            CollectComposer();
            QueryComposer();
            SortComposer();
        }

        internal static bool CreateComposer()
        {
            return true;
        }
        
        internal static ThreadEx SearchComposer()
        {
            return null;
        }

        internal static void FlushComposer(object b)
        {
        }

        internal static void ListComposer(int key_counter)
        {            
        }

        internal static bool PrepareComposer()
        {
            return true;
        }
        
        internal static void QueryComposer()
        {
        }
        internal static void PatchComposer()
        {
        }
        
        internal static void CollectComposer()
        {
        }
        
        internal static void SortComposer()
        {
        }
    }
}
