/// <summary>
/// Keys for localized screen titles, numbered from 0.
/// </summary>
public enum LANG_KEY
{
	TITLE_MIKE_V = 0,
	TITLE_UPGRADE,
	TITLE_OUTFIT
}
