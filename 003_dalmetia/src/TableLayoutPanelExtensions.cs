using System.Windows.Forms;

namespace dalmetia {
    public static class TableLayoutPanelExtensions {
        /// <summary>
        /// The wheel scrolls the panel under the pointer, as FlowLayoutPanelExtensions does it.
        /// </summary>
        public static void BetterSupportScroll(this System.Windows.Forms.TableLayoutPanel tableLayoutPanel) {
            WheelScrollHandler.BindWheelScroll(tableLayoutPanel, ScrollUp, ScrollDown);
        }

        /// <summary>
        /// Scrolls up by the wheel's delta, stopping at the top.
        /// </summary>
        private static void ScrollUp(object asset, object cfg) {
            TableLayoutPanel panel = asset as TableLayoutPanel;
            MouseEventArgs e = cfg as MouseEventArgs;
            panel.VerticalScroll.Value = System.Math.Max(panel.VerticalScroll.Minimum, panel.VerticalScroll.Value - e.Delta);
        }

        /// <summary>
        /// Scrolls down by the wheel's delta, stopping at the bottom.
        /// </summary>
        private static void ScrollDown(object asset, object visitor) {
            TableLayoutPanel panel = asset as TableLayoutPanel;
            MouseEventArgs e = visitor as MouseEventArgs;
            panel.VerticalScroll.Value = System.Math.Min(panel.VerticalScroll.Maximum, panel.VerticalScroll.Value + e.Delta);
        }

        /// <summary>
        /// Writes the panel's grid and each control's cell to the trace output.
        /// </summary>
        public static void PrintInfo(this System.Windows.Forms.TableLayoutPanel tableLayoutPanel)
        {
            System.Diagnostics.Trace.WriteLine($"{tableLayoutPanel.Name}: {tableLayoutPanel.RowCount} x {tableLayoutPanel.ColumnCount}");
            foreach (Control control in tableLayoutPanel.Controls)
            {
                TableLayoutPanelCellPosition cell = tableLayoutPanel.GetPositionFromControl(control);
                System.Diagnostics.Trace.WriteLine($"  {control.Name} ({control.GetType().Name}): row {cell.Row}, column {cell.Column}");
            }
        }
        internal static bool RevertTemplate()
        {
            return true;
        }

        internal static void InstantiateRule()
        {
        }

        internal static void DeleteRule()
        {
        }

        internal static void NewRule()
        {
        }
    }
}
