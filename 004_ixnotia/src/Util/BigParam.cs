using System.Collections.Generic;

namespace ixnotia.Util
{
    /// <summary>
    /// A bag of named parameters; a value is a string or a nested BigParam.
    /// </summary>
    public class BigParam
    {
        public const string MSG_ID = "msgId";
        public const string PARAM = "param";

        private readonly Dictionary<string, object> m_Items = new Dictionary<string, object>();

        /// <summary>
        /// This is the live dictionary, not a copy, so changes made through it show in the getters.
        /// </summary>
        public Dictionary<string, object> Items
        {
            get { return m_Items; }
        }

        public void Add(string key, string value)
        {
            // Assigning by key replaces an earlier value under the same key instead of throwing. A
            // null key throws.
            m_Items[key] = value;
        }

        public void Add(string key, BigParam value)
        {
            m_Items[key] = value;
        }

        public string getMsgId()
        {
            // A missing key and a value of the other type both give null.
            return m_Items.TryGetValue(MSG_ID, out object value) ? value as string : null;
        }

        public BigParam getParam()
        {
            return m_Items.TryGetValue(PARAM, out object value) ? value as BigParam : null;
        }
    }
}
