// Stand-in for iTween: MoveTo and FadeTo as a component on the target that steps the move
// (transform position to "x"/"y") or fade (renderer colours to "color") each frame over "time"
// seconds, easing as a plain lerp. A new tween of the same kind on an object replaces the running one.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private enum Kind { Move, Fade }

	private Kind m_kind;
	private Hashtable m_args;
	private float m_time, m_elapsed;
	private bool m_local;
	private Vector3 m_from, m_to;
	private Renderer[] m_renderers;
	private Color[] m_fromColors;

	// Keys are matched without regard to case ("easeType" is "easetype").
	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i].ToString().ToLowerInvariant()] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Move);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, args, Kind.Fade);
	}

	private static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		foreach (iTween old in target.GetComponents<iTween>())
			if (old.m_kind == kind)
				Destroy(old);
		iTween tw = target.AddComponent<iTween>();
		tw.m_kind = kind;
		tw.m_args = args;
		tw.m_time = Number(args, "time", 1f);
	}

	private static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
	}

	// The start values are taken when the tween starts.
	private void Start()
	{
		if (m_kind == Kind.Move)
		{
			m_local = m_args.ContainsKey("islocal") && (bool)m_args["islocal"];
			m_from = m_local ? transform.localPosition : transform.position;
			m_to = m_from;
			m_to.x = Number(m_args, "x", m_to.x);
			m_to.y = Number(m_args, "y", m_to.y);
		}
		else
		{
			m_renderers = GetComponentsInChildren<Renderer>();
			m_fromColors = new Color[m_renderers.Length];
			for (int i = 0; i < m_renderers.Length; i++)
				m_fromColors[i] = m_renderers[i].material.color;
		}
	}

	private void Update()
	{
		m_elapsed += Time.deltaTime;
		float t = m_time > 0f ? Mathf.Clamp01(m_elapsed / m_time) : 1f;
		Apply(t);
		if (t >= 1f)
			Destroy(this);
	}

	private void Apply(float t)
	{
		if (m_kind == Kind.Move)
		{
			Vector3 p = Vector3.Lerp(m_from, m_to, t);
			if (m_local)
				transform.localPosition = p;
			else
				transform.position = p;
			return;
		}
		for (int i = 0; i < m_renderers.Length; i++)
			m_renderers[i].material.color = Color.Lerp(m_fromColors[i], (Color)m_args["color"], t);
	}
}
