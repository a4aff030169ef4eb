/*
 * Pages of the in-game options panel, numbered from 0; qty equals 4.
 */
using UnityEngine;

public enum eIngameOptionState
{
	GameSettings = 0,
	AdjustControl,
	Navigation,
	AdjustPosition,
	qty
}
