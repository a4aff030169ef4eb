/// <summary>
/// Score categories: score, combo and career; qty equals 3.
/// </summary>
public enum eScoreType
{
	score,
	combo,
	career,
	qty
}
