/*
 * Event argument that carries one JSON object, set once in the constructor.
 */
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    public class JsonEventArgs
    {
        JObject m_jsonData;
        public JsonEventArgs(JObject setup)
        {
            m_jsonData = setup;
        }

        public JObject JsonData
        {
            get { return m_jsonData; }
        }
    }
}
