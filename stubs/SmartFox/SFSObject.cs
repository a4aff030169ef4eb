// Stand-in for the SmartFox 2X client API (Sfs2X.Entities.Data.SFSObject). Values keep their type; a missing
// key or a value of another type throws on Get. ToJson/FromJson are the stand-in's wire form:
// {"key":[tag,value],...} with tags b i l s o.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace Sfs2X.Entities.Data
{
	public class SFSObject : ISFSObject
	{
		private readonly Dictionary<string, object> m_data = new Dictionary<string, object>();

		public bool ContainsKey(string key) { return m_data.ContainsKey(key); }
		public void RemoveElement(string key) { m_data.Remove(key); }

		public void PutBool(string key, bool val) { m_data[key] = val; }
		public void PutInt(string key, int val) { m_data[key] = val; }
		public void PutLong(string key, long val) { m_data[key] = val; }
		public void PutUtfString(string key, string val) { m_data[key] = val; }
		public void PutSFSObject(string key, ISFSObject val) { m_data[key] = val; }

		public bool GetBool(string key) { return (bool)m_data[key]; }
		public int GetInt(string key) { return (int)m_data[key]; }
		public long GetLong(string key) { return (long)m_data[key]; }
		public string GetUtfString(string key) { return (string)m_data[key]; }
		public ISFSObject GetSFSObject(string key) { return (ISFSObject)m_data[key]; }

		#region Wire form

		internal string ToJson()
		{
			MemoryStream ms = new MemoryStream();
			using (Utf8JsonWriter w = new Utf8JsonWriter(ms)) Write(w);
			return Encoding.UTF8.GetString(ms.ToArray());
		}

		internal static SFSObject FromJson(string json)
		{
			using (JsonDocument doc = JsonDocument.Parse(json)) return Read(doc.RootElement);
		}

		private void Write(Utf8JsonWriter w)
		{
			w.WriteStartObject();
			foreach (KeyValuePair<string, object> kv in m_data)
			{
				w.WriteStartArray(kv.Key);
				switch (kv.Value)
				{
					case bool b: w.WriteStringValue("b"); w.WriteBooleanValue(b); break;
					case int i: w.WriteStringValue("i"); w.WriteNumberValue(i); break;
					case long l: w.WriteStringValue("l"); w.WriteNumberValue(l); break;
					case string s: w.WriteStringValue("s"); w.WriteStringValue(s); break;
					case SFSObject o: w.WriteStringValue("o"); o.Write(w); break;
					// A null string or an ISFSObject that is not an SFSObject is written as the
					// one-element array [null], which Read skips, so after FromJson that key is
					// missing and its Get throws.
					default: w.WriteNullValue(); break;
				}
				w.WriteEndArray();
			}
			w.WriteEndObject();
		}

		private static SFSObject Read(JsonElement e)
		{
			SFSObject obj = new SFSObject();
			foreach (JsonProperty p in e.EnumerateObject())
			{
				if (p.Value.GetArrayLength() < 2) continue;
				JsonElement v = p.Value[1];
				switch (p.Value[0].GetString())
				{
					case "b": obj.m_data[p.Name] = v.GetBoolean(); break;
					case "i": obj.m_data[p.Name] = v.GetInt32(); break;
					case "l": obj.m_data[p.Name] = v.GetInt64(); break;
					case "s": obj.m_data[p.Name] = v.GetString(); break;
					case "o": obj.m_data[p.Name] = Read(v); break;
				}
			}
			return obj;
		}

		#endregion
	}
}
