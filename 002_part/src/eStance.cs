/// <summary>
/// Rider stance: Regular, Switch or Goofy, valued 0 to 2.
/// </summary>
public enum eStance{
	Regular,
	Switch,
	Goofy
}
