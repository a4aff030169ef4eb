/*
 * Bonus amounts added to a character's speed, spin, ollie and balance stats.
 */
using UnityEngine;

struct CharacterAddOn
{
	public float speedAddOn;
	public float spinAddOn;
	public float ollieAddOn;
	public float balanceAddOn;
}
