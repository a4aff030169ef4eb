using UnityEngine;

/// <summary>
/// Marks a UIStateToggleBtn that the options screen looks up beside the toggle itself; the toggle
/// does the work.
/// </summary>
public class UIToggleExtension : MonoBehaviour
{
}
