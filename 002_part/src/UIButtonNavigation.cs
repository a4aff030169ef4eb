using UnityEngine;

/// <summary>
/// Each direction holds an array so one button can link to several neighbours.
/// </summary>
public class UIButtonNavigation
{
	public GameObject owner = null;
	public GameObject[] leftNav;
	public GameObject[] rigthNav;
	public GameObject[] upNav;
	public GameObject[] downNav;
	public NavigationAction selectionAction;
	public NavigationAction deSelectionAction;
	private string callBack;

	public UIButtonNavigation(GameObject ownerB, GameObject[] leftB, GameObject[] rightB, GameObject[] upB, GameObject[] downB, string func, NavigationAction selectAction = NavigationAction.HighLightItem, NavigationAction deselectAction = NavigationAction.HighLightItem)
	{
		owner = ownerB;
		leftNav = leftB;
		rigthNav = rightB;
		upNav = upB;
		downNav = downB;
		callBack = func;
		selectionAction = selectAction;
		deSelectionAction = deselectAction;
	}

	/// <summary>
	/// Gets or sets the call back.
	/// Returns the owner's UIButton.methodToInvoke method string if no method is assigned specifically, else returns method assigned specifically.
	/// </summary>
	/// <value>The call back.</value>
	public string CallBack
	{
		get
		{
			// Only a null field falls back to the owner's UIButton handler; an empty string set
			// explicitly is returned as is. Reading this with a null owner throws.
			if (callBack == null)
			{
				UIButton button = owner.GetComponent<UIButton>();

				if (button != null)
					return button.methodToInvoke;
				else
				{
					// A missing handler is logged, and empty is returned so callers get a string
					// rather than null.
					Debug.LogError("Call Back can't be null!");
					return string.Empty;
				}
			}
			else
				return callBack;
		}

		set { callBack = value; }
	}

}
