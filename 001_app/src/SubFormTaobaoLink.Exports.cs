using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using app.Api.Installer;
using DevExpress.XtraBars;

namespace app
{
    /// <summary>
    /// 导出与加载: the grid's right-click menu holds the three exports and 导出设置; exports run
    /// through ExportTool on the export definitions, logging to the main window's run log.
    /// </summary>
    public partial class SubFormTaobaoLink
    {
        private PopupMenu popupMenuGrid;

        private BarButtonItem barBtnExportSetting;

        private void InitExportMenu()
        {
            barBtnExportSetting = new BarButtonItem(barManager1, "导出设置");
            barBtnExportSetting.ItemClick += (s, e) => ShowExportSetting();
            barBtnExportSellers.ItemClick += (s, e) => ExportItem(ExportUtil.ITEM_SELLERS);
            barBtnExportSellerAddrs.ItemClick += (s, e) => ExportItem(ExportUtil.ITEM_SELLER_ADDRS);
            barBtnExportSummary.ItemClick += (s, e) => ExportItem(ExportUtil.ITEM_SUMMARY);
            popupMenuGrid = new PopupMenu(this.components);
            popupMenuGrid.Manager = barManager1;
            popupMenuGrid.AddItems(new BarItem[] { barBtnExportSellers, barBtnExportSellerAddrs, barBtnExportSummary, barBtnExportSetting });
            gridView1.PopupMenuShowing += (s, e) => popupMenuGrid.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// Exports the item of the export definitions; when AppUtil.IsReloadAfterExport the grid
        /// then shows the kept links again.
        /// </summary>
        internal Task ExportItem(string item)
        {
            ExportTool tool = new ExportTool();
            tool.CrossPageData = new ExportTool.SCrossPageData
            {
                jsnCaptions = ExportUtil.ReadDefinitions(),
                actLog = RunLog.Add,
                RefreshPageAction = () => BeginInvoke(new Action(() => LoadKeptLinks())),
            };
            return tool.ExportSaveAsync(item);
        }

        /// <summary>
        /// 加载数据: the links kept in the store, shown in the grid through the seller filter;
        /// returns how many were loaded.
        /// </summary>
        internal int LoadKeptLinks()
        {
            OnLinksFetched(TaobaoLinkBLL.Instance.GetModelList(null, null, null, null));
            return linkModels.Count;
        }

        /// <summary>
        /// 导出设置: the pause between export blocks, kept when the dialog is confirmed.
        /// </summary>
        private void ShowExportSetting()
        {
            using (ParamSetting dlg = new ParamSetting())
            {
                dlg.SleepLong = AppUtil.SleepLong;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    AppUtil.SleepLong = dlg.SleepLong;
                    FrmMain.GetRef()?.AddStatusLog("导出间隔时长: " + AppUtil.SleepLong + "秒");
                }
            }
        }
    }
}
