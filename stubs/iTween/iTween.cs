// Stand-in for iTween: MoveTo and FadeTo as a component on the target that steps the move
// (transform position) or fade (renderer colours) each frame over "time" seconds (or at
// "speed"), after "delay", easing as a plain lerp; then sends "oncomplete" to
// "oncompletetarget" (default the target) with "oncompleteparams". A new tween of the same kind
// on an object replaces the running one.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private enum Kind { Move, Fade }

	private Kind m_kind;
	private Hashtable m_args;
	private float m_time, m_delay, m_elapsed;
	private bool m_started;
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
		tw.m_delay = Number(args, "delay", 0f);
		tw.m_time = Number(args, "time", 1f);
	}

	private static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
	}

	private void Update()
	{
		m_elapsed += Time.deltaTime;
		if (m_elapsed < m_delay)
			return;
		if (!m_started)
			Begin();
		float t = m_time > 0f ? Mathf.Clamp01((m_elapsed - m_delay) / m_time) : 1f;
		Apply(t);
		if (t >= 1f)
			Complete();
	}

	// The start values are taken when the tween starts, after its delay.
	private void Begin()
	{
		m_started = true;
		if (m_kind == Kind.Move)
		{
			m_local = m_args.ContainsKey("islocal") && (bool)m_args["islocal"];
			m_from = m_local ? transform.localPosition : transform.position;
			m_to = m_from;
			if (m_args.ContainsKey("position"))
				m_to = m_args["position"] is Transform ? ((Transform)m_args["position"]).position : (Vector3)m_args["position"];
			m_to.x = Number(m_args, "x", m_to.x);
			m_to.y = Number(m_args, "y", m_to.y);
			m_to.z = Number(m_args, "z", m_to.z);
			if (m_args.ContainsKey("speed"))
				m_time = Vector3.Distance(m_from, m_to) / Number(m_args, "speed", 1f);
		}
		else
		{
			m_renderers = GetComponentsInChildren<Renderer>();
			m_fromColors = new Color[m_renderers.Length];
			for (int i = 0; i < m_renderers.Length; i++)
				m_fromColors[i] = m_renderers[i].material.color;
		}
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
		{
			Color to = m_fromColors[i];
			if (m_args.ContainsKey("color"))
				to = (Color)m_args["color"];
			to.a = Number(m_args, "alpha", Number(m_args, "amount", to.a));
			m_renderers[i].material.color = Color.Lerp(m_fromColors[i], to, t);
		}
	}

	private void Complete()
	{
		Destroy(this);
		if (!m_args.ContainsKey("oncomplete"))
			return;
		GameObject target = m_args.ContainsKey("oncompletetarget") ? (GameObject)m_args["oncompletetarget"] : gameObject;
		if (m_args.ContainsKey("oncompleteparams"))
			target.SendMessage((string)m_args["oncomplete"], m_args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
		else
			target.SendMessage((string)m_args["oncomplete"], SendMessageOptions.DontRequireReceiver);
	}
}
