// Stand-in for the EZ GUI toolkit: a button that steps through named states ("OFF", "ON" unless
// set otherwise). A tap advances the state; every change of state raises the value-changed
// delegates, and a tap also sends methodToInvoke.
public class UIStateToggleBtn : UIControlBase
{
	public string[] states = { "OFF", "ON" };
	protected int m_state;

	public string StateName
	{
		get { return states[m_state]; }
	}

	public void SetToggleState(int s)
	{
		if (s < 0 || s >= states.Length || s == m_state)
			return;
		m_state = s;
		RaiseValueChanged();
	}

	// An unknown name leaves the state as it is.
	public void SetToggleState(string stateName)
	{
		SetToggleState(System.Array.IndexOf(states, stateName));
	}

	public void ToggleState()
	{
		SetToggleState((m_state + 1) % states.Length);
	}

	protected override void OnPointer(POINTER_INFO.INPUT_EVENT evt)
	{
		if (evt != POINTER_INFO.INPUT_EVENT.TAP)
			return;
		m_state = (m_state + 1) % states.Length;
		Fire();
	}
}
