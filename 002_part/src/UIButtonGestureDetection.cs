using UnityEngine;

/// <summary>
/// Turns a horizontal swipe into the next/previous calls of a row of arrows: a swipe to the left
/// sends nextSwipMethod to scriptTocall, one to the right prevSwipMethod. As the leaderboard's
/// swipe: the first touch, in the frame it ends, moving faster than CONST.LONG_SWIPE_DX; none while
/// a popup is open.
/// </summary>
public class UIButtonGestureDetection : MonoBehaviour
{
    public MonoBehaviour scriptTocall;
    public string nextSwipMethod;
    public string prevSwipMethod;

    void Update()
    {
        if (scriptTocall == null || Input.touchCount == 0)
        {
            return;
        }
        Touch touch = Input.touches[0];
        if (touch.phase == TouchPhase.Ended && Mathf.Abs(touch.deltaPosition.x) > CONST.LONG_SWIPE_DX
            && !PopUpController.GetInstance().IsPopupActive())
        {
            scriptTocall.SendMessage(touch.deltaPosition.x > 0 ? prevSwipMethod : nextSwipMethod);
        }
    }
}
