// Stand-ins for Unity's Animation, AnimationState, AudioClip, AudioSource and AudioListener.
// No art is shipped, so clips have set lengths: an Animation state, asked for by name, lasts
// Animation.DefaultClipLength seconds; a placeholder AudioClip lasts AudioClip.DefaultLength seconds.
// Time advances each frame (scaled), so code that waits on clip lengths or isPlaying moves on.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Loop = 2, Default = 0 }

	public class AnimationState
	{
		internal bool m_playing;
		public string name { get; set; }
		public float speed { get; set; }
		public float time { get; set; }
		public int layer { get; set; }
		public WrapMode wrapMode { get; set; }
		public float length { get { return Animation.DefaultClipLength; } }
		public float normalizedTime { get { return length > 0 ? time / length : 0f; } set { time = value * length; } }
	}

	public class Animation : Behaviour
	{
		/// <summary>Length in seconds of a clip asked for by name (no art here).</summary>
		public static float DefaultClipLength = 1f;
		Dictionary<string, AnimationState> m_states = new Dictionary<string, AnimationState>();

		/// <summary>
		/// Any name other than null gets a state here, created on first use; Unity returns null for
		/// a name that has no clip in this component.
		/// </summary>
		public AnimationState this[string name] { get { return State(name); } }
		AnimationState State(string name)
		{
			if (name == null) return null;
			AnimationState s;
			if (!m_states.TryGetValue(name, out s))
				m_states[name] = s = new AnimationState { name = name, speed = 1f };
			return s;
		}
		internal override void AfterClone()
		{
			Dictionary<string, AnimationState> old = m_states;
			m_states = new Dictionary<string, AnimationState>();
			foreach (AnimationState s in old.Values)
				m_states[s.name] = new AnimationState { name = s.name, speed = s.speed, wrapMode = s.wrapMode, layer = s.layer };
		}

		public bool IsPlaying(string name) { AnimationState s; return m_states.TryGetValue(name, out s) && s.m_playing; }
		/// <summary>
		/// Returns true even for a name with no clip, unlike Unity, which returns false when the
		/// animation cannot be played.
		/// </summary>
		public bool Play(string animation)
		{
			AnimationState s = State(animation);
			foreach (AnimationState o in m_states.Values)
				if (o != s && o.layer == s.layer) { o.m_playing = false; o.time = 0f; }
			s.time = s.speed < 0 ? s.length : 0f;
			s.m_playing = true;
			return true;
		}
		/// <summary>
		/// Both overloads just call Play, ignoring fadeLength and doing no blending, whereas Unity
		/// fades the clip in over the fade time.
		/// </summary>
		public void CrossFade(string animation) { Play(animation); }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		public void Stop() { foreach (AnimationState s in m_states.Values) { s.m_playing = false; s.time = 0f; } }

		internal override void EngineTick(float dt)
		{
			foreach (AnimationState s in m_states.Values)
			{
				if (!s.m_playing) continue;
				s.time += dt * s.speed;
				float len = s.length;
				if (s.wrapMode == WrapMode.Loop) { if (len > 0 && (s.time > len || s.time < 0)) s.time = Mathf.Repeat(s.time, len); }
				else if (s.time >= len || s.time < 0f) { s.m_playing = false; s.time = 0f; }
			}
		}
	}

	public class AudioClip : Object
	{
		/// <summary>Length in seconds of a placeholder clip (no sound files here).</summary>
		public static float DefaultLength = 1f;
		public float length { get { return DefaultLength; } }
	}

	public class AudioSource : Behaviour
	{
		bool m_playing, m_paused;
		float m_time;
		public AudioClip clip { get; set; }
		public float volume { get; set; }
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; }
		public bool bypassEffects { get; set; }
		public bool bypassListenerEffects { get; set; }
		public bool bypassReverbZones { get; set; }
		public AudioSource() { volume = 1f; playOnAwake = true; }
		public bool isPlaying { get { return m_playing && !m_paused; } }
		public void Play() { if (clip == null) return; m_playing = true; m_paused = false; m_time = 0f; }
		public void Stop() { m_playing = false; m_paused = false; m_time = 0f; }
		public void Pause() { if (m_playing) m_paused = true; }
		public void UnPause() { m_paused = false; }
		internal override void AfterClone() { m_playing = m_paused = false; m_time = 0f; }
		internal override void EngineEnable(bool on) { if (on && playOnAwake && clip != null) Play(); else if (!on) Stop(); }
		internal override void EngineTick(float dt)
		{
			if (!m_playing || m_paused || clip == null) return;
			m_time += dt;
			if (m_time < clip.length) return;
			if (loop && clip.length > 0f) m_time %= clip.length;
			else { m_playing = false; m_time = 0f; }
		}
	}

	public class AudioListener : Behaviour
	{
	}
}
