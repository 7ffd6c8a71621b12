/*
 * Maps a SQLite column type name to a C# type name: "integer" in any letter case becomes "int",
 * and every other type comes back unchanged, so "TEXT" stays "TEXT".
 */
using System;

namespace alvonor
{
    public class SQLiteTypeHelper
    {
        public static string ChangeToCSharpType(string value)
        {
            string _res = null;
            switch (value.ToLower())
            {
                case "integer":
                    {
                        _res = "int";
                        break;
                    }
                default:
                    {
                        _res = value;
                        break;
                    }
            }
            return _res;
        }
    }
}
