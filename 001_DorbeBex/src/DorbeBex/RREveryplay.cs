/*
 * Adapts the Everyplay recording SDK to the RRRecorder contract. Control calls (start, pause,
 * resume, stop, show, sharing, metadata) are forwarded straight to Everyplay. Everyplay's
 * callbacks come back through handlers that update the inherited isRecording, isPaused and
 * isRecordingFinished flags, then raise the matching On...Event when it has subscribers. The four
 * Everyplay subscriptions are added in Start and removed in Destroy.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DorbeBex
{
    public class RREveryplay : RRRecorder
    {
	//---------------------------------------
	// MONOBEHAVIOUR METHODS
	//---------------------------------------
		
		void Start()
		{
			Debug.Log("<color=green>" + GetType().Name + "Start!</color>");
			Everyplay.RecordingStarted += RecordingStarted;
			Everyplay.RecordingStopped += RecordingStopped;
			Everyplay.UploadDidStart += UploadDidStart;
			Everyplay.WasClosed += HandleWasClosed;
		}

		void HandleWasClosed ()
		{
			if (OnRecorderHideEvent != null)
			{
				OnRecorderHideEvent();
			}
		}

		void Destroy()
		{
			Everyplay.RecordingStarted -= RecordingStarted;
			Everyplay.RecordingStopped -= RecordingStopped;
			Everyplay.UploadDidStart -= UploadDidStart;
			Everyplay.WasClosed -= HandleWasClosed;
		}
		
	//---------------------------------------
	// PREVATE METHODS
	//---------------------------------------
		
		void RecordingStarted()
		{
			// The flags change only when Everyplay confirms the start, not when StartRecording is
			// called; isPaused is cleared so a new recording never begins in a paused state.
			isRecording = true;
			isPaused = false;
			isRecordingFinished = false;
			if (OnRecordingStartedEvent != null)
			{
				OnRecordingStartedEvent();
			}
		}
		
		void RecordingStopped()
		{
			isRecording = false;
			isRecordingFinished = true;
			if (OnRecordingStoppedEvent != null)
			{
				OnRecordingStoppedEvent();
			}
		}
		
		void UploadDidStart(int videoId)
		{
			if (OnUploadStartedEvent != null)
			{
				OnUploadStartedEvent(videoId);
			}
		}
		
		public override void Initialize()
		{
			Debug.Log("<color=green>" + GetType().Name + " Module Initialized!</color>");
		}
		
		public override void SetLowQualityDevice(bool state)
		{
			Everyplay.SetLowMemoryDevice(state);
		}
		
		public override bool IsSupported()
		{
			// Both checks must pass, so a device where Everyplay supports recording but Blocked is
			// true reports false.
			return Everyplay.IsRecordingSupported() && isBlocked == false;
		}

		public override bool Enabled
		{
		    get { return isEnabled; }
			set { isEnabled = value; }
		}
		
		public override bool Blocked
		{
		    get { return isBlocked; }
			set { isBlocked = value; }
		}
		
		public override void SetDeviceBlackList(List<string> list)
		{
			deviceBlackList = list;
		}
		
		public override bool IsBlackListedDevice( string device)
		{
			// The comparison lowers both sides, so a list entry "Nexus 7" matches "nexus 7";
			// SetDeviceBlackList must run first because the loop reads deviceBlackList directly.
			foreach (string d in deviceBlackList)
			{
				if (d.ToLower() == device.ToLower())
				{
					return true;
				}
			}
			return false;
		}
		
		public override void StartRecording()
		{
			Everyplay.StartRecording();
		}
		
		public override void PauseRecording()
		{
			Everyplay.PauseRecording();
		}
		
		public override void ResumeRecording()
		{
			Everyplay.ResumeRecording();
		}
		
		public override void StopRecording()
		{
			Everyplay.StopRecording();
		}
		
		public override void Show()
		{
			Everyplay.Show();
		}
		
		public override void ShowSharingModal()
		{
			// The face-cam preview is hidden before the sharing modal opens.
			Everyplay.FaceCamSetPreviewVisible(false);
			Everyplay.ShowSharingModal();
		}
		
		public override void SetMetadata(Dictionary<string, object> dict)
		{
			Everyplay.SetMetadata(dict);
		}
    }
}
