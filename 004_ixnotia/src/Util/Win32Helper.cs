/*
 * Opens a link, a folder or a file in another program through Process.Start. Each method catches
 * any failure, logs it with its exception through log4net and shows a message box instead of
 * rethrowing.
 */
using log4net;
using System;
using System.Windows.Forms;

namespace ixnotia.Util
{
	public class Win32Helper
	{
		/// <summary>
		/// Process.Start runs through the shell here, so a link opens in its default handler; featureName
		/// only names the feature in the error message.
		/// </summary>
		public static void UrlShortcut(string url, string featureName)
		{
				try
				{
					System.Diagnostics.Process.Start(url);
				}
				catch (Exception ex)
				{
					LogManager.GetLogger(typeof(Win32Helper)).Error("Error while starting process: ", ex);
					// The user sees only ex.Message; the full exception goes to the log on the
					// line above.
					MessageBox.Show("程序启动'"+featureName + "'功能时遇到错误!\r\nError while starting process. Reason: " + ex.Message);
				}
		}
		public static void OpenDataDir(string v)
		{
				try
				{
					// The path is wrapped in quotes so that a folder name with spaces reaches
					// Explorer as one argument.
					System.Diagnostics.Process.Start("Explorer", "\"" + v + "\"");
				}
				catch (Exception ex)
				{
					LogManager.GetLogger(typeof(Win32Helper)).Error("Process.Start('"+ v + "') OpenDataDir", ex);
					MessageBox.Show("程序启动'打开本地磁盘'功能时遇到错误!\r\n"+ v + "\r\nError while starting process. Reason: " + ex.Message);
				}
		}
		public static void OpenFile(string path)
		{
				try
				{
					System.Diagnostics.Process.Start(path);
				}
				catch (Exception ex)
				{
					LogManager.GetLogger(typeof(Win32Helper)).Error("Process.Start('"+path+"') OpenFile", ex);
					MessageBox.Show("程序启动'打开文件'功能时遇到错误!\r\n" + path + "\r\nError while starting process. Reason: " + ex.Message);
				}
		}
	}
}
