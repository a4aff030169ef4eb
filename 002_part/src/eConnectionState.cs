/// <summary>
/// Network connection progress states; qty equals 5, which counts Undefine.
/// </summary>
public enum eConnectionState
{
	Undefine = 0,
	Connecting,
	JoiningRoom,
	Connected,
	Dosconnected,
	qty
}
