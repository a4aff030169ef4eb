// Stand-in for the EZ GUI toolkit: the input hub. Taps come from the Player (no touch screen):
// Tap hands a control PRESS, then TAP. A locked (LockInput) or blocked UIManager refuses them.
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public static bool isMultitouchEnabled = true;
	private static UIManager s_instance;
	private int m_inputLocks;
	private bool m_blockInput;

	// Created on first use, kept across scene loads.
	public static UIManager instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = FindObjectOfType<UIManager>();
				if (s_instance == null)
					s_instance = new GameObject("UIManager").AddComponent<UIManager>();
				DontDestroyOnLoad(s_instance.gameObject);
			}
			return s_instance;
		}
	}

	// True while input is blocked or locked.
	public bool blockInput
	{
		get { return m_blockInput || m_inputLocks > 0; }
		set { m_blockInput = value; }
	}

	public void LockInput()
	{
		m_inputLocks++;
	}

	public void UnlockInput()
	{
		UnlockInput(false);
	}

	// Takes back one lock, or every lock when unlockAll.
	public void UnlockInput(bool unlockAll)
	{
		m_inputLocks = unlockAll ? 0 : Mathf.Max(0, m_inputLocks - 1);
	}

	public void ClearInputLock()
	{
		m_inputLocks = 0;
	}

	public bool Tap(GameObject go, out string why)
	{
		UIControlBase ctl = Accepting(go, out why);
		if (ctl == null)
			return false;
		Send(ctl, POINTER_INFO.INPUT_EVENT.PRESS);
		if (Accepting(go, out why) == null)
			return false;
		Send(ctl, POINTER_INFO.INPUT_EVENT.TAP);
		return true;
	}

	private UIControlBase Accepting(GameObject go, out string why)
	{
		UIControlBase ctl = go != null ? go.GetComponent<UIControlBase>() : null;
		why = null;
		if (ctl == null)
			why = "no EZ GUI control";
		else if (blockInput)
			why = "input is locked";
		else if (!ctl.gameObject.activeInHierarchy || !ctl.enabled)
			why = "object is inactive";
		else if (ctl.IsHidden())
			why = "control is hidden";
		else if (!ctl.controlIsEnabled)
			why = "control is disabled";
		else
			return ctl;
		return null;
	}

	private static void Send(UIControlBase ctl, POINTER_INFO.INPUT_EVENT evt)
	{
		POINTER_INFO ptr = new POINTER_INFO();
		ptr.evt = evt;
		ctl.OnInput(ref ptr);
	}
}
