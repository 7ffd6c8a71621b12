/*
 * Extension methods that show, hide, enable or disable controls placed in a LayoutControl, and
 * that lock its grids against editing. Visibility is changed on the control's layout item.
 * Enabling treats SimpleButton and SearchControl in their own ways and sets Enabled directly on
 * any other control.
 */
using dalmetia.Producers;
using dalmetia.Strategies;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace dalmetia
{
    public static class LayoutExtensions_Enable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetItemVisibleEx(this LayoutControl layout, Control control, bool visible)
        {
            // A control that has no item in this layout is left as it is, but the layout is
            // refreshed either way. Never hides the whole item, not just the control inside it.
            LayoutControlItem item = layout.GetItemByControl(control);
            if (item != null)
            {
                item.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
            }
            layout.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlVisibleEx(this LayoutControl layout, Control control, bool visible)
        {
            // Only forwards to SetItemVisibleEx, so the control's own Visible property is not
            // touched.
            layout.SetItemVisibleEx(control, visible);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlEnableEx(this LayoutControl layout, Control control, bool enabled)
        {
            if (control is SimpleButton)
            {
                (control as SimpleButton).Enabled = enabled;
                // Besides Enabled, the background colour changes: enabled buttons get the fixed
                // FromArgb colour and disabled ones turn gray.
                if (enabled)
                {
                    (control as SimpleButton).BackColor = System.Drawing.Color.FromArgb(241, 246, 252);
                }
                else
                {
                    (control as SimpleButton).BackColor = System.Drawing.Color.Gray;
                }
            }
            else if(control is SearchControl)
            {
                (control as SearchControl).Enabled = enabled;
                if (enabled)
                {
                    // Disabling stores the current text in Tag and clears the box; enabling puts
                    // the text back only when Tag holds a string. For example, text abc disabled
                    // gives Tag abc and empty text, and enabling again shows abc.
                    if ((control as SearchControl).Tag is string)
                    {
                        (control as SearchControl).Text = (control as SearchControl).Tag as string;
                    }
                }
                else
                {
                    (control as SearchControl).Tag = (control as SearchControl).Text;//备份
                    (control as SearchControl).Text = "";
                }
            }
            else
            {
                control.Enabled = enabled;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetOptionsFocusFalse(this LayoutControl layout)
        {
            foreach (var item in layout.Controls)
            {
                // Only controls in layout.Controls whose type is exactly GridControl are changed.
                // Their embedded navigator is disabled, and when the main view is a ColumnView,
                // editing is turned off and the view is made read-only.
                if (item.GetType() == typeof(GridControl))
                {
                    (item as GridControl).EmbeddedNavigator.Enabled = false;
                    ColumnView view = (item as GridControl).MainView as ColumnView;
                    if (view != null)
                    {
                        view.OptionsBehavior.Editable = false;
                        view.OptionsBehavior.ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs once, before the first call into this class, starting the shared SchemaStrategy
        /// check and setup.
        /// </summary>
        static LayoutExtensions_Enable()
        {
            SchemaStrategy.CheckObserver();
            SchemaStrategy.SetupObserver();
            LoginVisitor();
            AssetVisitor();
        }

        #region visitor
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object VisitVisitor(object first, object second)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RateVisitor()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoginVisitor()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssetVisitor()
        {
        }
        #endregion
    }
}
