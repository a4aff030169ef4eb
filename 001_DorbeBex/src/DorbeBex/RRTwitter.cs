/*
 * Base Twitter module: initialization with a consumer key and secret, login, logout and posts each
 * only log here, and IsLoggedIn is false. The static events carry results, but nothing in this
 * class raises them.
 */
namespace DorbeBex
{
	public class RRTwitter : DorbeBexBase
	{
		public static System.Action OnTwitterInitializedEvent;
		public static System.Action<string> OnLoginSucceededEvent;
		public static System.Action<string> OnLoginFailedEvent;
		public static System.Action<object> OnRequestDidFinishEvent;
		public static System.Action<string> OnRequestDidFailEvent;

		public virtual void Init(string aConsumerKey, string aConsumerSecret)
		{
			EmptyMethod();
		}

		public virtual void Login()
		{
			EmptyMethod();
		}

		public virtual void Logout()
		{
			EmptyMethod();
		}

		public virtual bool IsLoggedIn()
		{
			EmptyMethod();
			return false;
		}

		public virtual void PostStatusUpdate(string aMessage)
		{
			EmptyMethod();
		}

		public virtual void PerformImagePostRequest(string aMessage, string aImagePath)
		{
			EmptyMethod();
		}
	}
}
