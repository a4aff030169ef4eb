// Stand-in for the SmartFox 2X client API (Sfs2X.Requests.ExtensionRequest): a command to the zone extension.
// The UDP flag is carried along; the stand-in sends everything over its one loopback TCP connection.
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
			Message.PutBool("udp", useUDP);
			if (room != null) Message.PutInt("room", room.Id);
		}
	}
}
