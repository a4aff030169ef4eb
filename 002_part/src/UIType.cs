/// <summary>
/// Target device screen families, with UIOther for any device not listed.
/// </summary>
public enum UIType
{
	UIIphone,
	UIRetina,
	UIIpad,
	UIIpadRetina,
	UIIphone5,
	UIIphone5Retina,
	UIOther
}
