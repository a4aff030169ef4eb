/*
 * Kinds of app permission; the enum holds only location.
 */
namespace DorbeBex
{
	public enum RRAppPermissionType
	{
		LOCATION,
	}
}
