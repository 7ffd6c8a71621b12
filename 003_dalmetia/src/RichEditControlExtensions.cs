using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using System.Drawing;

namespace dalmetia {
    public static class RichEditControlExtensions {

        /// <summary>
        /// Runs once per app domain, before the first use of any member of this class. If it
        /// throws, every later use of the class fails with TypeInitializationException.
        /// </summary>
        static RichEditControlExtensions () {
            Strategies.SchemaStrategy.CheckObserver();
            // Starting at state 1 fixes the order: CancelTemplate, then InitTemplate, then
            // SortClient, then exit at state 3. Each case must set the next state, or the loop
            // never ends.
            int i = 1;
            while (true) {
                switch (i) {
                    case 0:
                        InitTemplate();
                        i = 2;
                        break;
                    case 1:
                        CancelTemplate();
                        i = 0;
                        break;
                    case 2:
                        dalmetia.Producers.StateStatus.SortClient();
                        i = 3;
                        break;
                    case 3:
                        return;
                }

            }
        }

        /// <summary>
        /// Appends text, then a line break when newLine is set, in color, and scrolls
        /// to the end when scrollToEnd is set. An omitted colour arrives as default(Color),
        /// which equals Color.Empty, not black: the text keeps the control's own colour. A call from
        /// another thread is handed to the control's thread.
        /// </summary>
        public static void AddLine(this RichEditControl richEdit, string text, Color color = default(Color), bool newLine = true, bool scrollToEnd = true) {
            richEdit.AddText(newLine ? text + System.Environment.NewLine : text, color, 0, scrollToEnd);
        }

        /// <summary>
        /// Appends text with no line break, in color and at the font size fontSize, and
        /// scrolls to the end when scrollToEnd is set. An omitted colour arrives as Color.Empty and
        /// fontSize defaults to 0: the text keeps the control's own colour and size.
        /// </summary>
        public static void AddText(this DevExpress.XtraRichEdit.RichEditControl richEdit, string text, Color color = default(Color), float fontSize = 0, bool scrollToEnd = true) {
            if (richEdit.InvokeRequired) {
                richEdit.BeginInvoke(new System.Action(() => richEdit.AddText(text, color, fontSize, scrollToEnd)));
                return;
            }
            DevExpress.XtraRichEdit.API.Native.CharacterProperties cp = richEdit.Document.BeginUpdateCharacters(richEdit.Document.AppendText(text));
            if (!color.IsEmpty) {
                cp.ForeColor = color;
            }
            if (fontSize > 0) {
                cp.FontSize = fontSize;
            }
            richEdit.Document.EndUpdateCharacters(cp);
            if (scrollToEnd) {
                richEdit.ScrollToLastEx();
            }
        }

        /// <summary>
        /// One log line: the time, then text, in color; scrolls to it when scrollToEnd
        /// is set.
        /// </summary>
        public static void AddLog(this DevExpress.XtraRichEdit.RichEditControl richEdit, string text, Color color = default(Color), bool scrollToEnd = true) {
            richEdit.AddLine(ixnotia.Util.DateTimeEx.GetOnlyTime() + " " + text, color, true, scrollToEnd);
        }
        
        /// <summary>
        /// Gives the length characters from start the background color.
        /// </summary>
        public static void SetBackColorEx(this RichEditControl richEdit, int start, int length, Color color) {
            DevExpress.XtraRichEdit.API.Native.CharacterProperties cp = richEdit.Document.BeginUpdateCharacters(richEdit.Document.CreateRange(start, length));
            cp.BackColor = color;
            richEdit.Document.EndUpdateCharacters(cp);
        }

        /// <summary>
        /// Gives the length characters from start the text colour color.
        /// </summary>
        public static void SetForeColorEx(this RichEditControl richEdit, int start, int length, Color color) {
            DevExpress.XtraRichEdit.API.Native.CharacterProperties cp = richEdit.Document.BeginUpdateCharacters(richEdit.Document.CreateRange(start, length));
            cp.ForeColor = color;
            richEdit.Document.EndUpdateCharacters(cp);
        }

        /// <summary>
        /// The whole text takes the control's own background again.
        /// </summary>
        public static void ClearBackColor(this DevExpress.XtraRichEdit.RichEditControl richEdit) {
            richEdit.SetBackColorEx(0, richEdit.Document.Range.Length, richEdit.BackColor);
        }

        /// <summary>
        /// The whole text takes the control's own colour again.
        /// </summary>
        public static void ClearForeColor(this RichEditControl richEdit) {
            richEdit.SetForeColorEx(0, richEdit.Document.Range.Length, richEdit.ForeColor);
        }

        /// <summary>
        /// Puts the caret at the end of the text and scrolls it into view.
        /// </summary>
        public static void ScrollToLastEx(this DevExpress.XtraRichEdit.RichEditControl richEdit) {
            richEdit.Document.CaretPosition = richEdit.Document.Range.End;
            richEdit.ScrollToCaret();
        }

        internal static object AssetTemplate(int value)
        {
            return null;
        }

        internal static void ConcatTemplate(object target)
        {
        }

        internal static bool VisitTemplate()
        {
            return true;
        }

        internal static void SetTemplate(object target, int resultPosition, int idxfield, Color item2)
        {
            
        }

        internal static void ForgotTemplate(object target, int reglength, int position_res, Color reg2)
        {
            
        }

        internal static void CancelTemplate()
        {
        }

        internal static void InitTemplate()
        {
        }
    }
}
