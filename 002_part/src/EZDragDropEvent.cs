/*
 * Stages of a drag-and-drop, from Begin through to cancellation or drop.
 */
using UnityEngine;

public enum EZDragDropEvent
{
	Begin,
	Update,
	DragEnter,
	DragExit,
	Cancelled,
	CancelDone,
	Dropped
}
