// Stand-in for the EZ GUI toolkit: an object that can take part in drag and drop.
public interface IEZDragDrop
{
	void SetDragDropDelegate(EZDragDropDelegate del);
}
