// Stand-in for the EZ GUI toolkit: what a drag-drop delegate receives.
public struct EZDragDropParams
{
	public EZDragDropEvent evt;
	public IUIObject dragObj;
	public POINTER_INFO ptr;
}
