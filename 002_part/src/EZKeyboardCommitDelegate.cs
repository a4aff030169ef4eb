/// <summary>
/// Callback run when a key-focusable control commits its keyboard input.
/// </summary>
public delegate void EZKeyboardCommitDelegate( IKeyFocusable control );
