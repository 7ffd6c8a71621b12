using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;


namespace alvonor
{
    public class DataCheckFactory
    {
        internal static DataCheckFactory CloneGlobal;

        /// <summary>
        /// Calls to these checks are removed at compile time unless DEBUG or TRACE is defined, so
        /// argument expressions at call sites are not evaluated in other builds.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoIdFieldReceved(DataTable def, List<String> cust)
        {
        }
        /// <summary>
        /// Accepts an open reader; as shown, the body does not advance it or read from it.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoIdFieldReceved(SqlDataReader init, List<string> caller)
        {
        }
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoIdFieldReceved(List<string> param, List<string> selection)
        {
        }
        /// <summary>
        /// Conditional methods must return void, so any check result cannot be returned to the
        /// caller.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoSameFieldListCheck(string last, List<string> second,
            List<string> pool)
        {
        }
        [Conditional("DEBUG"), Conditional("TRACE")]
        public static void DoDartyCheck(DataTable def)
        {
        }
        [Conditional("DEBUG"), Conditional("TRACE")]
        private static void TestEvent(object init)
        {
        }
        #region  友元函数
        /// <summary>
        /// The static constructor runs once, before first use of the class, with
        /// Broadcaster.PatchRules first and then ReadGlobal, LoginGlobal and SelectGlobal in that
        /// order.
        /// </summary>
        static DataCheckFactory()
        {
            Common.Broadcaster.PatchRules();
            ReadGlobal();
            LoginGlobal();
            SelectGlobal();
        }
        /// <summary>
        /// Always returns null, whatever key_High is.
        /// </summary>
        internal static object RestartGlobal(int key_High)
        {
            return null;
        }
        internal static bool RateGlobal() { return true; }
        internal static DataCheckFactory PrepareGlobal() { return null; }
        internal static void LoginGlobal() { }
        internal static void VisitGlobal() { }
        internal static void ReadGlobal() { }
        internal static void SelectGlobal() { }
        #endregion
    }

}
