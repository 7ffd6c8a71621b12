/*
 * Extension methods that set up DevExpress table layout. They switch a LayoutControl's root group
 * between layout modes, clear its column and row definitions, build a group's grid of columns and
 * rows, add a plain item to a group, and move or resize an item within its row.
 * AddControlToRightSide uses SetCellPositionEx to set a new item's width.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using dalmetia.Strategies;
using dalmetia.Producers;

namespace dalmetia
{
    public static class LayoutControlTableExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckVisitor()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CalcVisitor(object item)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetLayoutModeEx(this LayoutControl layout, LayoutMode mode)
        {
            layout.Root.LayoutMode = mode;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearDefinesEx(this LayoutControl layout)
        {
            layout.Root.OptionsTableLayout.ColumnDefinitions.Clear();
            layout.Root.OptionsTableLayout.RowDefinitions.Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateTableCellDefines(this LayoutControlGroup item, int rowCount, int columnCount, int rowHeight)
        {
            // The mode is set and both lists are cleared first, so calling this again replaces the
            // grid instead of adding to it. For example, rowCount 2, columnCount 3 and rowHeight
            // 24 give three default columns and two rows fixed at 24 pixels. A count of zero
            // leaves that list empty.
            item.LayoutMode = LayoutMode.Table;
            item.OptionsTableLayout.ColumnDefinitions.Clear();
            item.OptionsTableLayout.RowDefinitions.Clear();
            for (int i = 0; i < columnCount; i++)
            {
                item.OptionsTableLayout.ColumnDefinitions.Add(new ColumnDefinition());
            }
            for (int i = 0; i < rowCount; i++)
            {
                item.OptionsTableLayout.RowDefinitions.Add(new RowDefinition { Height = rowHeight, SizeType = System.Windows.Forms.SizeType.Absolute });
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateTableCellDefines(this LayoutControlGroup group, int columnCount, List<RowDefinition> rows)
        {
            group.LayoutMode = LayoutMode.Table;
            group.OptionsTableLayout.ColumnDefinitions.Clear();
            group.OptionsTableLayout.RowDefinitions.Clear();
            for (int i = 0; i < columnCount; i++)
            {
                group.OptionsTableLayout.ColumnDefinitions.Add(new ColumnDefinition());
            }
            // A null list leaves the group with columns but no rows. The RowDefinition objects are
            // added as given, so the caller's own instances become the group's rows.
            if (rows != null)
            {
                foreach (RowDefinition row in rows)
                {
                    group.OptionsTableLayout.RowDefinitions.Add(row);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LayoutControlItem NewDefaultItem(this LayoutControlGroup group, System.Windows.Forms.Control control)
        {
            // Adds the control in an item with an empty name and returns that item.
            return group.AddItem(string.Empty, control);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCellPositionEx(this LayoutControlItem item, int x, int width)
        {
            // Only X is changed and Y is kept. A width of 0 means keep the current width, and the
            // height never changes. For example, (120, 0) moves the item to X 120 at its present
            // size.
            if (item.Location.X != x)
            {
                item.Location = new System.Drawing.Point(x, item.Location.Y);
            }
            if (width != 0)
            {
                item.Size = new System.Drawing.Size(width, item.Size.Height);
            }
        }

        /// <summary>
        /// Runs once, before the first call into this class, starting with the shared
        /// SchemaStrategy check.
        /// </summary>
        static LayoutControlTableExtensions()
        {
            SchemaStrategy.CheckObserver();
            ValidateVisitor();
            LogoutVisitor();
            ManageVisitor();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ValidateVisitor()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogoutVisitor()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ManageVisitor()
        {
        }
    }
}
