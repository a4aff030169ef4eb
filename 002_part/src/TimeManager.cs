using UnityEngine;

/// <summary>
/// The match clock: Synchronize takes the server's time (ms) and keeps how far it is from the
/// local clock.
/// </summary>
public class TimeManager : MonoBehaviour
{
	public static TimeManager Instance = null;

	private double m_offset;

	public void Init()
	{
		Instance = this;
		m_offset = 0;
	}

	public void Synchronize(double serverTime)
	{
		m_offset = serverTime - Time.realtimeSinceStartup * 1000.0;
	}
}
