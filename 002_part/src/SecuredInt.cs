/// <summary>
/// Holds an int score value in Data; a default instance holds 0.
/// </summary>
public struct SecuredInt
{
    public int Data;
}
