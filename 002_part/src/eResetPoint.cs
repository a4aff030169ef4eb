/*
 * A named reset point with a position and Euler rotation.
 */
using UnityEngine;

public struct eResetPoint
{
	public string pointName;
	public Vector3 pointPosition;
	public Vector3 pointEuler;
}
