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
            
        }

        /// <summary>
        /// 滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerStartRun_Tick(object sender, System.EventArgs e)
        {            
            
        }
        #endregion 事件
    }
}
