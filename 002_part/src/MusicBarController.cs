using UnityEngine;

/// <summary>
/// The bar naming the song that plays: ShowText opens the bar, shows the song text once the
/// bar's ANIM_TIMER has run, and closes the bar HIDE_TIMER seconds later.
/// </summary>
public class MusicBarController : MonoBehaviour
{
	public float ANIM_TIMER = 0.5f;
	public float HIDE_TIMER = 5f;

	private SpriteText m_musicText;
	private float m_shownTime = -1f;

	void Awake()
	{
		m_musicText = GetComponentInChildren<SpriteText>(true);
	}

	public void UpdateMusicText(string text)
	{
		m_musicText.Text = text;
	}

	public void ShowText()
	{
		m_shownTime = 0f;
		m_musicText.Hide(ANIM_TIMER > 0f);
	}

	void Update()
	{
		if (m_shownTime < 0f)
		{
			return;
		}

		m_shownTime += Time.deltaTime;
		if (m_shownTime >= ANIM_TIMER + HIDE_TIMER)
		{
			m_shownTime = -1f;
			gameObject.SetActive(false);
		}
		else if (m_shownTime >= ANIM_TIMER && m_musicText.IsHidden())
		{
			m_musicText.Hide(false);
		}
	}
}
