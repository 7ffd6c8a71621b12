/*
 * Paints a row of steps: one numbered dot per StepEntity in ListDataSource, joined by lines and
 * captioned below. CurrentStep, counted from 1, picks the colors: earlier steps use the completed
 * color, the current one uses the current fill plus a ring, and later ones use the unfinished
 * color. NextStep, PreStep and the CurrentStep setter call RefreshView, which only invalidates, so
 * OnPaint redraws everything from the list and the control size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// 步骤视图
    /// </summary>
   
    public class StepViewer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 数据源
        /// </summary>
        private List<StepEntity> m_ListDataSource;
        /// <summary>
        /// Replacing the list does not repaint; the change shows on the next paint, such as after a
        /// resize or a CurrentStep change.
        /// </summary>
        public List<StepEntity> ListDataSource {
            get {
                return this.m_ListDataSource;
            }
            set {
                this.m_ListDataSource = value;
            }
        }
        /// <summary>
        /// 已完成尾色，默认为【253, 180, 51】
        /// </summary>
        private Color m_CompletedColor = Color.FromArgb(253, 180, 51);
        /// <summary>
        /// 未完成填充色，默认为【201, 201, 201】
        /// </summary>
        private Color m_UnfinishedColor = Color.FromArgb(201, 201, 201);
        /// <summary>
        /// 当前填充色，默认为【253, 180, 51】
        /// </summary>
        private Color m_CurrentFillColor = Color.FromArgb(253, 180, 51);
        /// <summary>
        /// 当前边框色，默认为【253, 180, 51】
        /// </summary>
        private Color m_CurrentBorderColor = Color.FromArgb(253, 180, 51);
        /// <summary>
        /// 当前步骤，从1开始
        /// </summary>
        private int m_CurrentStep;
        public int CurrentStep
        {
            get {
                return this.m_CurrentStep;
            } 
            set
            {
                this.m_CurrentStep = value;
                // The value is stored even when out of range; only the repaint is skipped. For
                // example, 0 with five steps is kept, and once painted every dot shows as
                // unfinished.
                if (this.m_CurrentStep < 1 || m_ListDataSource == null || m_CurrentStep > m_ListDataSource.Count) return;
                this.RefreshView();
            }
        }

        /// <summary>
        /// Returns 1 after advancing and repainting. It returns -1 when CurrentStep is already the
        /// last step, and it throws when no list is set.
        /// </summary>
        public int NextStep()
        {
            if (m_ListDataSource == null)
                throw new NullReferenceException("步骤列表数据源为空引用");

            // From 0 this advances to 1; a CurrentStep set past the end, say 7 of 5, also returns
            // -1.
            if (this.m_CurrentStep >= m_ListDataSource.Count)
                return -1;

            this.m_CurrentStep++;

            this.RefreshView();
            return 1;
        }

        /// <summary>
        /// Returns 1 after stepping back. It returns -1 when CurrentStep is already the first step,
        /// and it throws when no list is set.
        /// </summary>
        public int PreStep()
        {
            if (m_ListDataSource == null)
                throw new NullReferenceException("步骤列表数据源为空引用");

            // Only the lower bound is checked, so a CurrentStep set to 7 of 5 steps moves to 6 and
            // still returns 1.
            if (this.m_CurrentStep <= 1)
            {
                return -1;
            }
            this.m_CurrentStep--;

            this.RefreshView();
            return 1;
        }

        public StepViewer()
        {
            // Double buffering avoids flicker, and ResizeRedraw repaints on every resize because
            // all positions come from the width and height.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int width = this.Width;
            int height = this.Height;
            if (m_ListDataSource == null || m_ListDataSource.Count == 0)
                return;

            // 每一步一个圆点，圆点之间连线；已完成的用完成色，当前步骤用当前色，其余用未完成色
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int count = m_ListDataSource.Count;
            // Half the height less 4, kept between 8 and 28: height 40 gives 16, height 100 gives
            // 28, and height 10 gives 8.
            int diameter = Math.Max(8, Math.Min(28, height / 2 - 4));
            int top = 4;
            // The width is split evenly: 500 pixels and 5 steps give 100-pixel slots centered at
            // 50, 150, 250 and so on.
            float slot = (float)width / count;
            for (int i = 0; i < count; i++)
            {
                int step = i + 1;
                float center = slot * i + slot / 2;
                Color fill = step < m_CurrentStep ? m_CompletedColor : step == m_CurrentStep ? m_CurrentFillColor : m_UnfinishedColor;
                // Each step except the last draws the line to its right, in the completed color
                // only when this step is already passed.
                if (i < count - 1)
                {
                    // The line runs from this dot's right edge to the next dot's left edge at the
                    // dots' middle height; with diameter 16 and slot 100 it goes from center+8 to
                    // center+92 at y 12.
                    using (Pen line = new Pen(step < m_CurrentStep ? m_CompletedColor : m_UnfinishedColor, 2))
                        g.DrawLine(line, center + diameter / 2, top + diameter / 2, center + slot - diameter / 2, top + diameter / 2);
                }
                RectangleF dot = new RectangleF(center - diameter / 2, top, diameter, diameter);
                using (Brush brush = new SolidBrush(fill))
                    g.FillEllipse(brush, dot);
                if (step == m_CurrentStep)
                {
                    // The ring sits 3 pixels outside the dot on every side.
                    using (Pen border = new Pen(m_CurrentBorderColor, 2))
                        g.DrawEllipse(border, dot.X - 3, dot.Y - 3, dot.Width + 6, dot.Height + 6);
                }
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.DrawString(m_ListDataSource[i].StepOrder.ToString(), this.Font, Brushes.White, dot, format);
                    // The caption uses the whole slot width, from 4 pixels below the dot down to
                    // the bottom of the control.
                    RectangleF caption = new RectangleF(slot * i, top + diameter + 4, slot, height - top - diameter - 4);
                    format.LineAlignment = StringAlignment.Near;
                    // Captions of passed steps and the current step use the completed color; later
                    // steps use ForeColor.
                    using (Brush text = new SolidBrush(step <= m_CurrentStep ? m_CompletedColor : this.ForeColor))
                        g.DrawString(m_ListDataSource[i].StepName + "\n" + m_ListDataSource[i].StepDesc, this.Font, text, caption, format);
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 重绘步骤视图
        /// </summary>
        void RefreshView()
        {
            this.Invalidate();
        }

        private System.ComponentModel.IContainer components = null;
    }
}
