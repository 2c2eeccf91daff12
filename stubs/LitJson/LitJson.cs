// Stand-in for LitJson (JsonMapper, JsonData): only the members the game calls, handing on to Newtonsoft.Json.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LitJson
{
    public class JsonData
    {
        JToken token;

        public JsonData() { token = new JObject(); }
        internal JsonData(JToken t) { token = t ?? JValue.CreateNull(); }

        /// <summary>
        /// A plain value gives 0 here, where LitJson throws because it is not a collection.
        /// </summary>
        public int Count { get { return token is JContainer c ? c.Count : 0; } }

        public ICollection<string> Keys
        {
            get { var keys = new List<string>(); if (token is JObject o) foreach (var p in o.Properties()) keys.Add(p.Name); return keys; }
        }

        public bool ContainsKey(string key) { return token is JObject o && o.ContainsKey(key); }

        public JsonData this[string key]
        {
            get { var t = ((JObject)token)[key]; if (t == null) throw new KeyNotFoundException(key); return new JsonData(t); }
            set { ((JObject)token)[key] = value == null ? JValue.CreateNull() : value.token; }
        }

        public JsonData this[int index]
        {
            // On an object this looks up the key spelled as the number; LitJson returns the value
            // at that position.
            get { return token is JArray a ? new JsonData(a[index]) : this[index.ToString()]; }
        }

        public string ToJson() { return token.ToString(Formatting.None); }

        public override string ToString()
        {
            // Objects and arrays print as JSON here; LitJson prints a fixed label for them.
            return token is JValue v ? (v.Value == null ? null : System.Convert.ToString(v.Value, System.Globalization.CultureInfo.InvariantCulture)) : ToJson();
        }

        public static implicit operator JsonData(string v) { return new JsonData(new JValue(v)); }
        public static implicit operator JsonData(int v) { return new JsonData(new JValue(v)); }
        public static implicit operator JsonData(long v) { return new JsonData(new JValue(v)); }
        public static implicit operator JsonData(bool v) { return new JsonData(new JValue(v)); }
        public static implicit operator JsonData(double v) { return new JsonData(new JValue(v)); }

        public static explicit operator int(JsonData d) { return d.token.Value<int>(); }
        public static explicit operator long(JsonData d) { return d.token.Value<long>(); }
        public static explicit operator string(JsonData d) { return d.token.Value<string>(); }
        public static explicit operator bool(JsonData d) { return d.token.Value<bool>(); }
        public static explicit operator double(JsonData d) { return d.token.Value<double>(); }

        internal JToken Token { get { return token; } }
    }

    class JsonDataConverter : JsonConverter
    {
        public override bool CanConvert(System.Type t) { return t == typeof(JsonData); }
        public override object ReadJson(JsonReader r, System.Type t, object existing, JsonSerializer s) { return new JsonData(JToken.Load(r)); }
        public override void WriteJson(JsonWriter w, object v, JsonSerializer s) { ((JsonData)v).Token.WriteTo(w); }
    }

    public static class JsonMapper
    {
        static readonly JsonSerializerSettings settings = new JsonSerializerSettings { Converters = { new JsonDataConverter() } };

        public static JsonData ToObject(string json) { return new JsonData(JToken.Parse(json)); }

        public static T ToObject<T>(string json) { return JsonConvert.DeserializeObject<T>(json, settings); }

        // Like LitJson, a byte array is written as an array of numbers.
        public static string ToJson(object obj)
        {
            if (obj is byte[] b) { var a = new JArray(); foreach (byte x in b) a.Add(x); return a.ToString(Formatting.None); }
            return JsonConvert.SerializeObject(obj, settings);
        }
    }
}
