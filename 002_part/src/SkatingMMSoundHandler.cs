using UnityEngine;

/// <summary>
/// The opponent's skater sounds in a match: the same clips as the player's, with the rolling and
/// grinding loops at the volumes the opponent reports (SetLoopVolumes) instead of from an engine.
/// </summary>
public class SkatingMMSoundHandler : SkatingSoundHandler
{
	private float m_grindVolume;
	private float m_rollVolume;

	public void SetLoopVolumes(float grindVolume, float rollVolume)
	{
		m_grindVolume = grindVolume;
		m_rollVolume = rollVolume;
	}

	public override void Update()
	{
		as_grind.volume = m_grindVolume;
		as_roll.volume = m_rollVolume;
	}
}
