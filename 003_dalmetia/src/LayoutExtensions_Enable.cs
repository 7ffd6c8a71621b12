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
        public static void SetItemVisibleEx(this LayoutControl res, Control cont, bool injectproc)
        {
            LayoutControlItem item = res.GetItemByControl(cont);
            if (item != null)
            {
                item.Visibility = injectproc ? LayoutVisibility.Always : LayoutVisibility.Never;
            }
            res.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlVisibleEx(this LayoutControl init, Control cfg, bool countutil)
        {
            init.SetItemVisibleEx(cfg, countutil);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlEnableEx(this LayoutControl ident, Control connection, bool extracthelper)
        {
            if (connection is SimpleButton)
            {
                (connection as SimpleButton).Enabled = extracthelper;
                if (extracthelper)
                {
                    (connection as SimpleButton).BackColor = System.Drawing.Color.FromArgb(241, 246, 252);
                }
                else
                {
                    (connection as SimpleButton).BackColor = System.Drawing.Color.Gray;
                }
            }
            else if(connection is SearchControl)
            {
                (connection as SearchControl).Enabled = extracthelper;
                if (extracthelper)
                {
                    if ((connection as SearchControl).Tag is string)
                    {
                        (connection as SearchControl).Text = (connection as SearchControl).Tag as string;
                    }
                }
                else
                {
                    (connection as SearchControl).Tag = (connection as SearchControl).Text;//备份
                    (connection as SearchControl).Text = "";
                }
            }
            else
            {
                connection.Enabled = extracthelper;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetOptionsFocusFalse(this LayoutControl last)
        {
            foreach (var item in last.Controls)
            {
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
