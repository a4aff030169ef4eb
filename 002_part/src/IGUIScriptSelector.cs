/*
 * Editor hook that draws a script picker, returns the chosen behaviour and writes the method name
 * back through ref.
 */
using UnityEngine;

public interface IGUIScriptSelector
{
	MonoBehaviour DrawScriptSelection( MonoBehaviour script, ref string method );
}
