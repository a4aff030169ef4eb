/// <summary>
/// Two difficulty settings with explicit values: EASY is 0 and HARD is 1.
/// </summary>
public enum DIFFICULTY_MODE
{
	EASY = 0,
	HARD = 1
}
