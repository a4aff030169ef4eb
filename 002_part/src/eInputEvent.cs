/// <summary>
/// Input event that carries a controller type and an isDirty flag.
/// </summary>
public struct eInputEvent
{
	public eControllerType controllerType;
	public bool isDirty;
};
