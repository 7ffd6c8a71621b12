using System;
using System.Threading.Tasks;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public static class SimpleButton_Extensions_Locked
    {
        /// <summary>
        /// 安排一个锁定任务
        /// </summary>
        /// <param name="item">控件</param>
        /// <param name="task">任务</param>
        public static void DoLockedTask(this SimpleButton item, Action task)
        {
            // Clicks while the button is disabled run nothing, which keeps the same task from
            // running twice at once.
            if (item.Enabled == false)
            {
                return;
            }
            item.Enabled = false;
            try
            {
                task();
            }
            finally
            {
                item.Enabled = true;
            }
        }

        /// <summary>
        /// 安排一个锁定 任务
        /// </summary>
        /// <param name="button">按钮</param>
        /// <param name="task">任务</param>
        public static async Task DoLockedTaskAsync(this SimpleButton button, Func<Task> task)
        {
            if (button.Enabled == false)
            {
                return;
            }
            button.Enabled = false;

            // The button stays disabled across the await and is re-enabled once the task
            // completes, also when it fails.
            try
            {
                await task();
            }
            finally
            {
                button.Enabled = true;
            }
        }
    }
}
