// Stand-in for the SimpleJSON library, which no registry here serves: only the members that
// JsonMgr calls. Parsing is handed to System.Text.Json. A missing key or index, or an index into
// a node that is no object or array, gives an empty node (Value "", AsInt 0).
using System.Globalization;
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONNode
    {
        JsonElement m_Element;

        JSONNode(JsonElement element)
        {
            m_Element = element;
        }

        public static JSONNode Parse(string aJSON)
        {
            return new JSONNode(JsonSerializer.Deserialize<JsonElement>(aJSON));
        }

        public static implicit operator JSONNode(string s)
        {
            return new JSONNode(JsonSerializer.SerializeToElement(s));
        }

        public JSONNode this[int aIndex]
        {
            get
            {
                if (aIndex >= 0 && aIndex < Count)
                {
                    return new JSONNode(m_Element[aIndex]);
                }
                return new JSONNode(default(JsonElement));
            }
        }

        public JSONNode this[string aKey]
        {
            get
            {
                JsonElement element;
                if (m_Element.ValueKind == JsonValueKind.Object && m_Element.TryGetProperty(aKey, out element))
                {
                    return new JSONNode(element);
                }
                return new JSONNode(default(JsonElement));
            }
        }

        /// <summary>
        /// Objects count as 0 here, while SimpleJSON's JSONObject.Count gives its number of keys;
        /// so an int index into an object gives an empty node here, where SimpleJSON returns the
        /// value at that position.
        /// </summary>
        public int Count
        {
            get { return m_Element.ValueKind == JsonValueKind.Array ? m_Element.GetArrayLength() : 0; }
        }

        public string Value
        {
            get
            {
                switch (m_Element.ValueKind)
                {
                    case JsonValueKind.String:
                        return m_Element.GetString();
                    case JsonValueKind.Number:
                    case JsonValueKind.True:
                    case JsonValueKind.False:
                        return m_Element.GetRawText();
                    default:
                        return "";
                }
            }
        }

        public int AsInt
        {
            get { return (int)AsDouble; }
        }

        public float AsFloat
        {
            get { return (float)AsDouble; }
        }

        double AsDouble
        {
            get
            {
                double dValue;
                return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) ? dValue : 0;
            }
        }
    }
}
