/*
 * Pairs a UI button with its center position; Serializable so Unity can store it in fields.
 */
using UnityEngine;
using System;

[Serializable]	
public struct GUI_INFO{
	public UIButton element;
	public Vector3 centerPos;
}
