using UnityEngine;

/// <summary>
/// Makes a text swell and shrink back: each Bump grows the object's scale by m_bumpScale and
/// returns it over m_totalBumpTime. Looping bumps without end.
/// </summary>
public class FontBumpEffect : MonoBehaviour
{
	public enum eBumpDirection
	{
		ALL,
		HORIZONTAL,
		VERTICAL
	}

	public bool m_looping = false;
	public eBumpDirection m_direction = eBumpDirection.ALL;
	public float m_bumpScale = 0.5f;
	public float m_totalBumpTime = 0.2f;

	private Vector3 m_baseScale = Vector3.one;
	private float m_bumpTime = -1f;

	public float TotalBumpTime
	{
		get { return m_totalBumpTime; }
		set { m_totalBumpTime = value; }
	}

	void Awake()
	{
		m_baseScale = transform.localScale;
	}

	void Start()
	{
		if (m_looping)
		{
			Bump();
		}
	}

	public void Bump()
	{
		m_bumpTime = 0f;
	}

	void Update()
	{
		if (m_bumpTime < 0f)
		{
			return;
		}

		m_bumpTime += Time.deltaTime;
		if (m_bumpTime >= m_totalBumpTime)
		{
			m_bumpTime = m_looping ? 0f : -1f;
			transform.localScale = m_baseScale;
			return;
		}

		// Up and back down once over the bump time.
		float grow = 1f + m_bumpScale * Mathf.Sin(Mathf.PI * m_bumpTime / m_totalBumpTime);
		Vector3 scale = m_baseScale;
		if (m_direction != eBumpDirection.VERTICAL)
		{
			scale.x *= grow;
		}
		if (m_direction != eBumpDirection.HORIZONTAL)
		{
			scale.y *= grow;
		}
		transform.localScale = scale;
	}
}
