/*
 * Offers waits in seconds or milliseconds. The async ones are built on Task.Delay, the blocking
 * one keeps the message loop running, and one async version polls a predicate so it can end early.
 */
using ixnotia;
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Threading;
using Newtonsoft.Json;

namespace dalmetia
{
    public class UIWaiting
    {
        /// <summary>
        /// 等待1秒 - 异步版本
        /// </summary>
        public static async Task WaitSecondAsync(int nSecond)
        {
            await Task.Delay(nSecond * 1000);
        }

        /// <summary>
        /// 等待毫秒ms - 异步版本
        /// </summary>
        public static async Task WaitMiniSecondAsync(int nMiniSecond)
        {
            await Task.Delay(nMiniSecond);
        }

        /// <summary>
        /// 等待1秒 - 同步版本（保持兼容性）
        /// </summary>
        public static void WaitSecond(int nSecond)
        {
            // Converts seconds to milliseconds, so WaitSecond(2) loops for 2000 ms.
            WaitMiniSecond(nSecond * 1000);
        }

        /// <summary>
        /// 等待毫秒ms - 同步版本（保持兼容性）
        /// </summary>
        public static void WaitMiniSecond(int nMiniSecond)
        {
            DateTime DateTime1 = DateTime.Now;

            // Each pass pumps pending window messages and then sleeps 5 ms, so the UI stays
            // responsive. Other event handlers can run inside this call before it returns.
            while (DateTime.Now.Subtract(DateTime1).TotalMilliseconds < nMiniSecond)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// 新增的异步等待方法 - 使用Task版本
        /// </summary>
        public static async Task WaitMiniSecondAsync(int nWaitMs, Func<bool> actContinueTask, Action<string> actLog)
        {
            DateTime DateTime1 = DateTime.Now;
            
            if (actContinueTask == null)
            {
                await Task.Delay(nWaitMs);
            }
            else
            {
                while (true)
                {
                    // The predicate is checked after each 5 ms delay, so it runs at least once
                    // even when nWaitMs is 0. An early stop and a timeout end the loop the same
                    // way, and only the log tells them apart.
                    await Task.Delay(5); // 替代 Thread.Sleep 和 DoEvents
                    
                    if (actContinueTask() == false)
                    {
                        belebe.gfunc.PrintDebugLog(1, $"等待任务函数返回false");
                        break;
                    }
                    
                    if (DateTime.Now.Subtract(DateTime1).TotalMilliseconds > nWaitMs)
                    {
                        belebe.gfunc.PrintDebugLog(1, $"等待:{nWaitMs}毫秒后超时");
                        break;
                    }
                }
            }
        }
    }
}
