// Stand-in for the EZ GUI toolkit: the base of sprites and controls. No drawing: size, offset,
// colour and hidden state are kept; Hide also switches the renderer.
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
	public enum ANCHOR_METHOD
	{
		MIDDLE_CENTER = 4
	}

	public float width = 1f;
	public Vector3 offset = Vector3.zero;
	public Color color = Color.white;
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

	// Shows only the left pct (0..1) of the sprite: drawing only.
	public void TruncateRight(float pct)
	{
	}

	// World position of the sprite's centre (anchored in the middle), from its transform and offset.
	public Vector3 GetCenterPoint()
	{
		return transform.TransformPoint(offset);
	}
}
