// Stand-in for Prime31's P31Error: an error message from a plug-in.
namespace Prime31
{
	public class P31Error
	{
		public string message;

		public P31Error(string aMessage)
		{
			message = aMessage;
		}

		public override string ToString()
		{
			return message;
		}
	}
}
