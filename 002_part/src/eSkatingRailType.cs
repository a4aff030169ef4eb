/// <summary>
/// Rail styles: grind or grindslide; qty equals 2.
/// </summary>
public enum eSkatingRailType
{
	grind,
	grindslide,
	qty
}
