using System;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 系统消息框：普通消息、带富文本详情的消息与输入框
    /// </summary>
    public static class SystemMsgBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// The message above, the rich text below in a read-only box at most messageHeight high.
        /// </summary>
        public static DialogResult Show(string message, string caption, string richText, int messageHeight, MessageBoxButtons buttons)
        {
            // The using block disposes the form and its controls after the modal loop ends.
            using (Form form = NewDialog(caption, buttons))
            {
                RichTextBox box = new RichTextBox
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    Text = richText ?? "",
                };
                Label label = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 40, Text = message };
                // The box is added before the label. Docking runs in reverse add order, so the top
                // label is placed first and the fill box takes the rest.
                form.Controls.Add(box);
                form.Controls.Add(label);
                // The message height is capped at 320: 500 gives a 440-pixel form, and 100 gives
                // 220.
                form.Height = Math.Min(messageHeight, 320) + 120;
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the typed text, or null when the box is cancelled. The box has the focus, so
        /// Enter confirms.
        /// </summary>
        public static string ShowInputBox(string prompt, string title, string initvalue)
        {
            using (Form form = NewDialog(title, MessageBoxButtons.OKCancel))
            {
                TextBox box = new TextBox { Dock = DockStyle.Top, Text = initvalue };
                Label label = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 40, Text = prompt };
                // Added before the label, so the label docks above the text box.
                form.Controls.Add(box);
                form.Controls.Add(label);
                form.Height = 160;
                form.ActiveControl = box;
                // The text is read after ShowDialog returns but before the using block disposes
                // the form.
                return form.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }

        private static Form NewDialog(string caption, MessageBoxButtons buttons)
        {
            Form form = new Form
            {
                Text = caption,
                Width = 420,
                StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false,
            };
            // RightToLeft flow puts the first-added button at the right edge.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // Only OKCancel adds a Cancel button. Every other value shows OK alone.
            if (buttons == MessageBoxButtons.OKCancel)
            {
                Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
                panel.Controls.Add(cancel);
                form.CancelButton = cancel;
            }
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            panel.Controls.Add(ok);
            // Enter clicks OK. Esc cancels only when the Cancel button exists.
            form.AcceptButton = ok;
            form.Controls.Add(panel);
            return form;
        }
    }
}
