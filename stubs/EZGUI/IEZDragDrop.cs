// Stand-in for the EZ GUI toolkit: an object that takes part in drag and drop (only named by
// IUIContainer; the files call none of its members).
public interface IEZDragDrop
{
}
