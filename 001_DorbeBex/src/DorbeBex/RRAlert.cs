namespace DorbeBex
{
	/// <summary>
	/// Native alert box with one button; platform versions show it.
	/// </summary>
	public class RRAlert : DorbeBexBase
	{
		public RRAlert()
		{
		}

		public virtual void showAlertWithTitleMessageAndButton(string aTitle, string aMessage, string aButton)
		{
			EmptyMethod();
		}
	}
}
