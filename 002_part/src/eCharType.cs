/// <summary>
/// Playable characters numbered from 0; qty equals 9, the character count.
/// </summary>
public enum eCharType
{
    darryl = 0,
    lucas,
    rachel,
    tyler,
    zoey,
    Frederico,
    Joyce,
    Vicky,
	Maverick,
	qty
}
