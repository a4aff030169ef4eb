/*
 * Maps a trick name to its score, localized display name, start delay and optional on-screen
 * message. GetPoints builds a new TrickSpecs per call, sets a zero delay and empty message text,
 * then a switch on the exact, case-sensitive name fills in points and a Language.Get lookup. Names
 * group into families by prefix with an optional U, D, L or R suffix.
 */
using UnityEngine;
using System.Collections.Generic;

public class
TRICKS {

	static Dictionary<string, int> bg;
	
	/// <summary>
	/// A null or unmatched name, including one with different casing, reaches default and gets no
	/// points or localized name from this method.
	/// </summary>
	public static TrickSpecs GetPoints( string szTrickName ) {
		TrickSpecs temp = new TrickSpecs();
		// Only trick1GU and trick1GD (0.5) and the five trick3 names (0.33) replace this delay;
		// only the trick2 and trickB families replace the empty message.
		temp.delay=0.0f;
		temp.message.msg = string.Empty;
		switch( szTrickName ) {
		case "trick1U":
			temp.points = 75;
			temp.localizedName = Language.Get("tricks_rocket_air");
			break;
		case "trick1D":
			temp.points = 75;
			temp.localizedName = Language.Get("tricks_japan_air");
			break;
		case "trick1L":
			temp.points = 75;
			temp.localizedName = Language.Get("tricks_judo_air");
			break;
		case "trick1R":
			temp.points = 75;
			temp.localizedName = Language.Get("tricks_stalefish");
			break;
		case "trick1":
			temp.points = 75;
			temp.localizedName = Language.Get("tricks_method_air");
			break;
		case "trick1GU":
			temp.delay = 0.5f;
			temp.points=200;
			temp.localizedName = Language.Get("tricks_airwalk");
			break;
		case "trick1GD":
			temp.delay = 0.5f;
			temp.points=300;
			temp.localizedName = Language.Get("tricks_benihana");
			break;
		case "trick1GL":
			temp.points=150;
			temp.localizedName = Language.Get("tricks_no_comply");
			break;
		case "trick1GR":
			temp.points=200;
			temp.localizedName = Language.Get("tricks_hand_flip");
			break;
		case "trick1G":
			temp.points=150;
			temp.localizedName = Language.Get("tricks_boneless");
			break;
		case "trick2U":
			temp.points=100;
			temp.localizedName = Language.Get("tricks_nose_grind");
			// Each trick2 entry, like each trickB entry below, shows a "Balance" message at
			// priority P3.
			temp.message=new MSGPack("Balance", UIMSGPriority.P3);
			break;
		case "trick2D":
			temp.points=50;
			temp.localizedName = Language.Get("tricks_50_0_grind");
			temp.message=new MSGPack("Balance", UIMSGPriority.P3);
			break;
		case "trick2L":
			temp.points=50;
			temp.localizedName = Language.Get("tricks_nose_slide");
			temp.message=new MSGPack("Balance", UIMSGPriority.P3);
			break;
		case "trick2R":
			temp.points=50;
			temp.localizedName = Language.Get("tricks_tail_slide");
			temp.message=new MSGPack("Balance", UIMSGPriority.P3);
			break;
		case "trick2":
			temp.points=50;
			temp.localizedName = Language.Get("tricks_50_50_grind");
			temp.message=new MSGPack("Balance", UIMSGPriority.P3);
			break;
		case "trick3U":
			temp.delay = 0.33f;
			temp.points = 300;
			temp.localizedName = Language.Get("tricks_nollie_kickflip");
			break;
		case "trick3D":
			temp.delay = 0.33f;
			temp.points = 350;
			temp.localizedName = Language.Get("tricks_impossible");
			break;
		case "trick3L":
			temp.delay = 0.33f;
			temp.points = 250;
			temp.localizedName = Language.Get("tricks_heelflip");
			break;
		case "trick3R":
			temp.delay = 0.33f;
			temp.points = 300;
			temp.localizedName = Language.Get("tricks_nollie_heelflip");
			break;
		case "trick3":
			temp.delay = 0.33f;
			temp.points = 250;
			temp.localizedName = Language.Get("tricks_kickflip");
			break;
		case "trick4D":
			temp.points = 150;
			temp.localizedName = Language.Get("tricks_nollie");
			break;
		// Stacked labels share one body: trick4U and the plain "ollie" name both score 50 under
		// the ollie name, and trick4R and trick4L both score 100.
		case "trick4U":
		case "ollie":
			temp.points = 50;
			temp.localizedName = Language.Get("tricks_ollie");
			break;
		case "trick4R":
		case "trick4L":
			temp.points = 100;
			temp.localizedName = Language.Get("tricks_shuvitingame");
			break;
		
		// The trickB family has no bare-prefix entry, so "trickB" alone falls to default.
		case "trickBU":
			temp.points=75;
			temp.localizedName = Language.Get("tricks_nose_manual");
			temp.message = new MSGPack("Balance", UIMSGPriority.P3);
			break;
		case "trickBD":
			temp.points=75;
			temp.localizedName = Language.Get("tricks_manual");
			temp.message = new MSGPack("Balance", UIMSGPriority.P3);
			break;
		case "trickBL":
			temp.points=50;
			temp.localizedName = Language.Get("tricks_egg_plant");
			temp.message = new MSGPack("Balance", UIMSGPriority.P3);
			break;
		case "trickBR":
			temp.points=50;
			temp.localizedName = Language.Get("tricks_hand_plant");
			temp.message = new MSGPack("Balance", UIMSGPriority.P3);
			break;
		
		// Unknown names return only the delay and message defaults set above.
		default:
			break;
		}

		return temp;
	}
}
