/// <summary>
/// A special trick spans either a single area or a double area.
/// </summary>
public enum SpecialTrickType
{
    SingleArea,
	DoubleArea
};
