using System;
using System.Threading.Tasks;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public static class ButtonEdit_Extensions_LockedTask
    {
        /// <summary>
        /// 安排一个锁定任务
        /// </summary>
        /// <param name="param">控件</param>
        /// <param name="task">任务</param>
        public static void DoLockedTask(this ButtonEdit param, Action task)
        {
            // If the editor is already disabled, the task is skipped, so a second trigger while a
            // task runs does nothing.
            if (param.Enabled == false)
            {
                return;                
            }
            param.Enabled = false;
            try
            {
                task();
            }
            finally
            {
                param.Enabled = true;
            }
        }

        /// <summary>
        /// 安排一个锁定任务
        /// </summary>
        /// <param name="first">控件</param>
        /// <param name="task">任务</param>
        public static async Task DoLockedTaskAsync(this ButtonEdit first, Func<Task> task)
        {
            if (first.Enabled == false)
            {
                return;
            }
            first.Enabled = false;

            // The editor is re-enabled only after the awaited task finishes, also when it fails.
            try
            {
                await task();
            }
            finally
            {
                first.Enabled = true;
            }
        }
    }
}
