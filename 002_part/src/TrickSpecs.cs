/// <summary>
/// Scoring data of one trick (TRICKS.GetPoints): its base points, shown name, the delay before it
/// scores and the message it raises.
/// </summary>
public struct TrickSpecs
{
	public int points;
	public string localizedName;
	public float delay;
	public MSGPack message;
}
