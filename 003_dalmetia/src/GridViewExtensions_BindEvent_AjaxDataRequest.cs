/*
 * Wires a grid view to a data-request callback. The grid control first gets its own control-level
 * BindEvent_AjaxDataRequest binding, and then the callback is attached to the control's
 * VisibleChanged event. The static constructor runs its setup calls once, in the listed order,
 * before the class is first used.
 */
using dalmetia.Infrastructures.Extensions;
using dalmetia.Infrastructures.Infrastructures;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GridViewExtensions_BindEvent_AjaxDataRequest
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_AjaxDataRequest(this GridView @this, Action dataRequest)
        {
            @this.GridControl.BindEvent_AjaxDataRequest();

            // VisibleChanged fires when the control is hidden as well as when it is shown, so
            // dataRequest runs in both cases. Each call to this method adds one more handler.
            @this.GridControl.VisibleChanged += delegate(object sender, EventArgs e)
            {
                dataRequest();
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridViewExtensions_BindEvent_AjaxDataRequest()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            AwakeField();
            dalmetia.Strategies.SchemaStrategy.ConcatObserver();
            PatchField();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PrintField()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AwakeField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PatchField()
        {
        }
    }
}
