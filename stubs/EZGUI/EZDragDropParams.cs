// Stand-in for the EZ GUI toolkit: what a drag-drop delegate receives.
public struct EZDragDropParams
{
}
