/*
 * Starts the program by writing a startup line to the system log and then opening the SQLite
 * database through alvonor.DbSqlite.
 */
using System.Windows.Forms;

namespace app
{
    public class AppInit
    {
        public static void Init()
        {
            AppLog.SystemLog.Info("程序启动");
            // 表格配置数据库 (SQLiteHelper.ConnectStr), in the program's folder.
            alvonor.DbSqlite.Open();
        }

        static bool CollectDic(int previoustask)
        {
            return true;
        }
    }
}
