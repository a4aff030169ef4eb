// Stand-in for the Facebook SDK's MiniJSON (namespace Facebook.MiniJSON): JSON text to and from
// Hashtable/ArrayList trees, done with System.Text.Json.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.Json;

namespace Facebook.MiniJSON
{
	public static class Json
	{
		/// <summary>
		/// Objects become Hashtables, arrays ArrayLists, whole numbers longs, others doubles.
		/// Null when the text is not JSON.
		/// </summary>
		public static object Deserialize(string aJson)
		{
			if (aJson == null)
			{
				return null;
			}
			try
			{
				using (JsonDocument lDoc = JsonDocument.Parse(aJson))
				{
					return ToObject(lDoc.RootElement);
				}
			}
			catch (JsonException)
			{
				return null;
			}
		}

		public static string Serialize(object aValue)
		{
			using (MemoryStream lStream = new MemoryStream())
			{
				using (Utf8JsonWriter lWriter = new Utf8JsonWriter(lStream))
				{
					Write(lWriter, aValue);
				}
				return Encoding.UTF8.GetString(lStream.ToArray());
			}
		}

		private static object ToObject(JsonElement aElement)
		{
			switch (aElement.ValueKind)
			{
			case JsonValueKind.Object:
				Hashtable lTable = new Hashtable();
				foreach (JsonProperty lProperty in aElement.EnumerateObject())
				{
					lTable[lProperty.Name] = ToObject(lProperty.Value);
				}
				return lTable;
			case JsonValueKind.Array:
				ArrayList lList = new ArrayList();
				foreach (JsonElement lItem in aElement.EnumerateArray())
				{
					lList.Add(ToObject(lItem));
				}
				return lList;
			case JsonValueKind.String:
				return aElement.GetString();
			case JsonValueKind.Number:
				long lLong;
				if (aElement.TryGetInt64(out lLong))
				{
					return lLong;
				}
				return aElement.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
			}
		}

		private static void Write(Utf8JsonWriter aWriter, object aValue)
		{
			if (aValue == null)
			{
				aWriter.WriteNullValue();
			}
			else if (aValue is string || aValue is Enum || aValue is char)
			{
				aWriter.WriteStringValue(aValue.ToString());
			}
			else if (aValue is bool)
			{
				aWriter.WriteBooleanValue((bool)aValue);
			}
			else if (aValue is IDictionary)
			{
				aWriter.WriteStartObject();
				foreach (DictionaryEntry lEntry in (IDictionary)aValue)
				{
					aWriter.WritePropertyName(lEntry.Key.ToString());
					Write(aWriter, lEntry.Value);
				}
				aWriter.WriteEndObject();
			}
			else if (aValue is IEnumerable)
			{
				aWriter.WriteStartArray();
				foreach (object lItem in (IEnumerable)aValue)
				{
					Write(aWriter, lItem);
				}
				aWriter.WriteEndArray();
			}
			else if (aValue is float || aValue is double || aValue is decimal)
			{
				// A float widens to double here, so 0.1f is written as 0.10000000149011612,
				// whereas MiniJSON writes a float in its own round-trip form, 0.1.
				aWriter.WriteNumberValue(Convert.ToDouble(aValue));
			}
			else if (aValue is int || aValue is long || aValue is short || aValue is byte || aValue is uint || aValue is ulong || aValue is ushort || aValue is sbyte)
			{
				aWriter.WriteNumberValue(Convert.ToInt64(aValue));
			}
			else
			{
				aWriter.WriteStringValue(aValue.ToString());
			}
		}
	}
}
