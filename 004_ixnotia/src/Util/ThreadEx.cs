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

        public static void SleepMs(int resZ)
        {
            Thread.Sleep(resZ);
        }

        public static void SleepS(int key_counter)
        {
            var byteLen = key_counter == 0 ? 1000 : key_counter * 1000;

            Thread.Sleep(byteLen);
        }

        public static void SleepLoop(int ilength, int caller_start = 1)
        {
            while (ilength > 0) {
                ilength--;

                Thread.Sleep(caller_start);
            }
        }

        public static void SleepLoop(int def_Z, int max_connection, Action role)
        {
            while (def_Z > 0){
                def_Z--;
                role();
                Thread.Sleep(max_connection);
            }
        }
       
        
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void SleepLoopTest(int max_var1 = 5)
        {
            SleepLoop(max_var1, 1, () =>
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
