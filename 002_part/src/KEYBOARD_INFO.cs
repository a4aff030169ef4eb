using UnityEngine;

/// <summary>
/// Settings for opening a touch-screen keyboard: type, autocorrect, multiline, secure, alert,
/// hidden input and insert.
/// </summary>
public struct KEYBOARD_INFO
{
	public TouchScreenKeyboardType type;
	public bool autoCorrect;
	public bool multiline;
	public bool secure;
	public bool alert;
	public bool hideInput;
	public int insert;
}
