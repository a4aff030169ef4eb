/*
 * Permission requests and checks whose virtual methods here only call EmptyMethod, with both
 * checks returning false; the two static callbacks are shared by all instances, and nothing here
 * invokes them.
 */
namespace DorbeBex
{
	public class RRAppPermission : DorbeBexBase
	{
		public static System.Action OnPermissionGranted;
		public static System.Action OnPermissionDenied;

		public RRAppPermission()
		{
		}

		public virtual void AskPermission(RRAppPermissionType permission)
		{
			EmptyMethod();
		}

		public virtual bool IsPermitted(RRAppPermissionType aType)
		{
			EmptyMethod();
			return false;
		}

		public virtual bool ShouldShowPermissionDialog(RRAppPermissionType aType)
		{
			EmptyMethod();
			return false;
		}
	}
}
