// Stand-in for the EZ GUI toolkit: the base of sprites and controls. No drawing: size, offset,
// anchor, colour, truncation and hidden state are kept; Hide also switches the renderer.
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
	public enum ANCHOR_METHOD
	{
		MIDDLE_CENTER = 4
	}

	public ANCHOR_METHOD anchor = ANCHOR_METHOD.MIDDLE_CENTER;
	public float width = 1f;
	public float height = 1f;
	public Vector3 offset = Vector3.zero;
	public Color color = Color.white;
	protected float m_truncateRight = 1f;
	protected bool m_hidden;
	private Camera m_renderCamera;

	// Falls back to the main camera while none is set.
	public Camera renderCamera
	{
		get { return m_renderCamera != null ? m_renderCamera : Camera.main; }
		set { m_renderCamera = value; }
	}

	public virtual void Hide(bool tf)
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

	public virtual void SetColor(Color c)
	{
		color = c;
	}

	public void SetOffset(Vector3 o)
	{
		offset = o;
	}

	// Shows only the left pct (0..1) of the sprite.
	public void TruncateRight(float pct)
	{
		m_truncateRight = Mathf.Clamp01(pct);
	}

	// World position of the sprite's centre, from its transform, offset and anchor.
	public Vector3 GetCenterPoint()
	{
		int col = (int)anchor % 3;
		int row = (int)anchor / 3;
		Vector3 local = offset + new Vector3((1 - col) * width * 0.5f, (row - 1) * height * 0.5f, 0f);
		return transform.TransformPoint(local);
	}
}
