/// <summary>
/// Signals between the two players of a local match.
/// </summary>
public enum eSIGNAL
{
	PauseGame = 0,
	ResumeGame,
	QuitGame
}
