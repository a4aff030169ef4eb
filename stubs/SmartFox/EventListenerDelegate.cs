// Stand-in for the SmartFox 2X client API (Sfs2X.Core.EventListenerDelegate).
namespace Sfs2X.Core
{
	public delegate void EventListenerDelegate(BaseEvent evt);
}
