/// <summary>
/// Trick categories; none is -1 and grab is 0, so qty equals 5.
/// </summary>
public enum eTrickType
{
	none = -1,
	grab,
	grind,
	balance,
	plant,
	trick,
	qty
}
