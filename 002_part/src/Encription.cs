using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Digests for the web-service requests.
/// </summary>
public class Encription
{
	/// <summary>
	/// MD5 of the UTF-8 text as 32 lower-case hex digits.
	/// </summary>
	public static string Md5Sum(string text)
	{
		byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
		StringBuilder sb = new StringBuilder(hash.Length * 2);
		foreach (byte b in hash)
		{
			sb.Append(b.ToString("x2"));
		}
		return sb.ToString();
	}
}
