using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

namespace dalmetia
{
    public class ColorPicker : DevExpress.XtraEditors.XtraUserControl
    {
        [Category("自定义")]
        [Description("选择的颜色")]
        public Color TargetColor
        {
            get  {return colorPickEdit1.Color;}
            set {colorPickEdit1.Color = value;}
        }

        [Category("自定义")]
        [Description("是否有内边框信息")]
        public bool HasInnerBorder
        {
            get { return m_HasInnerBorder; }
            set
            {
                // The editor and the button step 1 pixel in, so the border drawn in OnPaint shows.
                m_HasInnerBorder = value;
                this.Padding = new Padding(value ? 1 : 0);
                this.Invalidate();
            }
        }
        private bool m_HasInnerBorder;


        [Category("自定义")]
        [Description("帮助提示信息")]
        public string ToolTip
        {
            get { return colorPickEdit1.ToolTip ;}
            set { colorPickEdit1.ToolTip = value ; }
        }


        /// <summary>
        /// Write-only. The value goes straight to the editor's properties.
        /// </summary>
        public bool ShowMoreColorsButton
        {
            set
            {
                this.colorPickEdit1.Properties.ShowMoreColorsButton = value;
            }
        }

        private bool m_ColorChanged;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnColor;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEdit1;

        public ColorPicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With HasInnerBorder, draws a 1-pixel border round the editor in the chosen colour, or
        /// grey while none is chosen.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_HasInnerBorder) return;
            Color color = this.TargetColor.IsEmpty ? Color.Gray : this.TargetColor;
            using (Pen pen = new Pen(color))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        /// <summary>
        /// The button colour only changes when the popup closes after a value change. The flag is
        /// cleared first, so a later close with no change leaves the button as it is.
        /// </summary>
        private void ColorPickEditClosed(object sender, EventArgs e)
        {
            if (m_ColorChanged)
            {
                m_ColorChanged = false;
                this.btnColor.Appearance.BackColor = this.colorPickEdit1.Color;
            }
        }

        /// <summary>
        /// This only marks the change. The button is recoloured in ColorPickEditClosed.
        /// </summary>
        private void ColorPickEditValueChanged(object sender, EventArgs e)
        {
            m_ColorChanged = true;
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnColor = new DevExpress.XtraEditors.SimpleButton();
            this.colorPickEdit1 = new DevExpress.XtraEditors.ColorPickEdit();
            this.SuspendLayout();
            // 
            // btnColor
            // 
            this.btnColor.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(23, 20);
            // 
            // colorPickEdit1
            // 
            this.colorPickEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPickEdit1.EditValue = System.Drawing.Color.Empty;
            this.colorPickEdit1.Name = "colorPickEdit1";
            this.colorPickEdit1.EditValueChanged += new System.EventHandler(this.ColorPickEditValueChanged);
            this.colorPickEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.ColorPickEditClosed);
            // 
            // ColorPicker
            // 
            this.Controls.Add(this.colorPickEdit1);
            this.Controls.Add(this.btnColor);
            this.Name = "ColorPicker";
            this.HasInnerBorder = true;
            this.Size = new System.Drawing.Size(150, 22);
            this.ResumeLayout(false);
        }
    }
}
