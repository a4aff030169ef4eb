/// <summary>
/// Level scenes for devices whose quality profile asks for low-resolution levels carry this suffix.
/// </summary>
public static class LevelGraphics
{
	public const string LOWRES_NAME_SUFFIX = "_lowres";
}
