using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Linq;
using System.Windows.Forms; 

namespace dalmetia
{
    /// <summary>
    /// 功能描述:GridView扩展-BestFit
    /// </summary>
    public static class GridViewExtensions_BestFit
    {
        /// <summary>
        /// 展示数据
        /// </summary>
        /// <param name="def"></param>
        /// <returns></returns>
        public static void BestShow(this GridView def)
        { 

            // Each BestShow call adds its handlers again, so calling it twice on one view fits
            // twice per event.
            EventHandler reflect=(i,j)=> { def.FastFit(); };
            BestSmoothFit.ReflectEvent+=reflect;
            def.CustomDrawColumnHeader += (o, e) =>
            {
                e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            };
            def.OptionsEditForm.CustomEditFormLayout = LayoutiOS_View.Item as EditFormUserControlNew;
            GridViewCheckBox_Setting.Setting(def);

            // The flag is captured by the closures. Filter changes rescale only after the first
            // RunEvent has run.
            int token=0;
            EventHandler run=(o,j) => {
                def.BestFitScale(JobInitHelper.GetParam());
                token=1;
            };
            BestSmoothFit.RunEvent+=run;
            // The static events would keep the view alive: its handlers leave them when its grid
            // is disposed.
            def.GridControl.Disposed+=(o,j) => {
                BestSmoothFit.ReflectEvent-=reflect;
                BestSmoothFit.RunEvent-=run;
            };
         
            def.ColumnFilterChanged += (o, j) =>{
                if (token==1)
                {
                    def.BestFitScale(JobInitHelper.GetParam());
                }
            };
            
        }

        /// <summary>
        /// 自适应算法-中等效果
        /// </summary>
        /// <param name="init"></param>
        /// <param name="state"></param>
        public static void BestFitEx(this GridView init, int offsetivk=400,int state= 30)
        {

            if (state>0)
            {
                if(state==100)
                {
                    int width = init.Columns.Sum(i => i.Width);
                    // Makes the column total offsetivk+100. For example, offsetivk 400 with
                    // columns summing 350 gives res 150, for a total of 500.
                    int res= offsetivk+state - width;
                    init.Columns[0].Width = init.Columns[0].Width + res;
                    return;
                }
                // Any other positive state just widens the first column by state (default 30).
                init.Columns[0].Width = init.Columns[0].Width + state;
            }
            else
            {
                // For zero or negative state the total is made exactly offsetivk. A sum of 450
                // against 400 shrinks the first column by 50.
                int width = init.Columns.Sum(i => i.Width);
                init.Columns[0].Width=init.Columns[0].Width + (offsetivk - width);
            }
        }


        /// <summary>
        /// 契合GridView的比例
        /// </summary>
        /// <param name="value"></param>
        public static void BestFitScale(this GridView value, IGridConfBase col)
        {
            // With no configuration, the quicker FastFitEx fit is used instead.
            if (col == null) 
            {
                value.FastFitEx();
                return;
            }
            // With no columns there is nothing to fit.
            if (value.Columns.Count == 0)
                return;
            var allWidth = value.GridControl.Width;
            // Room for the vertical scroll bar is reserved only with fixed row height and more
            // than 14 rows. Six pixels of margin are always reserved.
            int widthf = value.OptionsView.RowAutoHeight == false&&value.RowCount>14?SystemInformation.VerticalScrollBarWidth+1:0;
            widthf += 6;

            // Example: grid 806, no scroll bar, columns 500: the first column takes up the
            // difference, to a total of 800. State 0 makes the total the width given, so a
            // difference of 100 is not read as BestFitEx's state 100.
            value.BestFitEx(allWidth-widthf, 0);
        }
    }
}
