/// <summary>
/// Messages for skating events such as effects, pause, resume, end, score and restart.
/// </summary>
public enum SkatingMessage
{
	SkTransformation,
	SkSwitch,
	SkNormalFx,
	SkGrindFx,
	SkToggleShadow,
	SkPauseGame,
	SkResumeGame,
	SkEndGame,
	SkScore,
	SkQuitGame,
	SkRestart,
	SkSkipIntro
}
