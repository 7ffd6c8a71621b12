using System;
using System.ComponentModel;
using System.Drawing;
using Newtonsoft.Json.Linq;
using DevExpress.XtraEditors;

namespace dalmetia
{    
    [DefaultEvent("BtnClick")]
    public partial class BoardNews : DevExpress.XtraEditors.XtraUserControl
    {
        public BoardNews()
        {
            this.InitializeComponent();

            //默认参数
            this.SwitchInterval = 3000; //3000 ms
            this.BackColor2 = Color.Linen;
        }

        /* 未读消息 */
        int _trueId = 0;
        

        /// <summary>
        /// 消息列表
        /// </summary>
        [Category("自定义")]
        [Description("消息列表")]
        public JArray BoardMsgLst { get; set; }

        /// <summary>
        /// 消息面板的背景色
        /// </summary>
        [Category("自定义")]
        [Description("消息面板的背景色")]
        public Color BackColor2
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        /// <summary>
        /// 消息切换时间间隔
        /// </summary>
        [Category("自定义")]
        [Description("消息切换时间间隔")]
        public int SwitchInterval { get; set; }
        
        /// <summary>
        /// 消息框出现的时间间隔
        /// </summary>
        private int _switchInternalCount = 0;

        /// <summary>
        /// 当前 消息ID
        /// </summary>
        public string CurrentBoardId
        {
            get
            {
                var r = this.CurrentBoard;
                if (r == null)
                {
                    return null;
                }

                string c = r["id"].ToString();

                return c;
            }

        }

        #region 事件
        /// <summary>
        /// 公告超链接被点击
        /// </summary>
        /// <param name="sender">来源</param>
        /// <param name="e">事件参数</param>
        private void HyperLinkLabelControl1_Click(object sender, System.EventArgs e)
        {
            // The shown message's "url", when it has one.
            string url = this.CurrentBoard?["url"]?.ToString();
            if (!string.IsNullOrEmpty(url))
                ixnotia.Util.Win32Helper.UrlShortcut(url, this.hyperLinkLabelControl1.Text);
        }



        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Category("自定义")]
        [Description("按钮点击事件")]
        public event EventHandler BtnClick;

        /// <summary>
        /// 按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repShrink_Click(object sender, EventArgs e)
        {
            this.BtnClick?.Invoke(this, e);
        }
        #endregion 事件

        #region 方法

        /// <summary>
        /// 定时事件
        /// </summary>
        /// <param name="sender">来源</param>
        /// <param name="e">参数</param>
        private void TimerPrintNews_Tick(object sender, EventArgs e)
        {
            // Counts the 200 ms ticks; once SwitchInterval has passed, the next message shows.
            this._switchInternalCount += this.timer1.Interval;
            if (this._switchInternalCount < this.SwitchInterval)
                return;
            this._switchInternalCount = 0;
            this._trueId++;
            this.PrintNews();
        }

        /// <summary>
        /// 当前消息，没有消息时为null
        /// </summary>
        private JToken CurrentBoard
        {
            get
            {
                if (!(this.BoardMsgLst?.HasValues ?? false))
                {
                    return null;
                }
                return this.BoardMsgLst[this._trueId % this.BoardMsgLst.Count];
            }
        }

        /// <summary>
        /// 显示当前消息的标题；没有消息时显示“暂无数据”
        /// </summary>
        private void PrintNews()
        {
            JToken board = this.CurrentBoard;
            this.NoDataLabel.Visible = board == null;
            this.hyperLinkLabelControl1.Visible = board != null;
            if (board != null)
                this.hyperLinkLabelControl1.Text = board["title"]?.ToString();
        }
        #endregion

    }
}
