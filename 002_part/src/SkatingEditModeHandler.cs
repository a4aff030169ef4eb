using UnityEngine;

/// <summary>
/// The HUD's edit mode, opened from the pause menu: a finger drags the stick to where the player
/// wants it (saved under KEY_STICK_BASE_OFFSET), and the playing hand puts the trick buttons on
/// the right (right-handed) or the left side. Touches on the menu's side and bottom panels
/// (SideUIBlock, BottomUIBlock) never move the stick.
/// </summary>
public class SkatingEditModeHandler : MonoBehaviour
{
	private static readonly string[] HAND_OBJECTS = { "UI_analog_stick_base", "UI_analog_stick", "UI_hud_grab", "UI_hud_grind", "UI_hud_kick", "UI_hud_ollie" };

	public Rect SideUIBlock;
	public Rect BottomUIBlock;

	private UIButton m_stickBaseBTN;
	private UIButton m_stickBTN;
	private Transform[] m_handTrans;
	private Vector3[] m_rightHandedPos;
	private int m_dragFingerId = -1;
	private Vector3 m_dragStart;
	private Vector3 m_offsetStart;

	#region Saved settings
	/// <summary>
	/// A HUD position saved as "x,y,z"; zero when none is saved.
	/// </summary>
	public static Vector3 GetUIData(string key)
	{
		string[] parts = PlayerPrefsExt.GetString(key, "0,0,0").Split(',');
		Vector3 data = Vector3.zero;
		for (int i = 0; i < 3 && i < parts.Length; i++)
		{
			float value;
			if (float.TryParse(parts[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
			{
				data[i] = value;
			}
		}
		return data;
	}

	private static void SetUIData(string key, Vector3 data)
	{
		System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
		PlayerPrefsExt.SetString(key, data.x.ToString(ci) + "," + data.y.ToString(ci) + "," + data.z.ToString(ci));
	}

	public static PlayingHand GetHandSettings()
	{
		return (PlayingHand)PlayerPrefsExt.GetInt(CONST.KEY_UI_PLAYING_HAND, (int)PlayingHand.RightHanded);
	}
	#endregion

	/// <summary>
	/// Finds the HUD's stick and buttons (their layout places are the right-handed ones) and
	/// sizes the menu panels: the outer fifth of the screen and its bottom sixth.
	/// </summary>
	public void InitializeEditMode()
	{
		GameObject ui = SkatingGUIHandler.UI_ELEMENTS_GO;
		m_stickBaseBTN = Utils.FindChildByName(ui, "UI_analog_stick_base").GetComponent<UIButton>();
		m_stickBTN = Utils.FindChildByName(ui, "UI_analog_stick").GetComponent<UIButton>();

		m_handTrans = new Transform[HAND_OBJECTS.Length];
		m_rightHandedPos = new Vector3[HAND_OBJECTS.Length];
		for (int i = 0; i < HAND_OBJECTS.Length; i++)
		{
			m_handTrans[i] = Utils.FindChildByName(ui, HAND_OBJECTS[i]).transform;
			m_rightHandedPos[i] = m_handTrans[i].localPosition;
		}

		SideUIBlock = new Rect(Screen.width * 0.8f, 0, Screen.width * 0.2f, Screen.height);
		BottomUIBlock = new Rect(0, 0, Screen.width, Screen.height / 6f);
	}

	/// <summary>
	/// Entering edit mode: no finger holds the stick yet.
	/// </summary>
	public void UpdateEditMode()
	{
		m_dragFingerId = -1;
	}

	/// <summary>
	/// Left-handed mirrors the stick and the buttons across the middle of the screen.
	/// </summary>
	public void setHandPosition(PlayingHand hand)
	{
		for (int i = 0; i < m_handTrans.Length; i++)
		{
			Vector3 pos = m_rightHandedPos[i];
			if (hand == PlayingHand.LeftHanded)
			{
				pos.x = -pos.x;
			}
			m_handTrans[i].localPosition = pos;
		}
	}

	/// <summary>
	/// Each frame in edit mode: a finger that lands outside the menu panels drags the stick and
	/// its base; lifting it saves the new place.
	/// </summary>
	public void UpdateUIForEditMode()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			Vector3 worldPoint = m_stickBaseBTN.renderCamera.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 10));
			if (touch.phase == TouchPhase.Began && m_dragFingerId == -1)
			{
				if (!SideUIBlock.Contains(touch.position) && !BottomUIBlock.Contains(touch.position))
				{
					m_dragFingerId = touch.fingerId;
					m_dragStart = worldPoint;
					m_offsetStart = m_stickBaseBTN.offset;
				}
			}
			else if (touch.fingerId == m_dragFingerId)
			{
				Vector3 offset = m_offsetStart + (worldPoint - m_dragStart);
				offset.z = m_offsetStart.z;
				m_stickBaseBTN.SetOffset(offset);
				m_stickBTN.SetOffset(offset);
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				{
					SetUIData(CONST.KEY_STICK_BASE_OFFSET, offset);
					m_dragFingerId = -1;
				}
			}
		}
	}
}
