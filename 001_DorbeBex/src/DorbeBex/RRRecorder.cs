/*
 * Base video recorder module: every action and query only logs, and the queries answer false. The
 * Enabled and Blocked setters log while their getters return the protected flags. A platform
 * version overrides the calls, keeps the flags up to date and raises the static events.
 */
using System.Collections.Generic;

namespace DorbeBex
{
	/// <summary>
	/// Gameplay video recorder. The state flags are kept by the platform version from its SDK's
	/// events.
	/// </summary>
	public class RRRecorder : DorbeBexBase
	{
		public static System.Action OnRecorderHideEvent;
		public static System.Action OnRecordingStartedEvent;
		public static System.Action OnRecordingStoppedEvent;
		public static System.Action<int> OnUploadStartedEvent;

		protected bool isRecording = false;
		protected bool isPaused = false;
		protected bool isRecordingFinished = false;
		protected bool isEnabled = false;
		protected bool isBlocked = false;
		/// <summary>
		/// Filled only by an override of SetDeviceBlackList; the base setter leaves it empty.
		/// </summary>
		protected List<string> deviceBlackList = new List<string>();

		public virtual void SetLowQualityDevice(bool state)
		{
			EmptyMethod();
		}

		public virtual bool IsSupported()
		{
			EmptyMethod();
			return false;
		}

		/// <summary>
		/// Virtual so a platform version can replace the setter; in the base, setting it leaves
		/// isEnabled unchanged, as with Blocked and isBlocked.
		/// </summary>
		public virtual bool Enabled
		{
			get { return isEnabled; }
			set { EmptyMethod(); }
		}

		public virtual bool Blocked
		{
			get { return isBlocked; }
			set { EmptyMethod(); }
		}

		public virtual void SetDeviceBlackList(List<string> list)
		{
			EmptyMethod();
		}

		public virtual bool IsBlackListedDevice(string device)
		{
			EmptyMethod();
			return false;
		}

		public virtual void StartRecording()
		{
			EmptyMethod();
		}

		public virtual void PauseRecording()
		{
			EmptyMethod();
		}

		public virtual void ResumeRecording()
		{
			EmptyMethod();
		}

		public virtual void StopRecording()
		{
			EmptyMethod();
		}

		public virtual void Show()
		{
			EmptyMethod();
		}

		public virtual void ShowSharingModal()
		{
			EmptyMethod();
		}

		public virtual void SetMetadata(Dictionary<string, object> dict)
		{
			EmptyMethod();
		}
	}
}
