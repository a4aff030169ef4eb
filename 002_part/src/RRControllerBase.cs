using UnityEngine;

/// <summary>
/// RRControllerBase is a base class that represents a controller device
/// </summary>
public abstract class RRControllerBase
{
	public delegate void RRControllerEvent(ref eInputEvent evt);
    public delegate void RRControllerNavEvent(RRInput.eInputNavigation nDirection, ref eInputEvent evt);
    public delegate void RRControllerBaiscEvent();
    public delegate void RRControllerBoolEvent(bool nBool);
    public abstract string Name();
    public abstract bool IsAvailable();
    public abstract bool IsUIDependant();
    public abstract eControllerType Type();

    /// <summary>
    /// Lower than the 0.5 button dead zone, so a light stick push counts as activity without
    /// triggering navigation.
    /// </summary>
    private const float RRINPUT_MIN_AXIS_FOR_ACTIVITY = 0.25f;
    protected const float RRINPUT_NAVIGATE_DELAY = 0.1f;
    protected float m_fLastNavigateTime = 0;
    protected bool m_hadActivity = false;
    protected float m_axisButtonDeadZone = 0.5f;
    /// <summary>
    /// Shared by OnOk through OnDeviceBack. Each raise resets isDirty and controllerType, so
    /// handlers see fresh values and not those of an earlier event.
    /// </summary>
    private eInputEvent evt = new eInputEvent();
    protected RRControllerBase() { }
    //this is our joystick button mapping...
    protected static string[]  arDefaultActionNames = { "joystick button 0", "joystick button 1", "joystick button 2", "joystick button 3",
                                                        "joystick button 4", "joystick button 5", "joystick button 6", "joystick button 7",
                                                        "joystick button 8", "joystick button 9", "joystick button 10", "joystick button 11",
                                                        "joystick button 12", "joystick button 13", "joystick button 14", "joystick button 15",
                                                        "joystick button 16"};
    /// <summary>
    /// Indexed by (int)RRInput.eAxis. An empty entry reads as 0 in GetAxis, and each eAxis value
    /// must be below 10 or the lookup throws.
    /// </summary>
    protected static string[] arDefaultAxisNames = { "Horizontal","Vertical", "Horizontal2", "Vertical2", "Horizontal3", "Vertical3",
                                                     string.Empty, string.Empty, string.Empty, string.Empty};

    public event RRControllerEvent onOk;                        // Occurs when the controller's OK button is pressed.
    public event RRControllerEvent onCancel;                    // Occurs when the controller's Cancel button is pressed.
    public event RRControllerEvent onStart;                     // Occurs when the controller's Start button is pressed.
    public event RRControllerEvent onSelect;                    // Occurs when the controller's Select (Pause) button is pressed.
    public event RRControllerEvent onActive;                    // Occurs when the controller has been detected as "active"
    public event RRControllerEvent onInactive;					// Occurs when the controller has not been detected as "active"
	public event RRControllerEvent onDeviceMenu;                //device sends menu command 
	public event RRControllerEvent onDeviceBack;                //device sends back command
    public event RRControllerNavEvent onNavigation;             // Occurs when navigation controls are used. 
    public event RRControllerBoolEvent onFocusChange;             // Occurs when window focus has changed. 

    /// <summary>
    /// This is called when the controller should update its input state (e.g. Update())
    /// Use GetKey, etc to poll the controlleres state.
    /// </summary>
    public virtual void Update() { }

    /// <summary>
    /// Does this controller have any defined input right now?
    /// </summary>
    /// <returns>True if so, False otherwise</returns>
    public virtual bool HasActivity() { return HasKeyActivity() || HasAxisActivity(); }

    public virtual bool GetKey(RRInput.eKey nKey)
    {
        // Indexed by (int)nKey, so each eKey value must be below 17, the table length. An empty
        // entry means unmapped and reads as not pressed.
        if (arDefaultActionNames[(int)nKey].Equals(string.Empty))
            return false;
        return Input.GetKey(arDefaultActionNames[(int)nKey]);
    }

    public virtual bool GetKeyUp(RRInput.eKey nKey)
    {
        if (arDefaultActionNames[(int)nKey].Equals(string.Empty))
            return false;
        return Input.GetKeyUp(arDefaultActionNames[(int)nKey]);
    }

    public virtual bool GetKeyDown(RRInput.eKey nKey)
    {
        if (arDefaultActionNames[(int)nKey].Equals(string.Empty))
            return false;
        return Input.GetKeyDown(arDefaultActionNames[(int)nKey]);
    }

    public virtual float GetAxis(RRInput.eAxis nAxis)
    {
        if (arDefaultAxisNames[(int)nAxis].Equals(string.Empty))
            return 0f;
        return Input.GetAxis(arDefaultAxisNames[(int)nAxis]);
    }

    public virtual bool HasAxisActivity()
    {
        // Goes through the virtual GetAxis, so overridden axes such as summed stick and d-pad
        // values are included.
        for (int i = 0; i < arDefaultAxisNames.Length; ++i)
        {
            if (Mathf.Abs(GetAxis((RRInput.eAxis)i)) > RRINPUT_MIN_AXIS_FOR_ACTIVITY)
                return true;
        }
        return false;
    }

    public virtual bool HadActivity()
    {
        return m_hadActivity;
    }

    public virtual void SetActivityState(bool value)
    {
        m_hadActivity = value;
    }

    public virtual bool HasKeyActivity()
    {
        // Only the press frame counts, since GetKeyDown is used. Every index from 0 to 16 is cast
        // to eKey, so overrides must tolerate keys they do not map.
        for (int i = 0; i < arDefaultActionNames.Length; ++i)
        {
            if (GetKeyDown((RRInput.eKey)i))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Resets the navigation direction state flags
    /// </summary>
    protected void ResetNavigationTimer()
    {
        // Zero means no navigation recorded. It is also the starting value.
        m_fLastNavigateTime = 0;
    }

    protected void OnOk(eControllerType type)
    {
    	evt.isDirty = false;
        evt.controllerType = type;
    	if( onOk != null ) onOk(ref evt);
    }
    
    protected void OnCancel(eControllerType type)
    {
    	evt.isDirty = false;
		evt.controllerType = type;
    	if( onCancel != null ) onCancel(ref evt);
    }
    
    protected void OnStart(eControllerType type)
    {
    	evt.isDirty = false;
		evt.controllerType = type;
    	if( onStart != null ) onStart(ref evt);
    }
    
    protected void OnSelect(eControllerType type)
    {
    	evt.isDirty = false;
		evt.controllerType = type;
    	if( onSelect != null ) onSelect(ref evt);
    }

    protected void OnActive(eControllerType type)
    {
    	evt.isDirty = false;
		evt.controllerType = type;
    	if( onActive != null ) onActive(ref evt);
    }

	protected void OnInactive(eControllerType type)
	{
    	evt.isDirty = false;
		evt.controllerType = type;
    	if( onInactive != null ) onInactive(ref evt);
	}

	protected void OnDeviceMenu(eControllerType type )
	{
    	evt.isDirty = false;
		evt.controllerType = type;
   		if( onDeviceMenu != null ) onDeviceMenu(ref evt);
	}

	protected void OnDeviceBack(eControllerType type)
	{
    	evt.isDirty = false;
		evt.controllerType = type;
   		if( onDeviceBack != null ) onDeviceBack(ref evt);
	}

    protected void OnFocusChange(bool focusState)
    {
        if (onFocusChange != null)
        {
            onFocusChange(focusState);
        }
    }

    protected void OnNavigationChange(RRInput.eInputNavigation nDirection, ref eInputEvent evt)
    {
    	if( onNavigation != null ) 
        {
            onNavigation(nDirection, ref evt);
            // The time is stamped only when a navigation handler is attached. With no listener,
            // m_fLastNavigateTime stays unchanged.
            m_fLastNavigateTime = Time.time;
        }
    }
}
