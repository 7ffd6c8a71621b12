/*
 * Keeps request headers as name-value pairs in a private dictionary and exposes add, remove,
 * lookup and non-generic enumeration over it. Names use the dictionary's default string comparer,
 * so lookups are case-sensitive. Enumeration and CopyTo yield KeyValuePair<string,string> entries.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ixnotia.Http
{
    /// <summary>
    /// Name-value pairs of request headers; a missing name reads as null.
    /// </summary>
    public class HeaderCollection : ICollection
    {
        Dictionary<string, string> m_Indexer;
        
        public HeaderCollection()
        {
            m_Indexer = new Dictionary<string, string>();
        }

        /// <summary>
        /// Dictionary.Add throws on a null name or a name already present; the indexer setter
        /// overwrites instead.
        /// </summary>
        public void Add(string name, string value)
        { m_Indexer.Add(name, value); }

        public void Clear()
        {
            m_Indexer.Clear();
        }

        /// <summary>
        /// Returns true when the name was present.
        /// </summary>
        public bool Remove(string name)
        {
            return m_Indexer.Remove(name);
        }
        public int Count
        {
            get
            {
                return m_Indexer.Count;
            }
        }

        public string this[string name]
        {
            get
            {
                string value;
                // TryGetValue avoids the KeyNotFoundException of the dictionary indexer, so
                // reading a header never added gives null; a null name still throws.
                return m_Indexer.TryGetValue(name, out value) ? value : null;
            }
            // Adds the name if absent, otherwise replaces its value.
            set { m_Indexer[name] = value; }
        }

        public void CopyTo(Array array, int index)
        { ((ICollection)m_Indexer).CopyTo(array, index); }

        public bool IsSynchronized
        {
            get
            {
                return true;
            }
            
        }

        public object SyncRoot
        {
            get
            {
                return ((ICollection)m_Indexer).SyncRoot;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Indexer.GetEnumerator();
        }
        /// <summary>
        /// Runs once, before first use of the type, calling ValManager.CloneRegistry before the
        /// three factory calls.
        /// </summary>
        static HeaderCollection()
        {
            Managers.ValManager.CloneRegistry();

            SelectFactory();
            PatchFactory();
            GetFactory();
        }

        internal static void PatchFactory()
        {
        }

        internal static void CollectFactory()
        {
        }

        internal static bool PrepareFactory()
        {
            return true;
        }

        internal static HeaderCollection QueryFactory()
        {
            return null;
        }

        internal static void SortFactory(object b)
        { }

        internal static HeaderCollection ListFactory;

        internal static void SelectFactory()
        { }

        internal static void GetFactory()
        { }
    }
}
