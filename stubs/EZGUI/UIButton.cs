// Stand-in for the EZ GUI toolkit: a push button. Pressed it shows ACTIVE, released NORMAL;
// disabled it shows DISABLED.
public class UIButton : UIControlBase
{
	public enum CONTROL_STATE
	{
		NORMAL,
		OVER,
		ACTIVE,
		DISABLED
	}

	protected CONTROL_STATE m_ctrlState = CONTROL_STATE.NORMAL;

	public CONTROL_STATE controlState
	{
		get { return m_ctrlState; }
	}

	public override bool controlIsEnabled
	{
		get { return m_controlIsEnabled; }
		set
		{
			m_controlIsEnabled = value;
			m_ctrlState = value ? CONTROL_STATE.NORMAL : CONTROL_STATE.DISABLED;
		}
	}

	public void SetControlState(CONTROL_STATE s)
	{
		m_ctrlState = s;
	}

	protected override void OnPointer(POINTER_INFO.INPUT_EVENT evt)
	{
		m_ctrlState = evt == POINTER_INFO.INPUT_EVENT.PRESS ? CONTROL_STATE.ACTIVE : CONTROL_STATE.NORMAL;
		base.OnPointer(evt);
	}
}
