/*
 * Polls a joystick through Unity's legacy Input class and turns its buttons and sticks into the
 * controller events declared by RRControllerBase. Update drives it: every 120 calls it rereads the
 * joystick name list, flips the connection flag and tells RRInput.Instance. Then, only while
 * connected, it raises OK, Cancel and Start from button releases, and navigation events from the
 * stick and D-pad. Axis values pass through ProcessAxisInput, a per-axis state machine kept in
 * m_AxisList, so a navigation event fires once when an axis crosses 0.5 rather than on every frame
 * it is held.
 */
using UnityEngine;

/// <summary>
/// RRController for joysticks on Amazon devices
/// </summary>
public class RRControllerAmazon : RRControllerBase
{
    /// <summary>
    /// Per-axis press state stored in m_AxisList; AXIS_UP has the value 0, so it is also the value
    /// of any array slot never assigned.
    /// </summary>
    public enum eJoyStickAxisState
    {
        AXIS_UP = 0,
        AXIS_HOLD,
        AXIS_DOWN,
        AXIS_UNDEFINE
    }

    /// <summary>
    /// Number of Update calls between two reads of the joystick name list; the counter starts at 0,
    /// so the very first Update call already reads it.
    /// </summary>
    private const int m_updateTotalCnt = 120;
    /// <summary>
    /// Unity input names for the six mapped buttons; GetKey, GetKeyUp and GetKeyDown pair them with
    /// Action4 through Action9.
    /// </summary>
    private const string c_szOllie = "joystick button 0";
    private const string c_szGrab = "joystick button 2";
    private const string c_szGrind = "joystick button 3";
    private const string c_szKick = "joystick button 1";
    private const string c_szPause = "joystick button 7";
    private const string c_szSelect = "joystick button 8";

    /// <summary>
    /// GetAxis adds these names in pairs, left stick plus D-pad, one pair per direction.
    /// </summary>
    private const string c_szUpperLeftAxisHor = "Horizontal";
    private const string c_szUpperLeftAxisVert = "Vertical";
    private const string c_szDpadAxisHor = "Horizontal3";
    private const string c_szDpadAxisVert = "Vertical3";
    private const string c_szLeftTrigger = "AmazonLeftTrigger";
    private const string c_szRightTrigger = "AmazonRightTrigger";
    private const string c_szTriggerLeft_7th = "7th_Axis";
    private const string c_szTriggerRight_8th = "8th_Axis";

    /// <summary>
    /// Set and cleared only by the periodic poll in Update; while false, IsAvailable and
    /// HasActivity report false and Update skips all button and axis work.
    /// </summary>
    private bool m_isConnected;
    private int m_updateCnt;
    /// <summary>
    /// Indexed by the RRInput.eAxis value, so that value must stay below 10; only the four axes fed
    /// to ProcessAxisInput ever change state.
    /// </summary>
    private RRControllerAmazon.eJoyStickAxisState[] m_AxisList = new RRControllerAmazon.eJoyStickAxisState[10];
    /// <summary>
    /// Reused for every navigation event; isDirty is reset before each call because handlers
    /// receive it by ref and may change it.
    /// </summary>
    private eInputEvent evt = new eInputEvent();

    /// <summary>
    /// Starts the four processed axes in AXIS_UNDEFINE; left at the default AXIS_UP, a first tilt
    /// would hit the else branch of ProcessAxisInput and reach AXIS_DOWN only one call later.
    /// </summary>
    public RRControllerAmazon()
    {
        m_AxisList[(int)RRInput.eAxis.Axis0] = eJoyStickAxisState.AXIS_UNDEFINE;
        m_AxisList[(int)RRInput.eAxis.Axis4] = eJoyStickAxisState.AXIS_UNDEFINE;
        m_AxisList[(int)RRInput.eAxis.Axis1] = eJoyStickAxisState.AXIS_UNDEFINE;
        m_AxisList[(int)RRInput.eAxis.Axis5] = eJoyStickAxisState.AXIS_UNDEFINE;
    }

    // Returns True if a joystick has been connected, otherwise False
    static public bool IsJoystickConnected()
    {
        // Static check, independent of m_isConnected: true as soon as Unity reports any joystick
        // name.
        return Input.GetJoystickNames().Length > 0 ? true : false;
    }

    public override string Name()
    {
        return Type().ToString();
    }

    public override bool IsAvailable()
    {
        return m_isConnected;
    }

    public override bool IsUIDependant()
    {
        return false;
    }

    public override eControllerType Type()
    {
        return eControllerType.Joystick;
    }

    public override bool HasActivity()
    {
        // Needs the connection flag plus any held key or an axis beyond the base threshold of
        // 0.25; the base HasAxisActivity loops through this class's GetAxis, so Axis0 and Axis1
        // include the D-pad.
        return IsAvailable() && (Input.anyKey || HasAxisActivity());
    }

    public override void Update()
    {
        // Escape is checked before the connection test, so the back event fires even with no
        // joystick attached.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            OnDeviceBack(Type());
        }

        // At one call per frame the name list is read every 120 frames; at 60 frames per second
        // that is about every two seconds.
        m_updateCnt--;

        if (m_updateCnt <= 0)
        {
            m_updateCnt = m_updateTotalCnt;

            string[] arJoystickNames = Input.GetJoystickNames();
            // Only transitions act: a joystick appearing while disconnected makes this RRInput's
            // controller and raises onActive, and names vanishing while connected hand control to
            // another controller; any other poll changes nothing.
            if (!m_isConnected && arJoystickNames != null && arJoystickNames.Length > 0)
            {
                m_isConnected = true;
                RRInput.Instance.SetController(Type());
                OnActive(Type());
            }
            else if (m_isConnected && arJoystickNames != null && arJoystickNames.Length == 0)
            {
                m_isConnected = false;
                RRInput.Instance.SetAnotherController(Type());
            }
            // Logged on every poll, not only on a change.
            Debug.Log(GetType() + " isConnected =" + m_isConnected + " Type: " + Type());
        }

        if (!m_isConnected)
            return;

        // process button key
        if (GetKeyUp(RRInput.eKey.Action4) || GetKeyUp(RRInput.eKey.Action9))
        {
            // Release of button 0 (Action4) or button 8 (Action9) counts as OK; because of the
            // else, an OK release hides a Cancel release of button 1 in the same frame.
            OnOk(Type());
        }
        else if (GetKeyUp(RRInput.eKey.Action7))
        {
            OnCancel(Type());
        }

        // Start fires on release of button 7, reached both through the Action8 mapping and through
        // the KeyCode directly.
        if (GetKeyUp(RRInput.eKey.Action8) || Input.GetKeyUp(KeyCode.JoystickButton7))
        {
            OnStart(Type());
        }
        else if (GetKeyUp(RRInput.eKey.Action0))
        {
        }

        // States must advance before the checks below, which look for AXIS_DOWN; that state lasts
        // one call, so each crossing of 0.5 yields a single navigation event.
        ProcessAxisInput(RRInput.eAxis.Axis0, GetAxis(RRInput.eAxis.Axis0));        //UpperLeft Horizontal
        ProcessAxisInput(RRInput.eAxis.Axis1, GetAxis(RRInput.eAxis.Axis1));        //UpperLeft Vertical
        ProcessAxisInput(RRInput.eAxis.Axis4, GetAxis(RRInput.eAxis.Axis4));        //DPAD Horizontal  
        ProcessAxisInput(RRInput.eAxis.Axis5, GetAxis(RRInput.eAxis.Axis5));        //DPAD Vertical     

        // Negative horizontal is Left; the else makes Left win when stick and D-pad point opposite
        // ways, and a horizontal and a vertical event can both fire in one call.
        if ((GetAxisKeyDown(RRInput.eAxis.Axis0) && GetAxis(RRInput.eAxis.Axis0) < -0.5f)
            || (GetAxisKeyDown(RRInput.eAxis.Axis4) && GetAxis(RRInput.eAxis.Axis4) < -0.5f))
        {
            evt.isDirty = false;
            evt.controllerType = Type();
            OnNavigationChange(RRInput.eInputNavigation.Left, ref evt);
        }
        else if ((GetAxisKeyDown(RRInput.eAxis.Axis0) && GetAxis(RRInput.eAxis.Axis0) > 0.5f)
            || (GetAxisKeyDown(RRInput.eAxis.Axis4) && GetAxis(RRInput.eAxis.Axis4) > 0.5f))
        {
            evt.isDirty = false;
            evt.controllerType = Type();
            OnNavigationChange(RRInput.eInputNavigation.Right, ref evt);
        }

        // Vertical sign is the reverse of horizontal's pattern: a positive value is Up and a
        // negative one is Down.
        if ((GetAxisKeyDown(RRInput.eAxis.Axis1) && GetAxis(RRInput.eAxis.Axis1) > 0.5f)
            || (GetAxisKeyDown(RRInput.eAxis.Axis5) && GetAxis(RRInput.eAxis.Axis5) > 0.5f))
        {
            evt.isDirty = false;
            evt.controllerType = Type();
            OnNavigationChange(RRInput.eInputNavigation.Up, ref evt);
        }
        else if ((GetAxisKeyDown(RRInput.eAxis.Axis1) && GetAxis(RRInput.eAxis.Axis1) < -0.5f)
            || (GetAxisKeyDown(RRInput.eAxis.Axis5) && GetAxis(RRInput.eAxis.Axis5) < -0.5f))
        {
            evt.isDirty = false;
            evt.controllerType = Type();
            OnNavigationChange(RRInput.eInputNavigation.Down, ref evt);
        }


    }

    /// <summary>
    /// Only Action4 to Action9 are mapped; every other key reads false instead of using the base
    /// class's button table.
    /// </summary>
    public override bool GetKey(RRInput.eKey nKey)
    {
        switch (nKey)
        {
            case RRInput.eKey.Action4:
                return Input.GetKey(c_szOllie);
            case RRInput.eKey.Action5:
                return Input.GetKey(c_szGrab);
            case RRInput.eKey.Action6:
                return Input.GetKey(c_szGrind);
            case RRInput.eKey.Action7:
                return Input.GetKey(c_szKick);
            case RRInput.eKey.Action8:
                return Input.GetKey(c_szPause);
            case RRInput.eKey.Action9:
                return Input.GetKey(c_szSelect);
            default:
                return false;
        }
    }
    public override bool GetKeyUp(RRInput.eKey nKey)
    {
        switch (nKey)
        {
            case RRInput.eKey.Action4:
                return Input.GetKeyUp(c_szOllie);
            case RRInput.eKey.Action5:
                return Input.GetKeyUp(c_szGrab);
            case RRInput.eKey.Action6:
                return Input.GetKeyUp(c_szGrind);
            case RRInput.eKey.Action7:
                return Input.GetKeyUp(c_szKick);
            case RRInput.eKey.Action8:
                return Input.GetKeyUp(c_szPause);
            case RRInput.eKey.Action9:
                return Input.GetKeyUp(c_szSelect);
            default:
                return false;
        }
    }
    public override bool GetKeyDown(RRInput.eKey nKey)
    {
        switch (nKey)
        {
            case RRInput.eKey.Action4:
                return Input.GetKeyDown(c_szOllie);
            case RRInput.eKey.Action5:
                return Input.GetKeyDown(c_szGrab);
            case RRInput.eKey.Action6:
                return Input.GetKeyDown(c_szGrind);
            case RRInput.eKey.Action7:
                return Input.GetKeyDown(c_szKick);
            case RRInput.eKey.Action8:
                return Input.GetKeyDown(c_szPause);
            case RRInput.eKey.Action9:
                return Input.GetKeyDown(c_szSelect);
            default:
                return false;
        }
    }

    public override float GetAxis(RRInput.eAxis nAxis)
    {
        // UpperLeft + DPAD Horizontal
        if (nAxis == RRInput.eAxis.Axis0)
        {
            // Stick and D-pad add, then clamp: 0.8 on the stick plus 1 on the D-pad gives 1.8,
            // returned as 1, while 0.6 and -1 cancel to -0.4.
            float value = Input.GetAxis(c_szUpperLeftAxisHor) + Input.GetAxis(c_szDpadAxisHor);
            return Mathf.Clamp(value, -1, 1);
        }
        // UpperLeft + DPAD Vertical
        else if (nAxis == RRInput.eAxis.Axis1)
        {
            float value = Input.GetAxis(c_szUpperLeftAxisVert) + Input.GetAxis(c_szDpadAxisVert);
            return Mathf.Clamp(value, -1, 1);
        }

        // Any other axis uses the base class's name table, indexed by the axis value, where an
        // empty name reads 0.
        return base.GetAxis(nAxis);
    }

    /// <summary>
    /// This and the next two helpers only read the state ProcessAxisInput last wrote for the axis.
    /// </summary>
    private bool GetAxisKey(RRInput.eAxis axis)
    {
        if (m_AxisList[(int)axis] == eJoyStickAxisState.AXIS_HOLD)
            return true;

        return false;
    }

    private bool GetAxisKeyDown(RRInput.eAxis axis)
    {
        if (m_AxisList[(int)axis] == eJoyStickAxisState.AXIS_DOWN)
            return true;

        return false;
    }

    private bool GetAxisKeyUp(RRInput.eAxis axis)
    {
        if (m_AxisList[(int)axis] == eJoyStickAxisState.AXIS_UP)
            return true;

        return false;
    }

    /// <summary>
    /// One step per call: UNDEFINE goes to DOWN beyond the dead zone, DOWN goes to HOLD while still
    /// beyond it, and HOLD stays HOLD while beyond it or goes to UP only at approximately 0. Every
    /// other case drops to UNDEFINE, including HOLD at a small nonzero value such as 0.3 and any
    /// call made from UP, so a new press after UP needs one extra call to reach DOWN. A value of
    /// exactly 0.5 is not beyond the dead zone.
    /// </summary>
    private void ProcessAxisInput(RRInput.eAxis axis, float value, float deadZone = 0.5f)
    {
        if (Mathf.Abs(value) > deadZone && m_AxisList[(int)axis] == eJoyStickAxisState.AXIS_DOWN)
        {
            m_AxisList[(int)axis] = eJoyStickAxisState.AXIS_HOLD;
        }
        else if (Mathf.Abs(value) > deadZone && m_AxisList[(int)axis] == eJoyStickAxisState.AXIS_UNDEFINE)
        {
            m_AxisList[(int)axis] = eJoyStickAxisState.AXIS_DOWN;
        }
        else if (Mathf.Approximately(value, 0) && m_AxisList[(int)axis] == eJoyStickAxisState.AXIS_HOLD)
        {
            m_AxisList[(int)axis] = eJoyStickAxisState.AXIS_UP;
        }
        else if (m_AxisList[(int)axis] == eJoyStickAxisState.AXIS_HOLD && Mathf.Abs(value) > deadZone)
        {
            m_AxisList[(int)axis] = eJoyStickAxisState.AXIS_HOLD;
        }
        else
        {
            m_AxisList[(int)axis] = eJoyStickAxisState.AXIS_UNDEFINE;
        }
    }
}
