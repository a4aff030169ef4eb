using System.Collections;
using Facebook.MiniJSON;

/// <summary>
/// JSON for the data sent to and read from the network.
/// </summary>
public static class MiniJsonExtensions
{
	public static string toJson(this Hashtable aTable)
	{
		return Json.Serialize(aTable);
	}

	/// <summary>
	/// Null when the text is not a JSON object.
	/// </summary>
	public static Hashtable hashtableFromJson(this string aJson)
	{
		return Json.Deserialize(aJson) as Hashtable;
	}
}
