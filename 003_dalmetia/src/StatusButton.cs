/*
 * A picture-and-label button with two states that raises BtnClick only when active. Setting
 * ButtonStatus swaps in the hover or normal image and a light or dark label colour, and records
 * the state as 1 or 0. The label click handler raises BtnClick only in state 1, so clicks are
 * ignored until ButtonStatus has been set true. FixedWidth splits a width evenly between picture
 * and label. FixedHeight derives the picture width from the height and gives the label the rest of
 * the last FixedWidth, and setting FixedWidth afterwards overwrites both widths.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 状态按钮
    /// </summary>
    public partial class StatusButton : XtraUserControl
    {
        private int m_FixedWidth;
        private int m_FixedHeight;
        private IContainer components;
        private PictureEdit pictureEdit1;
        private HyperlinkLabelControl hyperlinkLabelControl1;
        // 按钮状态
        private int m_Status;

        internal static StatusButton InterruptInstance;

        static StatusButton()
        {
            Strategies.SchemaStrategy.CheckObserver();
            RegisterInstance();
            ResetInstance();
            PushInstance();
        }

        /// <summary>固定宽度</summary>
        [Category("自定义"), Description("固定宽度")]
        public int FixedWidth
        {
            get
            {
                return m_FixedWidth;
            }
            set
            {
                // Integer division: 101 gives 50 for each part. Any value from -1 to 1 gives 0,
                // which leaves both widths unchanged, but the value is still stored.
                int nRes = value / 2;

                if (nRes != 0)
                {
                    this.pictureEdit1.Width = nRes;
                    this.hyperlinkLabelControl1.Width = nRes;
                }

                this.m_FixedWidth = value;
            }
        }

        /// <summary>固定高度</summary>
        [Category("自定义"), Description("固定高度")]
        public int FixedHeight
        {
            get
            {
                return this.m_FixedHeight;
            }
            set
            {
                var nFixedHeight = value;
                // 宽高比
                float ncolumnPct = ((float)nFixedHeight * 100) / (float)31;
                // 根据宽高比，计算固定宽度
                int ncalWidth = (int)((float)(nFixedHeight * ncolumnPct) / (float)100);
                // ncolumnPct scales the new value so that 31 maps to 100. ncalWidth multiplies
                // that by the new height. For example, 31 gives 100, then ncalWidth 31 and
                // pictureWidth 15; 62 gives 200, then ncalWidth 124 and pictureWidth 62.
                var pictureWidth = ncalWidth / 2;
                // With FixedWidth 100 and pictureWidth 62, the label gets 100 - (62 - 20) = 58.
                var nResWidth = this.m_FixedWidth - (pictureWidth - 20);

                // Only the picture and label widths change; neither property sets the control's
                // own Width or Height.
                this.pictureEdit1.Width = pictureWidth;
                this.hyperlinkLabelControl1.Width = nResWidth;
                this.m_FixedHeight = nFixedHeight;
            }
        }

        /// <summary>按钮文本，默认是“按钮文本”</summary>
        [DefaultValue("按钮文本"), Category("自定义"), Description("按钮文本")]
        public string ButtonText
        {
            get
            {
                // The label text is read and written directly, so ButtonText does not depend on
                // the button state.
                return this.hyperlinkLabelControl1.Text;
            }
            set
            {
                this.hyperlinkLabelControl1.Text = value;
            }
        }

        /// <summary>按钮状态，可选：true；false</summary>
        /// <remarks>true串花的；false灰的</remarks>
        /// <example>ButtonStatus = true;</example>
        [DefaultValue(false), Category("自定义"), Description("按钮状态")]
        public bool ButtonStatus
        {
            // The property is write-only, so the current state can be read only through m_Status
            // inside the class.
            set
            {
                // The image of the previous status is released before it is replaced.
                pictureEdit1.Image?.Dispose();
                // Each resource image is copied into a PNG MemoryStream, and a new Image is loaded
                // from it so that the next status change can dispose it. The stream stays open
                // because GDI+ needs it for as long as the image exists.
                if (value)
                {
                    Stream pic = new MemoryStream();
                    Properties.Resources.btn_query_hover.Save(pic, System.Drawing.Imaging.ImageFormat.Png);
                    pic.Position = 0;
                    pictureEdit1.Image = Image.FromStream(pic);
                    hyperlinkLabelControl1.Appearance.ForeColor = ColorTranslator.FromHtml("#FFFEFD");

                    m_Status = 1;
                }
                else
                {
                    Stream pic = new MemoryStream();
                    Properties.Resources.btn_query_normal.Save(pic, System.Drawing.Imaging.ImageFormat.Png);
                    pic.Position = 0;
                    pictureEdit1.Image = Image.FromStream(pic);
                    hyperlinkLabelControl1.Appearance.ForeColor = ColorTranslator.FromHtml("#45505C");

                    m_Status = 0;
                }
            }
        }

        public StatusButton()
        {
            InitializeComponent();
        }

        private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
        {
            // Exceptions thrown by BtnClick subscribers reach the catch below, are logged through
            // WriteLog and are then thrown again to the caller.
            try
            {
                // Any value other than 1 means inactive. State 0 is set by ButtonStatus false and
                // is also the starting value.
                if (this.m_Status == 1)
                {
                    if (BtnClick != null)
                        this.BtnClick(this, e);
                }
            }
            catch (Exception ex)
            {
                WriteLog();
                throw ex;
            }
        }

        // 点击事件
        [Category("自定义"), Description("按钮点击事件")]
        public event EventHandler BtnClick;

        // 日志
        private void WriteLog()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        internal static bool QueryInstance()
        {
            return true;
        }

        internal static StatusButton SelectInstance()
        {
            return null;
        }

        internal static object CountInstance()
        {
            return null;
        }

        internal static object PrepareInstance()
        {
            return null;
        }

        internal static void RegisterInstance()
        {
        }

        internal static void RemoveInstance(object first, object second, object third)
        {
        }

        internal static object TestInstance(int value)
        {
            return null;
        }

        internal static object IncludeInstance(object value)
        {
            return null;
        }

        internal static void ResetInstance()
        {
        }

        internal static void PushInstance()
        {
        }
    }
}
