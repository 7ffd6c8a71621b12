/*
 * Adds behaviours to DevExpress text edits. Pressing Enter passes the current text to a callback,
 * dropping a file passes its first path to a callback once canDrop has accepted it, and leaving
 * the field tries to switch the keyboard to an en-US input language. Each Bind method attaches a
 * new handler per call, so binding twice runs the work twice.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using dalmetia.Infrastructures.Extensions;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class TextEdit_Extensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_EnterDoSomething(this TextEdit @this, Action<string> onEnter)
        {
            @this.KeyDown += (sender, e) =>
            {
                // Runs on every KeyDown of Enter, including repeats while the key is held, and
                // does not mark the key handled, so other handlers still see it.
                if (e.KeyCode == Keys.Enter)
                {
                    onEnter.Invoke(@this.GetText());
                }
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFile(this TextEdit @this, Func<string, bool> canDrop, Action<string> onDrop)
        {
            @this.AllowDrop = true;
            @this.DragEnter += (sender, e) =>
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    System.Array strings = (System.Array) e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
                    // Only the first dragged path is checked, and unless canDrop returns true the
                    // effect stays None and DragDrop does not fire.
                    string strPath = strings.GetValue(0).ToString();
                    bool accepted = canDrop.Invoke(strPath);
                    if (accepted == true)
                    {
                        e.Effect = System.Windows.Forms.DragDropEffects.All;
                    }                    
                }
            };


            // 2018-10-31 新增支持拖动进来文件后执行选择文件夹事件
            @this.DragDrop += (sender, e) =>
            {
                try
                {
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        System.Array strings = (System.Array) e.Data.GetData(DataFormats.FileDrop);
                        string strPath = strings.GetValue(0).ToString();
                        onDrop.Invoke(strPath);
                    }

                }
                catch (Exception ex)
                {
                    // Shows the message, then rethrows so the exception still leaves the handler.
                    dalmetia.Infrastructures.Infrastructures.MessageInitializer.ShowError(ex.Message);
                    throw;
                }
               
               
               
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConnectField()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CompareField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TextEdit_Extensions()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            dalmetia.Strategies.SchemaStrategy.SetupObserver();
            InvokeField();
            CompareField();
        }

        /// <summary>
        /// Every time the field loses focus, switches the keyboard to the input language installed
        /// for the en-US culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_SwitchToEnglishInput(this TextEdit @this)
        {
            // Leave fires when focus moves to another control, so the switch happens after
            // editing, not on entry.
            @this.Leave += delegate(object sender, System.EventArgs e)
            {
                Control cv = new Control();
                cv.ImeMode = ImeMode.On;
                // Sets the current cursor back to the default arrow.
                System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
                // FromCulture returns null when no installed input language matches en-US; the
                // check below then leaves the current layout as it is.
                System.Windows.Forms.InputLanguage language = System.Windows.Forms.InputLanguage.FromCulture(new System.Globalization.CultureInfo("en-US"));
                if (language != null)
                {
                    System.Windows.Forms.InputLanguage.CurrentInputLanguage = language;
                }

            };
        }
    }
}
