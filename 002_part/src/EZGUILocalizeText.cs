using UnityEngine;

/// <summary>
/// Puts the current language's text for key into the SpriteText beside it, on start and on each
/// Refresh.
/// </summary>
public class EZGUILocalizeText : MonoBehaviour
{
	public string key = string.Empty;

	void Start()
	{
		Refresh();
	}

	public void Refresh()
	{
		GetComponent<SpriteText>().Text = Language.Get(key);
	}
}
