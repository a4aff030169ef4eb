// Stand-in for the EZ GUI toolkit: a text label. No drawing: the text, colour and hidden state
// are kept; glyphs count half the character size wide.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	public float characterSize = 1f;
	public Color color = Color.white;
	[SerializeField]
	private string m_text = string.Empty;
	private bool m_hidden;

	public string Text
	{
		get { return m_text; }
		set { m_text = value ?? string.Empty; }
	}

	// Width of the longest line.
	public float TotalWidth
	{
		get
		{
			int longest = 0;
			foreach (string line in m_text.Split('\n'))
				longest = Mathf.Max(longest, line.Length);
			return longest * characterSize * 0.5f;
		}
	}

	public void SetColor(Color c)
	{
		color = c;
	}

	public void Hide(bool tf)
	{
		m_hidden = tf;
		Renderer r = GetComponent<Renderer>();
		if (r != null)
			r.enabled = !tf;
	}

	public bool IsHidden()
	{
		return m_hidden;
	}
}
