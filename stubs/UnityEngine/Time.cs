// Stand-in for UnityEngine.Time and the yield instructions (Coroutine, WaitForSeconds, AsyncOperation).
// A frame lasts 1/30 s of game time (times timeScale); nothing depends on the wall clock.
using System.Collections;

namespace UnityEngine
{
	public static class Time
	{
		internal const float s_frameDelta = 1f / 30f;
		internal static float s_deltaTime, s_levelLoadTime, s_timeScale = 1f, s_fixedDeltaTime = 0.02f;
		internal static double s_timeD, s_unscaledTimeD; // summed in double so frame times stay exact
		internal static float s_time { get { return (float)s_timeD; } }
		internal static float s_unscaledTime { get { return (float)s_unscaledTimeD; } }
		internal static int s_frameCount;
		internal static bool s_inFixed;
		public static float deltaTime { get { return s_inFixed ? s_fixedDeltaTime : s_deltaTime; } }
		public static float time { get { return s_time; } }
		public static float unscaledTime { get { return s_unscaledTime; } }
		public static float realtimeSinceStartup { get { return s_unscaledTime; } }
		public static float timeSinceLevelLoad { get { return s_time - s_levelLoadTime; } }
		public static int frameCount { get { return s_frameCount; } }
		public static float timeScale { get { return s_timeScale; } set { s_timeScale = value < 0f ? 0f : value; } }
		public static float fixedDeltaTime { get { return s_fixedDeltaTime; } set { s_fixedDeltaTime = value; } }
		internal static void Reset()
		{
			s_deltaTime = s_levelLoadTime = 0f; s_timeD = s_unscaledTimeD = 0d;
			s_timeScale = 1f; s_fixedDeltaTime = 0.02f; s_frameCount = 0; s_inFixed = false;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_routine;
		internal object m_wait;
		internal float m_resumeAt;
		internal int m_lastStep;
		internal bool m_done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	/// <summary>A level load (done at the next frame) or other background operation.</summary>
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_isDone;
		public bool isDone { get { return m_isDone; } }
	}
}
