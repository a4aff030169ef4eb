namespace DorbeBex
{
	/// <summary>
	/// Adds nothing to DorbeBexBase; it acts only as a type for platform versions to extend.
	/// </summary>
	public class RRAlert : DorbeBexBase
	{
		public RRAlert()
		{
		}
	}
}
