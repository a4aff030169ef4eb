/// <summary>
/// Server request kind: getdata at 0 or postdata at 1; qty equals 2.
/// </summary>
public enum eServerResuestType
{
	getdata = 0,
	postdata,
	qty
}
