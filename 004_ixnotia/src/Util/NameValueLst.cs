/*
 * Keeps an ordered list of name/value pairs in which the same name may appear more than once.
 * Lookups scan from the front and use the first entry whose Name equals the requested one under
 * ordinal, case-sensitive string comparison, so insertion order decides which duplicate wins. Each
 * lookup creates a small private filter object that holds the name, and its instance method is
 * passed to List.Find or List.Exists as the predicate. Add, and the indexer setter when the name
 * is new, replace a blank value with a generated identifier. Remove deletes every entry with the
 * given name.
 */
using ixnotia.Common;
using ixnotia.Managers;
using System;
using System.Collections.Generic;

namespace ixnotia.Util
{
    public class NameValueLst
    {
        /// <summary>
        /// Insertion order is kept and never sorted, which is what makes first-match lookups
        /// predictable.
        /// </summary>
        private List<NameValue> m_Lst;

        /// <summary>
        /// Returns the live list, not a copy. Entries added or edited through it skip Add's
        /// blank-value replacement and still show up in every lookup.
        /// </summary>
        public List<NameValue> Lst
        {
            get {  return m_Lst; }
        }
        public NameValueLst()
        {
            this.m_Lst = new List<NameValue>();
        }
        /// <summary>
        /// Always appends, even when the name already exists. After Add("a","1") and Add("a","2"),
        /// Length is 2 and this["a"] still returns "1".
        /// </summary>
        public void Add(string name, string value)
        {
            String id = value;
            // A null, empty or whitespace-only value is replaced by a new GUID in "N" format: 32
            // hex digits with no hyphens, upper-cased.
            if (string.IsNullOrWhiteSpace(id)) { id = Guid.NewGuid().ToString("N").ToUpper(); }

            this.Lst.Add(new NameValue { Name = name, Value = id });
        }

        public string this[string name]
        {
            get
            {
                ItemFilter filter = new ItemFilter { name = name };
                NameValue nt = this.Lst.Find(filter.HasName);
                // A missing name gives an empty string rather than null. Use Exist to tell a
                // missing entry from one whose value is empty.
                return nt == null ? "" : nt.Value;
            }
            set
            {
                ItemFilter filter = new ItemFilter { name = name };
                NameValue nt = this.Lst.Find(filter.HasName);
                // A new name goes through Add, so a blank value becomes a GUID. An existing entry
                // is overwritten as given, blank or not, and only the first entry with that name
                // changes.
                if (nt == null) { this.Add(name, value); }
                else { nt.Value = value; }
            }
        }

        public bool Exist(string name)
        {
            ExistFilter filter = new ExistFilter { name = name };
            return this.Lst.Exists(filter.HasName);
        }
        /// <summary>
        /// Differs from the indexer only in letting the caller choose what a missing name returns:
        /// GetValue("x", "n/a") gives "n/a" when no entry is named x.
        /// </summary>
        public String GetValue(string name, string defaultValue="")
        {
            ValueFilter filter = new ValueFilter { name = name };
            NameValue nt = this.Lst.Find(filter.HasName);

            return nt == null ? defaultValue : nt.Value;
        }

        /// <summary>
        /// The argument is compared with Name, not Value, and every entry with that name is
        /// removed. The result is true whether or not anything matched.
        /// </summary>
        public bool Remove(String value)
        {
            RemoveFilter filter = new RemoveFilter { name = value };
            NameValue nt = this.Lst.Find(filter.HasName);
            // Each pass searches again from the start after the removal. For a=1, b=2, a=3,
            // Remove("a") takes out a=1, then a=3, and stops when Find returns null, leaving b=2.
            while (nt != null)
            {
                this.Lst.Remove(nt);
                nt = this.Lst.Find(filter.HasNameAgain);
            }
            return true;
        }

        public void Clear()
        {
            this.Lst.Clear();
        }

        public int Length
        {
            get
            {
                return this.Lst.Count;
            }
        }

        /// <summary>
        /// Writes one name=value line per entry through Debug.WriteLine, which is compiled out of
        /// builds that lack the DEBUG symbol.
        /// </summary>
        public void Print()
        {
            foreach (NameValue nt in this.Lst)
            {
                System.Diagnostics.Debug.WriteLine(string.Format("{0}={1}", nt.Name, nt.Value));
            }
        }
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// </summary>
        static NameValueLst()
        {
            ValManager.CloneRegistry();
            CustomizeComposer();
            PublishComposer();
            BridgeRegistry.ListRecord();
        }
        
        internal static void PublishComposer()
        {
        }

        internal static void AwakeComposer()
        {
        }

        internal static bool VerifyComposer()
        {
            return true;
        }

        internal static NameValueLst ViewComposer()
        {
            return null;
        }
    
        internal static void PostComposer(object b, object c)
        {
        }
        
        internal static void InstantiateComposer(object b, object c)
        {
        }
        
        internal static void SetupComposer(object b)
        {
        }

        internal static bool InterruptComposer(bool checkasset)
        {
            return true;
        }
        
        internal static void CompareComposer(object b)
        {
        }
        
        internal static void CustomizeComposer()
        {
        }
        
        internal static NameValueLst StartComposer;
        
        /// <summary>
        /// Holds the name to match so that HasName and HasNameAgain can be passed to List.Find as
        /// predicates. Both apply the same test: the first finds the initial match and the second
        /// is used inside the removal loop.
        /// </summary>
        private sealed class RemoveFilter
        {
            private static NameValueLst.RemoveFilter CancelCandidate;
            
            public string name;
            
            public RemoveFilter()
            {
            }
            
            internal bool HasName(NameValue o)
            {
                return o.Name == name;
            }
            
            internal bool HasNameAgain(NameValue o)
            {
                return o.Name == name;
            }
            
            static RemoveFilter()
            {
                ValManager.CloneRegistry();
                ConnectCandidate();
                DeleteCandidate();
                BridgeRegistry.ListRecord();
            }
            
            internal static void DeleteCandidate()
            {
            }

            internal static void ChangeCandidate()
            {
            }
            
            internal static bool CalcCandidate()
            {
                return true;
            }
            
            internal static NameValueLst.RemoveFilter RegisterCandidate()
            {
                return null;
            }
            

            internal static object RemoveCandidate(object b)
            {
                return null;
            }
            
            internal static void ConnectCandidate()
            {
            }
        }

        private sealed class ItemFilter
        {
            private static NameValueLst.ItemFilter FindCandidate;
            
            public string name;
            
            public ItemFilter()
            {
            }
            
            internal bool HasName(NameValue o)
            {
                return o.Name == name;
            }
            
            /// <summary>
            /// Runs once, the first time an ItemFilter is created, which happens on the first
            /// indexer read or write.
            /// </summary>
            static ItemFilter()
            {
                ValManager.CloneRegistry();
                ValManager.CalcRegistry();
                VisitCandidate();
                MoveCandidate();
            }

            internal static void VisitCandidate()
            {
            }
            
            internal static bool UpdateCandidate()
            {
                return true;
            }

            internal static NameValueLst.ItemFilter InitCandidate()
            {
                return null;
            }
            
            internal static void MoveCandidate()
            {
            }
        }
        
        /// <summary>
        /// Supplies the predicate for Exist. A null name matches only entries whose Name is also
        /// null.
        /// </summary>
        private sealed class ExistFilter
        {
            private static NameValueLst.ExistFilter SetCandidate;
            
            public string name;
            
            public ExistFilter()
            {
            }
            
            internal bool HasName(NameValue o)
            {
                return o.Name == name;
            }
            
            static ExistFilter()
            {

                ValManager.CloneRegistry();
                PublishCandidate();
                StartCandidate();
                AwakeCandidate();
            }
            
            internal static void StartCandidate()
            {
            }

            internal static void VerifyCandidate()
            {
            }
            
            internal static bool ReflectCandidate()
            {
                return true;
            }
            
            internal static NameValueLst.ExistFilter ResetCandidate()
            {
                return null;
            }

            internal static object ViewCandidate(object b)
            {
                return null;
            }
            
            internal static void PublishCandidate()
            {
            }
            
            internal static void AwakeCandidate()
            {
            }
        }
        
        /// <summary>
        /// Supplies the predicate for GetValue, using the same ordinal Name test as the other
        /// filters.
        /// </summary>
        private sealed class ValueFilter
        {
            private static NameValueLst.ValueFilter PostCandidate;
            
            public string name;
            
            public ValueFilter()
            {
            }
            
            internal bool HasName(NameValue o)
            {
                return o.Name == name;
            }
            
            static ValueFilter()
            {
                ValManager.CloneRegistry();
                InterruptCandidate();
                ValManager.SearchRegistry();
                BridgeRegistry.ListRecord();
            }

            internal static bool InstantiateCandidate()
            {
                return true;
            }
            
            internal static NameValueLst.ValueFilter SetupCandidate()
            {
                return null;
            }

            internal static void InterruptCandidate()
            {
            }
        }
        
        private sealed class KeyFilter
        {
            private static NameValueLst.KeyFilter CompareCandidate;
            
            public string name;
            
            public KeyFilter()
            {
            }
            
            internal bool HasName(NameValue o)
            {
                return o.Name == name;
            }
            
            static KeyFilter()
            {
                ValManager.CloneRegistry();
                ListCandidate();
                CreateCandidate();
                PrepareCandidate();
            }

            internal static void CreateCandidate()
            {
            }

            internal static void SearchCandidate()
            {
            }
            
            internal static bool CustomizeCandidate()
            {
                return true;
            }

            internal static NameValueLst.KeyFilter DefineCandidate()
            {
                return null;
            }
            

            internal static object FlushCandidate(object b)
            {
                return null;
            }
            
            internal static void ListCandidate()
            {
            }
            
            internal static void PrepareCandidate()
            {
            }
        }

    }
}
