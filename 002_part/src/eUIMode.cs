/// <summary>
/// UI mode: normal at 0 or edit at 1.
/// </summary>
public enum eUIMode
{
	normal,
	edit
}
