using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Input hub on the RatRodCore object (RRCore.Create). It updates the controllers each frame and
/// hands their events on to the screens bound to it. The active controller is the one that last
/// reported itself connected (SetController); with none, input is touch.
/// </summary>
public class RRInput : MonoBehaviour
{
	/// <summary>
	/// Controller buttons; RRControllerBase maps each to "joystick button N".
	/// </summary>
	public enum eKey
	{
		Action0 = 0,
		Action1,
		Action2,
		Action3,
		Action4,
		Action5,
		Action6,
		Action7,
		Action8,
		Action9
	}

	/// <summary>
	/// Controller axes; RRControllerBase maps each to an input axis name.
	/// </summary>
	public enum eAxis
	{
		Axis0 = 0,
		Axis1,
		Axis2,
		Axis3,
		Axis4,
		Axis5
	}

	public enum eInputNavigation
	{
		Up = 0,
		Down,
		Left,
		Right
	}

	public enum InputMode
	{
		Touch = 0,
		Controller
	}

	#region Singleton
	private static RRInput INSTANCE = null;

	/// <summary>
	/// Builds the core objects on first use, so screens may bind whichever scene comes first.
	/// </summary>
	public static RRInput Instance
	{
		get
		{
			if (INSTANCE == null)
				RRCore.Instance.Create();
			return INSTANCE;
		}
	}
	#endregion

	private List<RRControllerBase> m_controllers = new List<RRControllerBase>();
	private RRControllerBase m_activeController = null;
	private InputMode m_inputMode = InputMode.Touch;

	private RRControllerBase.RRControllerBaiscEvent m_onUpdate;
	private RRControllerBase.RRControllerBaiscEvent m_onTouch;
	private RRControllerBase.RRControllerBoolEvent m_onActivity;
	private RRControllerBase.RRControllerBoolEvent m_onFocus;

	public InputMode CurrentInputMode { get { return m_inputMode; } }

	#region MonoBehaviour
	void Awake()
	{
		INSTANCE = this;
		m_controllers.Add(new RRControllerAmazon());
	}

	void Update()
	{
		foreach (RRControllerBase controller in m_controllers)
			controller.Update();

		// A touch hands input back to the screen; controller activity takes it again.
		if (Input.touchCount > 0)
		{
			if (m_activeController != null)
				m_activeController.SetActivityState(false);
			SetInputMode(InputMode.Touch);
			if (m_onTouch != null)
				m_onTouch();
		}
		else if (IsInputAvailable() && m_activeController.HasActivity())
		{
			m_activeController.SetActivityState(true);
			SetInputMode(InputMode.Controller);
		}

		if (m_onUpdate != null)
			m_onUpdate();
	}

	void OnApplicationFocus(bool focus)
	{
		if (m_onFocus != null)
			m_onFocus(focus);
	}
	#endregion

	#region Controllers
	public static bool AnyActiveController()
	{
		return Instance.IsInputAvailable();
	}

	public bool IsInputAvailable()
	{
		return m_activeController != null && m_activeController.IsAvailable();
	}

	public bool GetKey(eKey key)
	{
		return IsInputAvailable() && m_activeController.GetKey(key);
	}

	public float GetAxis(eAxis axis)
	{
		return IsInputAvailable() ? m_activeController.GetAxis(axis) : 0f;
	}

	/// <summary>
	/// Called by a controller when it connects: it becomes the active one.
	/// </summary>
	public void SetController(eControllerType type)
	{
		RRControllerBase controller = m_controllers.Find(c => c.Type() == type);
		if (controller == null)
			return;
		m_activeController = controller;
		SetInputMode(InputMode.Controller);
	}

	/// <summary>
	/// Called by a controller of the given type when it disconnects: input passes to another
	/// available controller, or to touch.
	/// </summary>
	public void SetAnotherController(eControllerType type)
	{
		m_activeController = m_controllers.Find(c => c.Type() != type && c.IsAvailable());
		if (m_activeController == null)
			SetInputMode(InputMode.Touch);
	}

	private void SetInputMode(InputMode mode)
	{
		if (m_inputMode == mode)
			return;
		m_inputMode = mode;
		if (m_onActivity != null)
			m_onActivity(mode == InputMode.Controller);
	}
	#endregion

	#region Controller events
	public void BindNavigateEvent(RRControllerBase.RRControllerNavEvent handler)
	{
		foreach (RRControllerBase c in m_controllers) c.onNavigation += handler;
	}

	public void UnbindNavigateEvent(RRControllerBase.RRControllerNavEvent handler)
	{
		foreach (RRControllerBase c in m_controllers) c.onNavigation -= handler;
	}

	public void BindOkEvent(RRControllerBase.RRControllerEvent handler)
	{
		foreach (RRControllerBase c in m_controllers) c.onOk += handler;
	}

	public void UnbindOkEvent(RRControllerBase.RRControllerEvent handler)
	{
		foreach (RRControllerBase c in m_controllers) c.onOk -= handler;
	}

	public void BindCancelEvent(RRControllerBase.RRControllerEvent handler)
	{
		foreach (RRControllerBase c in m_controllers) c.onCancel += handler;
	}

	public void UnbindCancelEvent(RRControllerBase.RRControllerEvent handler)
	{
		foreach (RRControllerBase c in m_controllers) c.onCancel -= handler;
	}

	public void BindStartEvent(RRControllerBase.RRControllerEvent handler)
	{
		foreach (RRControllerBase c in m_controllers) c.onStart += handler;
	}

	public void UnbindStartEvent(RRControllerBase.RRControllerEvent handler)
	{
		foreach (RRControllerBase c in m_controllers) c.onStart -= handler;
	}

	public void BindDeviceBackEvent(RRControllerBase.RRControllerEvent handler)
	{
		foreach (RRControllerBase c in m_controllers) c.onDeviceBack += handler;
	}

	public void UnbindDeviceBackEvent(RRControllerBase.RRControllerEvent handler)
	{
		foreach (RRControllerBase c in m_controllers) c.onDeviceBack -= handler;
	}
	#endregion

	#region Hub events
	/// <summary>
	/// Raised once a frame, after the controllers have updated.
	/// </summary>
	public void BindUpdateEvent(RRControllerBase.RRControllerBaiscEvent handler) { m_onUpdate += handler; }
	public void UnbindUpdateEvent(RRControllerBase.RRControllerBaiscEvent handler) { m_onUpdate -= handler; }

	/// <summary>
	/// Raised with true when input passes to a controller and false when it passes to touch.
	/// </summary>
	public void BindListenToActivity(RRControllerBase.RRControllerBoolEvent handler) { m_onActivity += handler; }
	public void UnbindListenToActivity(RRControllerBase.RRControllerBoolEvent handler) { m_onActivity -= handler; }

	/// <summary>
	/// Raised every frame the screen is touched.
	/// </summary>
	public void BindListenToTouch(RRControllerBase.RRControllerBaiscEvent handler) { m_onTouch += handler; }
	public void UnbindListenToTouch(RRControllerBase.RRControllerBaiscEvent handler) { m_onTouch -= handler; }

	public void BindFocusEvent(RRControllerBase.RRControllerBoolEvent handler) { m_onFocus += handler; }
	#endregion
}

// Named by CongratsHandler's using directive; the controller UI types it uses (eInputEvent,
// UIButtonNavigation, NavigationAction) are global.
namespace RRInput_UI
{
}
