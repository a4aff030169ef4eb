/*
 * Callback signature that receives the parameters of a drag-and-drop event.
 */
using UnityEngine;

public delegate void EZDragDropDelegate( EZDragDropParams parms );
