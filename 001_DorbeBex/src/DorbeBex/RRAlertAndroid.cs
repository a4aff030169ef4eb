/*
 * Android alert module that shows a one-button native dialog through the Etcetera plug-in.
 */
using Prime31;

namespace DorbeBex
{
	public class RRAlertAndroid : RRAlert
	{
		public override bool IsImplemented()
		{
			return true;
		}

		public override void showAlertWithTitleMessageAndButton(string aTitle, string aMessage, string aButton)
		{
			EtceteraAndroid.showAlert(aTitle, aMessage, aButton);
		}
	}
}
