/// <summary>
/// Holds a long score value in Data; a default instance holds 0, as does new SecuredLong(true).
/// </summary>
public struct SecuredLong
{
    public long Data;

    public SecuredLong(bool reset)
    {
        Data = 0L;
    }
}
