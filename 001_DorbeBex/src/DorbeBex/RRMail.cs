/*
 * Base mail module whose share only logs; nothing here raises the static events.
 */
namespace DorbeBex
{
	public class RRMail : DorbeBexBase
	{
		public static System.Action OnEmailSharedSucceededEvent;
		public static System.Action<string> OnEmailSharedFailedEvent;

		public virtual void SharePost(string aSubject, string aMessage)
		{
			EmptyMethod();
		}
	}
}
