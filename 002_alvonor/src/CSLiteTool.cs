/*
 * Keeps one process-wide LiteDB database and runs typed insert, read, count and delete operations
 * on it, with one collection per record type. GetRef opens the database on its first call, and
 * every later call returns that same tool. The other methods reach the database through
 * Collection<T>, which picks the collection from T's full name. A non-empty name filters in memory
 * after FindAll: reflection compares the text of a property with name. RemoveAll gathers ids
 * before deleting them one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ixnotia.Base;
using LiteDB;
using alvonor.Items;
using System.Runtime.CompilerServices;

namespace alvonor
{
    public class CSLiteTool
    {
        /// <summary>
        /// Set once by GetRef and then shared by every caller; syncRoot guards its creation.
        /// </summary>
        private static CSLiteTool instance;
        private static Object syncRoot = new Object();
        private LiteDatabase db;

        protected CSLiteTool()
        {

        }

        /// <summary>
        /// fileName counts only on the first call: after GetRef("a.ldb"), a call to GetRef("b.ldb")
        /// still returns the tool on a.ldb.
        /// </summary>
        public static CSLiteTool GetRef(string fileName = "default.ldb")
        {
            if (instance == null)
            {
                // The outer check skips the lock once the tool exists; the inner check stops two
                // threads that both passed the outer one from each opening a database.
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        var tool = new CSLiteTool();
                        tool.db = new LiteDatabase(fileName);
                        instance = tool;
                    }
                }
            }
            return instance;
        }

        public LiteDatabase Db
        {
            get
            {
                return this.db;
            }
        }

        /// <summary>
        /// Each type gets its own collection, named by the type's full name with '_' for '.',
        /// since LiteDB takes only letters, digits, '_' and '$' in a collection name.
        /// </summary>
        private ILiteCollection<T> Collection<T>()
        {
            return Db.GetCollection<T>(typeof(T).FullName.Replace('.', '_'));
        }

        public void InsertRecord<T>(T record, string name = "")
        {
            var colt = Collection<T>();
            colt.Insert(record);
        }
        public List<T> GetAllRecordList<T>(string name = "")
        {
            var colt = Collection<T>();

            if (string.IsNullOrEmpty(name))
            {
                return colt.FindAll().ToList();
            }
            else
            {
                // Every record is loaded, and a record is kept only if the text of its property
                // called name equals name itself; GetProperty returns null for an unknown property
                // name, so GetValue then throws.
                return colt.FindAll().Where(o =>
                    typeof(T).GetProperty(name)
                    .GetValue(o).ToString() == name)
                    .ToList();
            }
        }
        public int GetRecordCount<T>(string name = "")
        {
            var colt = Collection<T>();
            if (string.IsNullOrEmpty(name))
            {
                return colt.FindAll().Count();

            }
            else
            {
                // Counts in memory after loading all records, with the same filter as
                // GetAllRecordList.
                return colt.FindAll()
                    .Where(
                    o => typeof(T).GetProperty(name).GetValue(o).ToString() == name
                    )
                    .Count();
            }
        }
        public int RemoveAll<T>(string name = "")
        {
            int total = 0;

            if (string.IsNullOrEmpty(name))
            {
                var coltx = Collection<T>();
                IEnumerable<T> queryr = coltx.FindAll();

                // The id comes from the property named after the type plus "ID" (type Order reads
                // OrderID); the (ulong) cast unboxes, so that property must hold a ulong or the
                // cast throws.
                IEnumerable<ulong> enumt = queryr.Select(o =>
                  (ulong)typeof(T).GetProperty(typeof(T).Name + "ID")
                  .GetValue(o));

                // ToList reads every id before any Delete runs, so no record is deleted while
                // FindAll is still being enumerated.
                enumt.ToList().ForEach(o =>
                {
                    // total rises once for each id passed to Delete, whatever Delete returns.
                    total++;
                    coltx.Delete((long)o);

                });
            }
            else
            {
                var coltx = Collection<T>();
                // Same in-memory filter as GetAllRecordList, then the same id gathering as the
                // branch above.
                IEnumerable<T> queryr = coltx.FindAll().Where(o =>
                   typeof(T).GetProperty(name)
                        .GetValue(o)
                        .ToString() == name);

                IEnumerable<ulong> enumt = queryr.Select(o =>
                  (ulong)typeof(T).GetProperty(typeof(T).Name + "ID")
                  .GetValue(o));

                enumt.ToList().ForEach(o =>
                {
                    total++;
                    coltx.Delete((long)o);
                });
            }

            ML.OC.Run("CSLiteTool-DeleteRecords", $"Delete ({total}) Records From {typeof(T).Name}");
            return total;
        }

        /// <summary>
        /// Returns the distinct text values of the property idName. When name is non-empty, only
        /// records whose name property text equals name are included.
        /// </summary>
        public HashSet<string> GetAllIdSet<T>(string idName, string name = "")
        {
            var dz = new HashSet<string>();
            var list1 = Collection<T>();

            // This runs before the empty check, so an empty name gives a null property that is
            // never used.
            var fe = typeof(T).GetProperty(name);

            if (string.IsNullOrEmpty(name))
            {
                dz.UnionWith(list1.FindAll().Select(o =>
                            typeof(T).GetProperty(idName).GetValue(o).ToString()));
            }
            else
            {
                dz.UnionWith(list1.FindAll().Where(o =>
                                fe.GetValue(o).ToString() == name)
                    .Select(o => typeof(T).GetProperty(idName).GetValue(o).ToString()));
            }
            return dz;
        }
    }
}
