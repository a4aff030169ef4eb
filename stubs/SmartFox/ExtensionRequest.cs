// Stand-in for the SmartFox 2X client API (Sfs2X.Requests.ExtensionRequest): a command to the zone extension.
// The room and the UDP flag are not sent: the server relays to the sender's game room, all over loopback TCP.
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
	public class ExtensionRequest : IRequest
	{
		public ISFSObject Message { get; private set; }

		public ExtensionRequest(string extCmd, ISFSObject parameters, Room room = null, bool useUDP = false)
		{
			Message = new SFSObject();
			Message.PutUtfString("c", "ext");
			Message.PutUtfString("cmd", extCmd);
			Message.PutSFSObject("p", parameters ?? new SFSObject());
		}
	}
}
