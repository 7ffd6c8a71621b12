using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GridViewExtensions_SetColumnTextCenter
    {
        /// <summary>
        /// Centers both the cell text and the header of each column named in a '|'-separated list,
        /// so "Name|Age" centers both columns. Names with no matching column are skipped, and a
        /// null list throws on Split.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetColumnTextCenter(this GridView gridView, string fieldList)
        {
            ((Action<GridView, string>)delegate (GridView view, string fields)
            {
                string[] array = fields.Split(new char[]
                {
                    '|'
                });
                foreach (string text in array)
                {
                    GridColumn gridColumn;
                    // The Count check keeps First from throwing when no column has this FieldName;
                    // when several match, the first one is used.
                    if ((from o in view.Columns
                         let fieldName = o.FieldName
                         where fieldName == text
                         select o).Count<GridColumn>() == 0)
                    {
                        gridColumn = null;
                    }
                    else
                    {
                        gridColumn = (from o in view.Columns
                                      let fieldName = o.FieldName
                                      where fieldName == text
                                      select o).First<GridColumn>();
                    }
                    if (gridColumn != null)
                    {
                        gridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    }
                }
            })(gridView, fieldList);
        }
    }
}
