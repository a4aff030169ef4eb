using Sfs2X;

/// <summary>
/// The one server connection, kept across scenes: the matchmaking sets it, the match uses it.
/// </summary>
public static class SmartFoxConnection
{
	private static SmartFox m_connection;

	public static SmartFox Connection
	{
		get { return m_connection; }
		set { m_connection = value; }
	}
}
