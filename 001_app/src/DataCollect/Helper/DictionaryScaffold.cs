using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace DataCollect.Helper
{
    /// <summary>
    /// A JSON settings file read into a dictionary of keys; Save writes it back.
    /// </summary>
    public class DictionaryScaffold : IDisposable
    {
        private readonly string m_Path;
        private readonly JObject m_Values;

        public DictionaryScaffold(string path)
        {
            m_Path = path;
            m_Values = File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
        }

        public JToken this[string key]
        {
            get { return m_Values[key]; }
            set { m_Values[key] = value; }
        }

        public void Save()
        {
            File.WriteAllText(m_Path, m_Values.ToString());
        }

        public void Dispose()
        {
        }
    }
}
