using UnityEngine;

/// <summary>
/// Shows the points of the HUD: the running combo in UI_current and the banked total in UI_score.
/// SetCurrentCombo gives the combo and the total it would make; Roll then counts the combo down
/// into the total over ROLL_TIME, one step each UpdatePoints.
/// </summary>
public class PointsRoller : MonoBehaviour
{
	private const float ROLL_TIME = 0.5f;

	private SpriteText m_scoreText;
	private SpriteText m_comboText;

	private long m_shownTotal;
	private long m_shownCombo;
	private long m_targetTotal;
	private long m_rollStep;
	private bool m_rolling;

	void Awake()
	{
		m_scoreText = Utils.FindChildByName(gameObject, "UI_score").GetComponent<SpriteText>();
		m_comboText = Utils.FindChildByName(gameObject, "UI_current").GetComponent<SpriteText>();
	}

	/// <summary>
	/// A new combo ends any roll at once: the total shown is what is banked without the combo.
	/// </summary>
	public void SetCurrentCombo(long combo, long total)
	{
		m_rolling = false;
		m_shownCombo = combo;
		m_targetTotal = total;
		m_shownTotal = total - combo;
		WriteTexts();
	}

	public void Roll()
	{
		m_rolling = m_shownCombo > 0;
		m_rollStep = (long)Mathf.Max(1f, Mathf.Ceil(m_shownCombo * Time.deltaTime / ROLL_TIME));
		if (Time.deltaTime <= 0f)
		{
			m_rollStep = m_shownCombo;
		}
	}

	public void UpdatePoints()
	{
		if (!m_rolling)
		{
			return;
		}

		long step = System.Math.Min(m_rollStep, m_shownCombo);
		m_shownCombo -= step;
		m_shownTotal += step;
		if (m_shownCombo <= 0)
		{
			m_shownCombo = 0;
			m_shownTotal = m_targetTotal;
			m_rolling = false;
		}
		WriteTexts();
	}

	private void WriteTexts()
	{
		m_scoreText.Text = m_shownTotal.ToString("000000");
		m_comboText.Text = m_shownCombo.ToString("00000");
	}
}
