using UnityEngine;

// Stand-in for the EZ GUI toolkit: a slider. A new Value (0..1) raises the value-changed
// delegates and sends methodToInvoke; a tap on the bar itself changes nothing.
public class UISlider : UIControlBase
{
	private float m_value;

	public float Value
	{
		get { return m_value; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == m_value)
				return;
			m_value = v;
			Fire();
		}
	}

	protected override void OnPointer(POINTER_INFO.INPUT_EVENT evt)
	{
	}
}
