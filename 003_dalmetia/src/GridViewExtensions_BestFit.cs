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
        /// <param name="view"></param>
        /// <returns></returns>
        public static void BestShow(this GridView view)
        { 

            // Each BestShow call adds its handlers again, so calling it twice on one view fits
            // twice per event.
            EventHandler reflect=(i,j)=> { view.FastFit(); };
            BestSmoothFit.ReflectEvent+=reflect;
            view.CustomDrawColumnHeader += (o, e) =>
            {
                e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            };
            view.OptionsEditForm.CustomEditFormLayout = LayoutiOS_View.Item as EditFormUserControlNew;
            GridViewCheckBox_Setting.Setting(view);

            // The flag is captured by the closures. Filter changes rescale only after the first
            // RunEvent has run.
            int scaled=0;
            EventHandler run=(o,j) => {
                view.BestFitScale(JobInitHelper.GetParam());
                scaled=1;
            };
            BestSmoothFit.RunEvent+=run;
            // The static events would keep the view alive: its handlers leave them when its grid
            // is disposed.
            view.GridControl.Disposed+=(o,j) => {
                BestSmoothFit.ReflectEvent-=reflect;
                BestSmoothFit.RunEvent-=run;
            };
         
            view.ColumnFilterChanged += (o, j) =>{
                if (scaled==1)
                {
                    view.BestFitScale(JobInitHelper.GetParam());
                }
            };
            
        }

        /// <summary>
        /// 自适应算法-中等效果
        /// </summary>
        /// <param name="view"></param>
        /// <param name="state"></param>
        public static void BestFitEx(this GridView view, int totalWidth=400,int state= 30)
        {

            if (state>0)
            {
                if(state==100)
                {
                    int width = view.Columns.Sum(i => i.Width);
                    // Makes the column total totalWidth+100. For example, totalWidth 400 with
                    // columns summing 350 gives res 150, for a total of 500.
                    int res= totalWidth+state - width;
                    view.Columns[0].Width = view.Columns[0].Width + res;
                    return;
                }
                // Any other positive state just widens the first column by state (default 30).
                view.Columns[0].Width = view.Columns[0].Width + state;
            }
            else
            {
                // For zero or negative state the total is made exactly totalWidth. A sum of 450
                // against 400 shrinks the first column by 50.
                int width = view.Columns.Sum(i => i.Width);
                view.Columns[0].Width=view.Columns[0].Width + (totalWidth - width);
            }
        }


        /// <summary>
        /// 契合GridView的比例
        /// </summary>
        /// <param name="view"></param>
        public static void BestFitScale(this GridView view, IGridConfBase conf)
        {
            // With no configuration, the quicker FastFitEx fit is used instead.
            if (conf == null) 
            {
                view.FastFitEx();
                return;
            }
            // With no columns there is nothing to fit.
            if (view.Columns.Count == 0)
                return;
            var allWidth = view.GridControl.Width;
            // Room for the vertical scroll bar is reserved only with fixed row height and more
            // than 14 rows. Six pixels of margin are always reserved.
            int widthf = view.OptionsView.RowAutoHeight == false&&view.RowCount>14?SystemInformation.VerticalScrollBarWidth+1:0;
            widthf += 6;

            // Example: grid 806, no scroll bar, columns 500: the first column takes up the
            // difference, to a total of 800. State 0 makes the total the width given, so a
            // difference of 100 is not read as BestFitEx's state 100.
            view.BestFitEx(allWidth-widthf, 0);
        }
    }
}
