using UnityEngine;

/// <summary>
/// Sizes the SpriteText beside it for the current language: m_characterSizes[i] for
/// m_arLanguages[i], the size it was made with for any other language.
/// </summary>
public class LanguageFontHandler : MonoBehaviour
{
	public LanguageCode[] m_arLanguages = new LanguageCode[0];
	public float[] m_characterSizes = new float[0];

	private float m_baseSize = -1f;

	void Start()
	{
		Refresh();
	}

	public void Refresh()
	{
		SpriteText text = GetComponent<SpriteText>();
		if (m_baseSize < 0f)
		{
			m_baseSize = text.characterSize;
		}

		text.characterSize = m_baseSize;
		int index = System.Array.IndexOf(m_arLanguages, Language.CurrentLanguage());
		if (index >= 0 && index < m_characterSizes.Length)
		{
			text.characterSize = m_characterSizes[index];
		}
	}
}
