/*
 * Lets a SimpleButton accept dragged files. DragEnter asks the caller's canDrop whether to allow
 * the drop, and DragDrop hands the path or paths to onDrop. The single-file variant passes only
 * the first dropped path and reports onDrop errors in a message box. The list variant passes every
 * path and has no such handling.
 */
using dalmetia.Infrastructures.Infrastructures;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class SimpleButton_Extensions_Drag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFile(this DevExpress.XtraEditors.SimpleButton @this, Func<string, bool> canDrop, Action<string> onDrop)
        {
            @this.AllowDrop = true;
            // Unless canDrop returns true, the effect stays None, so the cursor shows a refused
            // drop and DragDrop is not raised; that makes canDrop the gate for onDrop.
            @this.DragEnter += (sender, e) =>
            {
                if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                {
                    System.Array strings = (System.Array)e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
                    // When several files are dragged, only the one at index 0 is checked and later
                    // dropped.
                    string strPath = strings.GetValue(0).ToString();
                    bool accepted = canDrop.Invoke(strPath);
                    if (accepted == true)
                    {
                        e.Effect = System.Windows.Forms.DragDropEffects.All;
                    }                    
                }
            };


            // 2018-11-01 改为拖放进来后执行指定函数
            @this.DragDrop += (sender, e) =>
            {
                try
                {
                    if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                    {
                        System.Array strings = (System.Array)e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
                        if (strings != null)
                        {
                            string strPath = strings.GetValue(0).ToString();
                            onDrop.Invoke(strPath);
                        }                                                        
                    }

                }
                catch (Exception ex)
                {
                    // The message is shown first, and then throw; rethrows the same exception with
                    // its stack, so it still leaves the event handler.
                    MessageInitializer.ShowError(ex.Message);
                    throw;
                }


            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFileList(this DevExpress.XtraEditors.SimpleButton @this, Func<List<string>, bool> canDrop, Action<List<string>> onDrop)
        {
            @this.AllowDrop = true;
            @this.DragEnter += (sender, e) =>
            {
                if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                {
                    // FileDrop data is a string array of full paths; all of them go to canDrop
                    // and, on drop, to onDrop.
                    string[] sArr = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
                    var strPaths = sArr.ToList();
                    bool accepted = canDrop.Invoke(strPaths);
                    if (accepted == true)
                    {
                        e.Effect = System.Windows.Forms.DragDropEffects.All;
                    }

                }
            };


            // 2018-11-01 改为拖放进来后执行指定函数
            @this.DragDrop += (sender, e) =>
            {
                if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                {
                    string[] sArr = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
                    var strPaths = sArr.ToList();
                    // Exceptions from onDrop here are neither caught nor shown.
                    onDrop.Invoke(strPaths);

                }
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MapField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloneField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PublishField()
        {
            return true;
        }

    }
}
