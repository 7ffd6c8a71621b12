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
        public static void SetLayoutModeEx(this LayoutControl task, LayoutMode cust)
        {
            task.Root.LayoutMode = cust;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearDefinesEx(this LayoutControl value)
        {
            value.Root.OptionsTableLayout.ColumnDefinitions.Clear();
            value.Root.OptionsTableLayout.RowDefinitions.Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateTableCellDefines(this LayoutControlGroup item, int idx_b, int procLow, int first2)
        {
            item.LayoutMode = LayoutMode.Table;
            item.OptionsTableLayout.ColumnDefinitions.Clear();
            item.OptionsTableLayout.RowDefinitions.Clear();
            for (int i = 0; i < procLow; i++)
            {
                item.OptionsTableLayout.ColumnDefinitions.Add(new ColumnDefinition());
            }
            for (int i = 0; i < idx_b; i++)
            {
                item.OptionsTableLayout.RowDefinitions.Add(new RowDefinition { Height = first2, SizeType = System.Windows.Forms.SizeType.Absolute });
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateTableCellDefines(this LayoutControlGroup ident, int end_counter, List<RowDefinition> filter)
        {
            ident.LayoutMode = LayoutMode.Table;
            ident.OptionsTableLayout.ColumnDefinitions.Clear();
            ident.OptionsTableLayout.RowDefinitions.Clear();
            for (int i = 0; i < end_counter; i++)
            {
                ident.OptionsTableLayout.ColumnDefinitions.Add(new ColumnDefinition());
            }
            if (filter != null)
            {
                foreach (RowDefinition row in filter)
                {
                    ident.OptionsTableLayout.RowDefinitions.Add(row);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LayoutControlItem NewDefaultItem(this LayoutControlGroup def, System.Windows.Forms.Control connection)
        {
            return def.AddItem(string.Empty, connection);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCellPositionEx(this LayoutControlItem reference, int previousmap, int sizeserv)
        {
            if (reference.Location.X != previousmap)
            {
                reference.Location = new System.Drawing.Point(previousmap, reference.Location.Y);
            }
            if (sizeserv != 0)
            {
                reference.Size = new System.Drawing.Size(sizeserv, reference.Size.Height);
            }
        }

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
