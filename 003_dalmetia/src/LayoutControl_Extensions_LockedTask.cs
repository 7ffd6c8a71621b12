/*
 * Extension methods that run a task while a LayoutControl is disabled and re-enable it afterwards;
 * a call on an already disabled control returns without running its task.
 */
using System;
using System.Threading.Tasks;
using DevExpress.XtraLayout;

namespace dalmetia
{
    public static class LayoutControl_Extensions_LockedTask
    {
        /// <summary>
        /// 安排一个锁定任务
        /// </summary>
        /// <param name="instance">控件</param>
        /// <param name="task">任务</param>
        public static void DoLockedTask(this LayoutControl instance, Action task)
        {
            if (instance.Enabled == false)
            {
                return;
            }
            instance.Enabled = false;
            try
            {
                task();
            }
            finally
            {
                // Runs also when the task throws; the exception still reaches the caller.
                instance.Enabled = true;
            }
        }

        public static async Task DoLockedTaskAsync(this LayoutControl param, Func<Task> task)
        {
            if (param.Enabled == false)
            {
                return;
            }
            // Disabled before the first await, so a second call made meanwhile is refused.
            param.Enabled = false;

            // The layout is re-enabled only when the awaited task completes, also when it fails.
            try
            {
                await task();
            }
            finally
            {
                param.Enabled = true;
            }
        }
    }
}
