// Stand-in for the EZ GUI toolkit: what its controls share. Input comes from UIManager; a
// control that is disabled, hidden or inactive ignores it. On a tap the control
// raises its value-changed delegates and sends methodToInvoke to scriptWithMethodToInvoke.
using UnityEngine;

public abstract class UIControlBase : SpriteRoot, IUIObject
{
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = string.Empty;
	public Vector3 touchScaleFactor = Vector3.one;
	[SerializeField]
	protected bool m_controlIsEnabled = true;
	private EZInputDelegate m_inputDelegate;
	private EZValueChangedDelegate m_changeDelegate;

	public virtual bool controlIsEnabled
	{
		get { return m_controlIsEnabled; }
		set { m_controlIsEnabled = value; }
	}

	// Whether a pointer event would reach this control now.
	public bool TakesInput
	{
		get { return this != null && m_controlIsEnabled && !m_hidden && enabled && gameObject.activeInHierarchy; }
	}

	public void AddInputDelegate(EZInputDelegate del) { m_inputDelegate += del; }
	public void SetValueChangedDelegate(EZValueChangedDelegate del) { m_changeDelegate = del; }
	public void RemoveValueChangedDelegate(EZValueChangedDelegate del) { m_changeDelegate -= del; }

	public virtual void OnInput(ref POINTER_INFO ptr)
	{
		if (!TakesInput)
			return;
		if (m_inputDelegate != null)
			m_inputDelegate(ref ptr);
		OnPointer(ptr.evt);
	}

	// The control's own answer to an event; by default it fires on a tap.
	protected virtual void OnPointer(POINTER_INFO.INPUT_EVENT evt)
	{
		if (evt == POINTER_INFO.INPUT_EVENT.TAP)
			Fire();
	}

	protected void Fire()
	{
		RaiseValueChanged();
		if (scriptWithMethodToInvoke != null && !string.IsNullOrEmpty(methodToInvoke))
			scriptWithMethodToInvoke.SendMessage(methodToInvoke);
	}

	protected void RaiseValueChanged()
	{
		if (m_changeDelegate != null)
			m_changeDelegate(this);
	}
}
