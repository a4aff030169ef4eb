/// <summary>
/// Server request target: score at 0, then combo and career; qty equals 3.
/// </summary>
public enum eServerResuestFor
{
	score = 0,
	combo,
	career,
	qty
}
