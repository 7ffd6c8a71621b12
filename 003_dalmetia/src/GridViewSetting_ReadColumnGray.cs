using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GridViewSetting_ReadColumnGray
    {
        /// <summary>
        /// Paints the listed columns with GridColors.ReadOnlyBackColor on data rows. A null or empty list
        /// shades nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_ReadColumnGray(this GridView view, List<string> fieldNames, bool ignorerule = false)
        {
            view.RowCellStyle += delegate (object sender, RowCellStyleEventArgs e)
            {
                // Negative handles belong to group rows and other non-data rows, which keep their
                // own look.
                if (e.RowHandle < 0)
                {
                    return;
                }
                // The first data row, handle 0, is never shaded, even when its column is in the
                // list.
                if (e.RowHandle == 0)
                {
                    return;
                }
                bool hasFields;
                if (fieldNames == null)
                {
                    hasFields = false;
                }
                else
                {
                    hasFields = fieldNames.Count > 0;
                }
                if (hasFields)
                {
                    if ((from o in fieldNames
                         where o == e.Column.FieldName
                         select o).Count<string>() > 0)
                    {
                        e.Appearance.Assign(new AppearanceObject
                        {
                            BackColor = GridColors.ReadOnlyBackColor
                        });
                        return;
                    }
                }
            };
        }
    }
}
