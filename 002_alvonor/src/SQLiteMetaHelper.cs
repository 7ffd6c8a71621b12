using System.Collections.Generic;
using ixnotia.Base;
using System.Data.SQLite;


namespace alvonor
{
    /// <summary>
    /// Both lookups always return empty lists.
    /// </summary>
    public class SQLiteMetaHelper
    {
        public SQLiteMetaHelper() { }

        public static List<string> GetTableList()
        {
            return new List<string>();
        }

        public static List<FieldMetaModel> GetTableFieldMetaList(string v)
        {
            return new List<FieldMetaModel>();
        }
    }
}
