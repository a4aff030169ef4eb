using UnityEngine;

/// <summary>
/// UI container that is also draggable and manages child and subject game objects.
/// </summary>
public interface IUIContainer : IEZDragDrop, IUIObject{
	
	void AddChild( GameObject go );
	void RemoveChild( GameObject go );
	void AddSubject( GameObject go );
	void RemoveSubject( GameObject go );
}
