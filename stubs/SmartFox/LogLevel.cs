// Stand-in for the SmartFox 2X client API (Sfs2X.Logging.LogLevel).
namespace Sfs2X.Logging
{
	public enum LogLevel
	{
		DEBUG = 100,
		INFO = 200,
		WARN = 300
	}
}
