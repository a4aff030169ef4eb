using UnityEngine;

/// <summary>
/// A touch (or a click) anywhere on the screen sends targetMessage to targetListener, once per
/// touch.
/// </summary>
public class TouchToSkip : MonoBehaviour
{
	public GameObject targetListener;
	public string targetMessage = string.Empty;

	void Update()
	{
		bool touched = Input.GetMouseButtonDown(0);
		for (int i = 0; i < Input.touchCount && !touched; i++)
		{
			touched = Input.GetTouch(i).phase == TouchPhase.Began;
		}

		if (touched && targetListener != null)
		{
			targetListener.SendMessage(targetMessage, SendMessageOptions.DontRequireReceiver);
		}
	}
}
