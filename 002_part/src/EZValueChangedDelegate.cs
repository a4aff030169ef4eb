/// <summary>
/// Callback fired with the UI object whose value changed.
/// </summary>
public delegate void EZValueChangedDelegate( IUIObject obj );
