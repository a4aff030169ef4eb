using UnityEngine;

/// <summary>
/// A screen cover that fades in: after fadeDelay its renderer's alpha rises from 0 to 1 over
/// fadeDuration, then callBackFunction is sent to callBackScript. It stays until ForceDestroy.
/// </summary>
public class FadeIn : MonoBehaviour
{
	public float fadeDelay = 0f;
	public float fadeDuration = 1f;
	public MonoBehaviour callBackScript;
	public string callBackFunction = string.Empty;

	private float m_time;
	private bool m_done;
	private Renderer m_renderer;

	void Awake()
	{
		m_renderer = GetComponent<Renderer>();
		SetAlpha(0f);
	}

	void Update()
	{
		if (m_done)
		{
			return;
		}

		m_time += Time.deltaTime;
		float alpha = fadeDuration > 0f ? Mathf.Clamp01((m_time - fadeDelay) / fadeDuration) : (m_time >= fadeDelay ? 1f : 0f);
		SetAlpha(alpha);
		if (alpha >= 1f)
		{
			m_done = true;
			if (callBackScript != null && callBackFunction != string.Empty)
			{
				callBackScript.SendMessage(callBackFunction, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	private void SetAlpha(float alpha)
	{
		m_renderer.material.color = new Color(0f, 0f, 0f, alpha);
	}

	public void ForceDestroy()
	{
		Destroy(gameObject);
	}
}
