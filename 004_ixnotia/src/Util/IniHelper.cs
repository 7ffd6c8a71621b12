using System;
using System.IO;

namespace ixnotia.Util
{
    /// <summary>
    /// Reads the program's ini file (section, key = value lines).
    /// </summary>
    public static class IniHelper
    {
        /// <summary>
        /// The path is public and writable, so callers can point reads at another file before
        /// calling.
        /// </summary>
        public static string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");

        public static string ReadString(string section, string key, string def)
        {
            if (!File.Exists(FilePath))
            {
                return def;
            }
            string current = "";
            // The file is read again on every call, and the first matching key wins.
            foreach (string raw in File.ReadAllLines(FilePath))
            {
                string line = raw.Trim();
                // Lines before any section header belong to the empty section name.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                // Section and key compare case-insensitively, and eq > 0 skips lines with no key.
                // For example, section "[Db]" with the line " Host = a " gives "a" for ("db",
                // "HOST").
                if (eq > 0 && current.Equals(section, StringComparison.OrdinalIgnoreCase) && line.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(eq + 1).Trim();
                }
            }
            return def;
        }
    }
}
