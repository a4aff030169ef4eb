// Stand-in for the Everyplay SDK: a recorder with its state kept here and its events raised from
// the calls. The Everyplay views draw nothing, so a shown view closes at once.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Everyplay
{
	public static event Action RecordingStarted;
	public static event Action RecordingStopped;
	public static event Action<int> UploadDidStart;
	public static event Action WasClosed;

	private static bool s_isRecording = false;
	private static bool s_isLowMemoryDevice = false;
	private static Dictionary<string, object> s_metadata = new Dictionary<string, object>();

	/// <summary>
	/// Fixed true in this stub, whereas Everyplay reports false on devices it cannot record.
	/// </summary>
	public static bool IsRecordingSupported()
	{
		return true;
	}

	public static void SetLowMemoryDevice(bool aState)
	{
		s_isLowMemoryDevice = aState;
	}

	public static void StartRecording()
	{
		if (s_isRecording)
		{
			return;
		}
		s_isRecording = true;
		Debug.Log("[Everyplay] recording" + (s_isLowMemoryDevice ? " (low memory)" : ""));
		Prime31.LiveHandlers.Raise(RecordingStarted);
	}

	/// <summary>
	/// Does nothing in this stub, so recording goes on and StopRecording still ends it, whereas
	/// Everyplay pauses the recording.
	/// </summary>
	public static void PauseRecording()
	{
	}

	public static void ResumeRecording()
	{
	}

	public static void StopRecording()
	{
		if (!s_isRecording)
		{
			return;
		}
		s_isRecording = false;
		Debug.Log("[Everyplay] recording stopped");
		Prime31.LiveHandlers.Raise(RecordingStopped);
	}

	public static void Show()
	{
		Debug.Log("[Everyplay] view shown");
		Prime31.LiveHandlers.Raise(WasClosed);
	}

	public static void ShowSharingModal()
	{
		Debug.Log("[Everyplay] sharing modal shown" + (s_metadata.Count > 0 ? ", metadata " + string.Join(",", s_metadata.Keys) : ""));
		Prime31.LiveHandlers.Raise(WasClosed);
	}

	public static void FaceCamSetPreviewVisible(bool aVisible)
	{
	}

	public static void SetMetadata(Dictionary<string, object> aMetadata)
	{
		s_metadata = new Dictionary<string, object>(aMetadata);
	}
}
