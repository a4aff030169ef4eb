using UnityEngine;

/// <summary>
/// On a button whose label comes twice, as the children NORMAL and HOVER: shows one of them for
/// the button's look, and sets the text of all its labels at once.
/// </summary>
public class UIButtonExtention : MonoBehaviour
{
    public void SetNormal()
    {
        SetState(eButtonState.Normal);
    }

    public void SetHover()
    {
        SetState(eButtonState.Hover);
    }

    private void SetState(eButtonState state)
    {
        Transform normal = transform.Find("NORMAL");
        Transform hover = transform.Find("HOVER");
        if (normal != null) normal.gameObject.SetActive(state == eButtonState.Normal);
        if (hover != null) hover.gameObject.SetActive(state == eButtonState.Hover);
    }

    /// <summary>
    /// Sets every label under the button, hidden ones included.
    /// </summary>
    public void SetTextByForce(string text)
    {
        foreach (SpriteText label in GetComponentsInChildren<SpriteText>(true))
        {
            label.Text = text;
        }
    }
}
