/*
 * Lists the names of the printers installed on this machine, in the order
 * PrinterSettings.InstalledPrinters gives them.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;


namespace dalmetia
{
    /// <summary>
    /// 打印机 辅助处理类
    /// </summary>
    public class PrinterHelper
    {
        /// <summary>
        /// 获取已安装打印机列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetPrintList()
        {
            List<string> printList = new List<string>();
            foreach (String fPrinterName in PrinterSettings.InstalledPrinters)
            {
                printList.Add(fPrinterName);
            }
            // Empty when no printers are installed; a new list is built on each call.
            return printList;
        }
    }
}
