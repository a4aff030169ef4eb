// Stand-in for the SmartFox 2X client API (Sfs2X.Requests.JoinRoomRequest): joins a room by name.
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
	public class JoinRoomRequest : IRequest
	{
		public ISFSObject Message { get; private set; }

		public JoinRoomRequest(string roomName)
		{
			Message = new SFSObject();
			Message.PutUtfString("c", "join");
			Message.PutUtfString("room", roomName);
		}
	}
}
