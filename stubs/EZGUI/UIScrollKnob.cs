// Stand-in for the EZ GUI toolkit: the knob of a UISlider, a button of its own (child
// "<slider> - Knob").
public class UIScrollKnob : UIButton
{
}
