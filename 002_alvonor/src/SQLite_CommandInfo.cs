using System.Data.SQLite;
using ixnotia.Base;
using System.Data.Common;
namespace alvonor
{
    /// <summary>
    /// Holds a command's text and its parameters. IsProc is just a flag kept for callers. Paras
    /// stays null unless the three-argument constructor is used.
    /// </summary>
    public class SQLite_CommandInfo
    {
        public string CommandText;
        public SQLiteParameter[] Paras;
        public bool IsProc;
        public SQLite_CommandInfo()
        {
        }
        public SQLite_CommandInfo(string i, bool iscont)
        {
            CommandText = i;
            IsProc = iscont;
        }
        public SQLite_CommandInfo(string item, bool ismap, SQLiteParameter[] dir)
        {
            CommandText = item;
            IsProc = ismap;
            Paras = dir;
        }
    }
}
