using UnityEngine;

/// <summary>
/// The match clock: Synchronize is handed the server's time (ms); nothing here reads it yet.
/// </summary>
public class TimeManager : MonoBehaviour
{
	public static TimeManager Instance = null;

	public void Init()
	{
		Instance = this;
	}

	public void Synchronize(double serverTime)
	{
	}
}
