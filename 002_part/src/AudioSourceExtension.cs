using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pause, resume and play-to-the-end for AudioSource. Paused sources are remembered, so a paused
/// track is not taken as finished.
/// </summary>
public static class AudioSourceExtension
{
	private static List<AudioSource> m_paused = new List<AudioSource>();

	public static void PauseAudio(this AudioSource source)
	{
		source.Pause();
		if (!m_paused.Contains(source))
		{
			m_paused.Add(source);
		}
	}

	/// <summary>
	/// A paused source goes on where it stopped; a stopped one starts again.
	/// </summary>
	public static void ResumeAudio(this AudioSource source)
	{
		if (m_paused.Remove(source))
		{
			source.UnPause();
		}
		else
		{
			source.Play();
		}
	}

	/// <summary>
	/// Plays the clip and calls back when it has played to its end. A clip that is stopped or
	/// replaced before its end gives no callback.
	/// </summary>
	public static IEnumerator playAudio(this AudioSource source, Action callback)
	{
		AudioClip clip = source.clip;
		m_paused.Remove(source);
		if (!source.isPlaying)
		{
			source.Play();
		}
		while (source != null && source.clip == clip && (source.isPlaying || m_paused.Contains(source)))
		{
			yield return null;
		}
		if (source != null && source.clip == clip && callback != null)
		{
			callback();
		}
	}
}
