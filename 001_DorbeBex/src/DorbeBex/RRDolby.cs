/*
 * Audio module base whose Start and availability check only log; availability is always false.
 */
namespace DorbeBex
{
	public class RRDolby : DorbeBexBase
	{
		protected virtual void Start()
		{
			EmptyMethod();
		}

		public virtual bool IsAvailable()
		{
			EmptyMethod();
			return false;
		}
	}
}
