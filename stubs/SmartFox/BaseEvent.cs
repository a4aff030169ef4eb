// Stand-in for the SmartFox 2X client API (Sfs2X.Core.BaseEvent).
using System.Collections;

namespace Sfs2X.Core
{
	public class BaseEvent
	{
		public string Type { get; private set; }
		public Hashtable Params { get; private set; }

		public BaseEvent(string type, Hashtable args)
		{
			Type = type;
			Params = args ?? new Hashtable();
		}
	}
}
