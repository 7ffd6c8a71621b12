/*
 * Holds one SQL command: its text, its SQLiteParameter array and an IsProc flag. The two-argument
 * constructor leaves Paras null, and the parameterless constructor leaves every field at its
 * default.
 */
using System.Data.SQLite;
using ixnotia.Base;
using System.Data.Common;
namespace alvonor
{
    public class SQLite_CommandInfo
    {
        public string CommandText;
        public SQLiteParameter[] Paras;
        public bool IsProc;
        public SQLite_CommandInfo()
        {
        }
        public SQLite_CommandInfo(string commandText, bool isProc)
        {
            CommandText = commandText;
            IsProc = isProc;
        }
        public SQLite_CommandInfo(string commandText, bool isProc, SQLiteParameter[] paras)
        {
            CommandText = commandText;
            IsProc = isProc;
            Paras = paras;
        }
    }
}
