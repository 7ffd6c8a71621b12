/*
 * Gives the program one place for message boxes. Each static method forwards to SystemMsgBox with
 * a fixed button and icon set and returns the button pressed. The caption is "提示" unless the
 * caller passes another. DisplayShortTime instead builds its own small form that closes itself on
 * a timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public class MsgDialog
    {
        #region message-box
        /// <summary>
        /// Succeed and Information pass identical arguments, so they show the same OK-only box.
        /// </summary>
        public static DialogResult Succeed(string text, string caption = "提示")
        {
            return SystemMsgBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static DialogResult Information(string text, string caption = "提示")
        {
            return SystemMsgBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// The only plain box here with a Cancel button, so callers can compare the result with
        /// DialogResult.OK.
        /// </summary>
        public static DialogResult Question(string text, string caption = "提示")
        {
            return SystemMsgBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
        public static DialogResult Warning(string text, string caption = "提示")
        {
            return SystemMsgBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        public static DialogResult Error(string text, string caption = "提示")
        {
            return SystemMsgBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Shows the text in a small box that closes itself after time seconds.
        /// </summary>
        public static void DisplayShortTime(string text, int time = 1)
        {
            // Interval is at least 1 ms, because time 0 or below would give 0: time 0 becomes 1
            // ms, time 2 gives 2000 ms. The timer starts on Shown so the countdown begins once the
            // form is visible. Both form and timer are disposed when ShowDialog returns.
            using (Form form = new Form { Text = "提示", Width = 320, Height = 120, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            using (Timer timer = new Timer { Interval = Math.Max(1, time * 1000) })
            {
                form.Controls.Add(new Label { Dock = DockStyle.Fill, Text = text, TextAlign = ContentAlignment.MiddleCenter });
                timer.Tick += (sender, e) => form.Close();
                form.Shown += (sender, e) => timer.Start();
                form.ShowDialog();
            }
        }
        /// <summary>
        /// richText and messageHeight pass straight through to SystemMsgBox; the buttons are OK and
        /// Cancel.
        /// </summary>
        public static DialogResult RichDialog(string message, string caption, string richText, int messageHeight = 65535)
        {
            return SystemMsgBox.Show(message, caption, richText, messageHeight, MessageBoxButtons.OKCancel);
        }
        public static string GetInputText(string prompt, string title, string initvalue = "")
        {
            return SystemMsgBox.ShowInputBox(prompt, title, initvalue);
        }
        #endregion
    }
}
