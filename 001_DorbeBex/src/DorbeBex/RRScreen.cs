namespace DorbeBex
{
	public class RRScreen : DorbeBexBase
	{
		/// <summary>
		/// False unless a platform version says its screen can be resized.
		/// </summary>
		public virtual bool CanScreenResize
		{
			get { return false; }
		}
	}
}
