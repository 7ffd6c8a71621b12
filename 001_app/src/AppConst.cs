/*
 * Holds string constants the program shares: file and path names such as the updater, agent
 * library, lock extension, saved data and database, plus field names like sub_path, img_url and
 * sku_name.
 */
namespace app
{
    public class AppConst
    {
        public const string UPDATE_APP_PATH = "Update.exe";
        public const string AGENT_SO_FILE = "agent.so";
        public const string FILE_LOCK_EXT = "lock.ext";
        /// <summary>
        /// This path is relative, so it resolves against the current working directory rather than
        /// the program's folder that AppLog uses.
        /// </summary>
        public const string FILE_REMEM_JSN = "./confb/remem.a";

        public const string BindTabIndex = "BindTabIndex";

        public const string CheckColName = "col_chk";

        public const string TRUE = "TRUE";
        public const string FALSE = "FALSE";

        public const string sub_path = "sub_path";
        public const string save_name = "save_name";
        public const string img_url = "img_url";
        public const string img_name = "img_name";
        public const string referer = "referer";
        public const string main_name = "main_name";
        public const string video = "video";
        public const string sku_name = "sku_name";

        public const string LAST_COLLECTED_FNAME = "last.prods";

        public const string LiteDBName = "default.ldb";
    }
}
