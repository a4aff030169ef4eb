/*
 * Radio-button contract that exposes a checked value and a settable name.
 */
using UnityEngine;

public interface IRadioButton
{
	bool Value { get; set; }
	string name { get; set; }
}
