/// <summary>
/// Game modes numbered from Career at 0, with UnDefine last at 4.
/// </summary>
public enum GameMode
{
	Career = 0,
	FreeSkate,
	MultiPlayer,
	Tutorial,
	UnDefine
}
