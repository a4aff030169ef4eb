/*
 * Names for Unity layer indices: Water is 4 and collision is 8, then each later name counts up by
 * one, ending with camCollision at 31.
 */
using UnityEngine;

public enum eLayer
{
    Default = 0,
    TransparentFX,
    Ignore_Raycast,
    Water = 4,
	collision = 8,
	UI,
	ground,
	railNode,
	nonfatalcollision,
	trigger,
	shadowCaster,
	UItext,
	road,
	traffic,
	player2,
	wideScreenBars,
	popups,
	sky,
	fader,
	environment,
	player,
	shadow,
	GUI,
	remotePlayer,
	proxyCollision,
	lockerBG,
	Loading,
	camCollision
};
