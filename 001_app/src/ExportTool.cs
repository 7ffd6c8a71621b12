/*
 * Runs one export at a time of collected records for a caption key, writing them to a .txt or
 * .xlsx file under the work data path. ExportSaveAsync takes the Mach.Export key through AppSole,
 * logs the title, loads the shown field list and awaits GetDic, releasing the key in a finally
 * block. GetDic counts the records and runs a BackgroundWorker that feeds the report in pages of
 * 1000 and then ends the file. GetDic awaits a TaskCompletionSource until the worker completes.
 * Both methods read captions and the log and refresh callbacks from CrossPageData, which must be
 * set before an export starts.
 */
using bstlib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

using ixnotia.Common.ExHelper;
using Newtonsoft.Json.Linq;
using DataCollect.CCL;
using DataCollect.Models;

namespace app
{
    /// <summary>
    /// 导出工具
    /// </summary>
    public class ExportTool
    {
        #region  对外属性

        /// <summary>
        /// Every export step dereferences this shared page state, so it must be assigned before
        /// ExportSaveAsync is called.
        /// </summary>
        SCrossPageData _CrossPageData;
        public SCrossPageData CrossPageData
        {
            get
            {
                return _CrossPageData;
            }
            set
            {
                _CrossPageData = value;
            }
        }
        #endregion


        #region  公共方法


        /// <summary>
        /// Starts an export for the caption key item. The extName and strShowFieldList values are not
        /// used below. Only one export can hold the Mach.Export key at a time.
        /// </summary>
        public async Task ExportSaveAsync(string item, string extName = ".xlsx")
        {

            string strExtName = extName;
            string strShowFieldList = item;

            // The export runs on a thread-pool task, so actLog and RefreshPageAction are invoked
            // off the calling thread and must tolerate that.
            await Task.Run(async () =>
            {

                var exportGuard = new bstlib.AppSole();
                string exportKey = Mach.Export;

                // A true result from EnterEdit is taken to mean another export holds the key, so
                // this run is cancelled with a message and leaves the key alone.
                if (exportGuard.EnterEdit(exportKey))
                {
                    MessageOk.MessageShowError("当前己在导出中,本次提交已取消!");
                }
                else
                {
                    // The try begins only after the key is obtained, so the finally releases only
                    // a key this run holds.
                    try
                    {

                        #region   获取数据明细  写入文件

                        Api.Installer.ExportUtil.ExecutionIdentity(false);

                        // The item must be a key of jsnCaptions with a "title" entry, or this throws
                        // inside the task (the key is given back all the same).
                        var waitTitle = CrossPageData.jsnCaptions[item]["title"].ToString();
                        CrossPageData.actLog(waitTitle + "记录导出***", System.Drawing.Color.Blue);


                        var showFieldData= await Api.Installer.ExportUtil.GetCollectDataAsync<List<string>>(x => x.CreateCfgKey(item));
                        List<string> showFields = showFieldData.Item2;


                        await GetDic(item, showFields, CrossPageData.jsnCaptions, strShowFieldList);
                        #endregion


                    }
                    finally
                    {
                        exportGuard.LeaveEdit(exportKey);
                    }
                }

            });
        }

        /// <summary>
        /// Builds the output path, logs the target, counts records and drives the worker that
        /// writes the file, returning only once the worker reports completion.
        /// </summary>
        private async Task GetDic(string item, List<string> showFields, JObject captions, string strShowFieldList)
        {
            Api.Installer.ExportUtil.ExecutionIdentity(false);


            // This reloaded _ShowFieldList is the list handed to every page call.
            var ShowFieldList = await Api.Installer.ExportUtil.GetCollectDataAsync<List<string>>(x => x.CreateCfgKey(item));
            List<string> _ShowFieldList = ShowFieldList.Item2;
            // The base path has no extension: WorkDataDicPath, then the caption's file entry, then
            // its save entry. For file "a" and save "b" it ends in "ab", and ".txt" or ".xlsx" is
            // appended later.
            string strSaveFile = AppUtil.WorkDataDicPath + captions[item]["file"] + captions[item]["save"].ToString();
            // Field-name translation config, looked up under FIELD_NAME_TRANSLATE joined with the
            // item key.
            var jsnCaptionConf = await Api.Installer.ExportUtil.GetCollectDataAsync<JObject>(x => x.CreateCfgKey(ConfQueryModel.FIELD_NAME_TRANSLATE + item));
            string strExtName = "";
            // Only "excel" maps to .xlsx, while "txt" and any other value give .txt; strExtName
            // feeds only the next log line.
            switch (AppUtil.WriteExportFileFormat)
            {
                case "txt":
                    {
                        strExtName = ".txt";
                    }
                    break;
                case "excel":
                    {
                        strExtName = ".xlsx";
                    }
                    break;
                default:
                    {
                        strExtName = ".txt";
                    }
                    break;
            }
            CrossPageData.actLog(captions[item]["title"] + "记录导出***" + strSaveFile + strExtName, System.Drawing.Color.Yellow);


            #region 获取记录
            int nRecordCount = 0;
            nRecordCount = await Api.Installer.ExportUtil.GetCollectDataAsync<int>(x => x.GetRecordCountItem());



            var worker = new BackgroundWorker();

            #region 导出处理中
            worker.DoWork += (o, args) =>
            {
                      //导出数据
             var   ReportController = new CollectReportCCL();
               
                int nExportRow = nRecordCount;
                CrossPageData.actLog("导出数据量：" + nRecordCount, System.Drawing.Color.BlueViolet);


                // Ceiling division into blocks of 1000: 2500 records give (2500+999)/1000 = 3
                // blocks, 1000 give 1 and 0 give 0. Math.Max keeps a negative count from producing
                // a negative loop bound.
                int nExportLine = Math.Max(0,( nExportRow + 999) / 1000);

                System.Diagnostics.Debug.WriteLine("excel工作表个数：" + nExportLine);
                    // The caption's "come" entry is the field spec passed to the sheet header call
                    // and to every page call.
                    var strExportFields = CrossPageData.jsnCaptions[item]["come"];
                    System.Diagnostics.Debug.WriteLine("导出字段：" + strExportFields);




                    // StartExportFile must precede the rows, and EndExportFile must follow them.
                    ReportController.StartExportFile();
                    ReportController.AddSheetDataXAll(200, strExportFields);
                    // AddSheetDataExport is called once per block, each block the next page of 1000.
                    for (int i = 0; i < nExportLine; i++)
                    {
                        ReportController.AddSheetDataExport(i + 1, 1000, _ShowFieldList, jsnCaptionConf, strExportFields);
                    }
                    string strExportInfo = string.Empty;

                    // The branch picks only the file name and log text, and both pass the raw
                    // format string to EndExportFile. Any value other than "excel" takes the txt
                    // branch.
                    switch (AppUtil.WriteExportFileFormat)
                    {
                        default:
                        case "txt":
                            {
                                CrossPageData.actLog("正在导出 到： txt文件[" + strSaveFile + ".txt] ……", System.Drawing.Color.Blue);
                                string strExportFileName = strSaveFile + ".txt";

                                ReportController.EndExportFile(AppUtil.WriteExportFileFormat, strExportFileName, out strExportInfo);

                                CrossPageData.actLog("导出结果：" + strExportInfo, System.Drawing.Color.BlueViolet);

                            }
                            break;
                        case "excel":
                            {
                                CrossPageData.actLog("正在导出 到： excel文件[" + strSaveFile + ".xlsx] ……", System.Drawing.Color.Blue);
                                string strExportFileName = strSaveFile + ".xlsx";

                                ReportController.EndExportFile(AppUtil.WriteExportFileFormat, strExportFileName, out strExportInfo);

                                CrossPageData.actLog("导出结果：" + strExportInfo, System.Drawing.Color.BlueViolet);

                            }
                            break;
                    }
            };
            #endregion
            #region 导出进度
            worker.ProgressChanged += (o, args) =>
            {
                var strPos = "导出进度" + args.ProgressPercentage + "%....";
                CrossPageData.actLog(strPos, System.Drawing.Color.Red);

            };
            #endregion
            #region 导出成功
            var workerDone = new TaskCompletionSource<bool>();
            worker.RunWorkerCompleted += (o, args) =>
            {
                // The result is set before the error check, so GetDic resumes and the export key
                // is released whether the worker succeeded or failed. A DoWork exception is only
                // logged from args.Error and does not reach the caller.
                workerDone.SetResult(true);
                if (args.Error != null)
                {
                    CrossPageData.actLog("导出结果：导出失败: " + args.Error.getBrief(), System.Drawing.Color.Red);
                    return;
                }

                System.Diagnostics.Debug.WriteLine("导出结束，记录数" + captions["allCount"]);
                // The refresh runs only after a successful export, and only when
                // IsReloadAfterExport is true.
                if (AppUtil.IsReloadAfterExport == true)
                { CrossPageData.RefreshPageAction(); }
            };
            #endregion

            switch (AppUtil.WriteExportFileFormat)
            {
                default:
                case "txt":
                    {
                        CrossPageData.actLog("正在导出" + nRecordCount + "条 到： txt文件[" + strSaveFile + ".txt] ……", System.Drawing.Color.Blue);

                    }
                    break;
                case "excel":
                    {
                        CrossPageData.actLog("正在导出" + nRecordCount + "条 到： excel文件[" + strSaveFile + ".xlsx] ……", System.Drawing.Color.Blue);
                         
                    }
                    break;
            }

            // Must be set before RunWorkerAsync, since ReportProgress throws while it is false.
            worker.WorkerReportsProgress = true;
            // GetDic returns once the worker has written the file, so the export keeps the
            // Mach.Export key until then.
            worker.RunWorkerAsync();
            await workerDone.Task;

          
            #endregion
        }

        #endregion

        /// <summary>
        /// 页面间共享数据
        /// </summary>
        public class SCrossPageData
        {
            /// <summary>
            /// Keyed by item, and each entry is read for "title", "file", "save" and "come"; the
            /// root is also read for "allCount".
            /// </summary>
            public JObject jsnCaptions { get; set; }

            public Action<string, System.Drawing.Color> actLog { get; set; }

            public Action RefreshPageAction { get; set; }
        }
    }
}
