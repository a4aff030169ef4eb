/*
 * Screen fade direction: None at 0, then In or Out.
 */
using UnityEngine;

public enum eFadeState
{
	None = 0,
	In,
	Out
}
