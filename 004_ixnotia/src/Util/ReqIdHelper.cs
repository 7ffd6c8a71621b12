/*
 * Hands out request numbers that rise by one per call, starting at 1 and shared by every thread in
 * the process. The static constructor runs the registry and local initialisers, then creates the
 * lock object and seeds the counter. GetReqId reads and advances the counter under that lock.
 */
using System.Runtime.CompilerServices;
using ixnotia.Managers;

namespace ixnotia.Util
{
    public class ReqIdHelper
    {

        private static ReqIdHelper CallTests;
        /// <summary>
        /// Returns the next request number, 1 first, one higher on every call from any thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetReqId()
        {
            // The lock makes the read and the increment a single step, so two threads never get
            // the same number. The static constructor has set proc before any call can reach this
            // line.
            lock (proc)
            {
                // Post-increment returns the old value: the first call gives 1 and leaves 2 for
                // the next. Past int.MaxValue, the default unchecked increment wraps to
                // int.MinValue.
                return m_NextReqId++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReqIdHelper()
        {
        }

        private static object proc;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ReqIdHelper()
        {
            ValManager.CloneRegistry();
            ExcludeTests();
            FillTests();
            RunTests();
            CloneTests();
            proc = new object();
            m_NextReqId = 1;

        }

        /// <summary>
        /// Set to 1 by the static constructor; GetReqId hands it out and advances it.
        /// </summary>
        private static int m_NextReqId;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MapTests()
        {
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ReqIdHelper LogoutTests()
        {
            return null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillTests()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloneTests()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExcludeTests()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunTests()
        {

        }
    }
}
