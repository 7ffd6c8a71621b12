/*
 * Measures elapsed milliseconds with two static timers. StartTask and EndTask keep a stack of
 * named tasks on the task timer, and EndTask writes each task's cost through DebugInfo.WriteGreen.
 * BeginClock and EndClockStr use the separate clock timer and return the result as text instead of
 * logging it. The static constructor creates both timers and both lists, so they exist before any
 * of these methods runs.
 */
using System.Collections.Generic;
using ixnotia.Managers;
using ixnotia.Templates;
using log4net;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public class FasterTool
    {

        #region 全局变量

        private static RunTimer m_TaskTimer;
        private static RunTimer m_ClockTimer;
        /// <summary>
        /// This list and m_TaskNames are parallel, so index i in each belongs to the same open
        /// task. StartTask and EndTask add and remove at the same index to keep their counts equal.
        /// </summary>
        private static List<int> m_TaskStarts;
        private static List<string> m_TaskNames;

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FasterTool()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FasterTool()
        {
            ValManager.CloneRegistry();
            EnablePrinter();
            IncludePrinter();
            PushPrinter();
            AdvisorRegistryTemplate.MoveTask();
            m_TaskTimer = new RunTimer();
            m_ClockTimer = new RunTimer();
            m_TaskStarts = new List<int>();
            m_TaskNames = new List<string>();
        }

        /// <summary>
        /// Tasks nest: each start keeps its name and the task timer's reading, and EndTask closes
        /// the latest one still open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartTask(string name)
        {
            // The timer is started only for the outermost task, and EndTask never stops it, so
            // each stored start is an offset on one running timer. For example, outer at 0 and
            // inner at 120, then ending inner at 300 logs 180ms and ending outer at 450 logs
            // 450ms.
            if (m_TaskNames.Count == 0)
            {
                m_TaskTimer.Start();
            }
            m_TaskNames.Add(name);
            m_TaskStarts.Add((int)m_TaskTimer.ElapsedMilliseconds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EndTask()
        {
            var last = m_TaskNames.Count - 1;
            // An EndTask with no open task returns here and logs nothing.
            if (last < 0)
            {
                return;
            }
            var cost = m_TaskTimer.ElapsedMilliseconds - m_TaskStarts[last];
            // The line holds the task name, a fixed label and the cost, such as "Load 耗时：180ms".
            DebugInfo.WriteGreen($"{m_TaskNames[last]} 耗时：{cost}ms");
            m_TaskNames.RemoveAt(last);
            m_TaskStarts.RemoveAt(last);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeginClock(string title = "")
        {
            if (!string.IsNullOrEmpty(title))
            {
                DebugInfo.Print(title);
            }
            // An empty or null title prints nothing, and the clock starts either way.
            m_ClockTimer.Start();
        }

        /// <summary>
        /// The milliseconds since BeginClock, after title, such as "导出耗时：25ms".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EndClockStr(string title)
        {
            m_ClockTimer.Stop();
            return $"{title}{m_ClockTimer.ElapsedMilliseconds}ms";
        }

        #region 变量区

        private static FasterTool InvokeObserver;

        #endregion

        #region 函数区

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssetObserver(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrintObserver(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcatObserver(object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RevertObserver(int column_info)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ForgotObserver()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FasterTool AddObserver()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IncludePrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TestPrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnablePrinter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PushPrinter()
        {
        }

        #endregion
    }
}
