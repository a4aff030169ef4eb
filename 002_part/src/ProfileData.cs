/// <summary>
/// Profile data holding chosen gear indices plus speed, ollie, balance and spin percentages.
/// </summary>
public struct ProfileData
{
	public int outFit;
	public int board;
	public int trucks;
	public int wheels;
	
	public float speedPercent;
	public float olliePercent;
	public float balancePercent;
	public float spinPercent;
}
