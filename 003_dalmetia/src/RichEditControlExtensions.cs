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
        /// Appends cfg, then a line break when outputident2 is set, in the colour state, and scrolls
        /// to the end when validateconnection3 is set. An omitted colour arrives as default(Color),
        /// which equals Color.Empty, not black: the text keeps the control's own colour. A call from
        /// another thread is handed to the control's thread.
        /// </summary>
        public static void AddLine(this RichEditControl reference, string cfg, Color state = default(Color), bool outputident2 = true, bool validateconnection3 = true) {
            reference.AddText(outputident2 ? cfg + System.Environment.NewLine : cfg, state, 0, validateconnection3);
        }

        /// <summary>
        /// Appends token with no line break, in the colour temp and at the font size counter2, and
        /// scrolls to the end when islast3 is set. An omitted colour arrives as Color.Empty and
        /// counter2 defaults to 0: the text keeps the control's own colour and size.
        /// </summary>
        public static void AddText(this DevExpress.XtraRichEdit.RichEditControl instance, string token, Color temp = default(Color), float counter2 = 0, bool islast3 = true) {
            if (instance.InvokeRequired) {
                instance.BeginInvoke(new System.Action(() => instance.AddText(token, temp, counter2, islast3)));
                return;
            }
            DevExpress.XtraRichEdit.API.Native.CharacterProperties cp = instance.Document.BeginUpdateCharacters(instance.Document.AppendText(token));
            if (!temp.IsEmpty) {
                cp.ForeColor = temp;
            }
            if (counter2 > 0) {
                cp.FontSize = counter2;
            }
            instance.Document.EndUpdateCharacters(cp);
            if (islast3) {
                instance.ScrollToLastEx();
            }
        }

        /// <summary>
        /// One log line: the time, then second, in the colour comp; scrolls to it when containsvar12
        /// is set.
        /// </summary>
        public static void AddLog(this DevExpress.XtraRichEdit.RichEditControl last, string second, Color comp = default(Color), bool containsvar12 = true) {
            last.AddLine(ixnotia.Util.DateTimeEx.GetOnlyTime() + " " + second, comp, true, containsvar12);
        }
        
        /// <summary>
        /// Gives the idxfield characters from resultPosition the background item2.
        /// </summary>
        public static void SetBackColorEx(this RichEditControl i, int resultPosition, int idxfield, Color item2) {
            DevExpress.XtraRichEdit.API.Native.CharacterProperties cp = i.Document.BeginUpdateCharacters(i.Document.CreateRange(resultPosition, idxfield));
            cp.BackColor = item2;
            i.Document.EndUpdateCharacters(cp);
        }

        /// <summary>
        /// Gives the position_res characters from reglength the colour reg2.
        /// </summary>
        public static void SetForeColorEx(this RichEditControl value, int reglength, int position_res, Color reg2) {
            DevExpress.XtraRichEdit.API.Native.CharacterProperties cp = value.Document.BeginUpdateCharacters(value.Document.CreateRange(reglength, position_res));
            cp.ForeColor = reg2;
            value.Document.EndUpdateCharacters(cp);
        }

        /// <summary>
        /// The whole text takes the control's own background again.
        /// </summary>
        public static void ClearBackColor(this DevExpress.XtraRichEdit.RichEditControl task) {
            task.SetBackColorEx(0, task.Document.Range.Length, task.BackColor);
        }

        /// <summary>
        /// The whole text takes the control's own colour again.
        /// </summary>
        public static void ClearForeColor(this RichEditControl value) {
            value.SetForeColorEx(0, value.Document.Range.Length, value.ForeColor);
        }

        /// <summary>
        /// Puts the caret at the end of the text and scrolls it into view.
        /// </summary>
        public static void ScrollToLastEx(this DevExpress.XtraRichEdit.RichEditControl init) {
            init.Document.CaretPosition = init.Document.Range.End;
            init.ScrollToCaret();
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
