// Stand-in for the EZ GUI toolkit: a control that takes keyboard focus (only named by
// EZKeyboardCommitDelegate; the files call none of its members).
public interface IKeyFocusable
{
}
