using System;

using Newtonsoft.Json.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    public partial class BoardNews : DevExpress.XtraEditors.XtraUserControl
    {
        #region 事件

        /// <summary>
        /// 当窗体被关闭时候的处理事件
        /// </summary>
        /// <param name="sender">来源</param>
        /// <param name="e">事件参数</param>
        private void OnMainFormClosed(object sender, System.EventArgs e)
        {
            this.TimerStartRun.Stop();
            this.timer1.Stop();
        }

        /// <summary>
        /// 滚动：首条消息出现后开始轮换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerStartRun_Tick(object sender, System.EventArgs e)
        {            
            this.TimerStartRun.Stop();
            this.PrintNews();
            this.timer1.Start();
        }

        /// <summary>
        /// Once shown in its form, the board starts running, and stops when that form closes.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            Form main = this.FindForm();
            if (main != null)
                main.FormClosed += this.OnMainFormClosed;
            this.TimerStartRun.Start();
        }
        #endregion 事件
    }
}
