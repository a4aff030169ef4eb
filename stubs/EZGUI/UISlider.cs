// Stand-in for the EZ GUI toolkit: a slider. The screens only look it up; a tap on it changes nothing.
public class UISlider : UIControlBase
{
	protected override void OnPointer(POINTER_INFO.INPUT_EVENT evt)
	{
	}
}
