/// <summary>
/// Rider stance: Regular or Goofy.
/// </summary>
public enum StanceType
{
	Regular,
	Goofy
}
