/// <summary>
/// Overall game states, from paused and playing to editing, ended and menu UI.
/// </summary>
public enum GameState
{
	PAUSED,
	STARTING,
	PLAYING,
	RESTARTING,
	ENDING,
	EDITING,
	ENDED,
	UI
}
