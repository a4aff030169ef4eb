/// <summary>
/// Two app editions: lite, valued 0, and full, valued 1.
/// </summary>
public enum AppType
{
    lite,
    full
}
