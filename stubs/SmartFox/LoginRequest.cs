// Stand-in for the SmartFox 2X client API (Sfs2X.Requests.LoginRequest). An empty name asks the server for a guest name.
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
	public class LoginRequest : IRequest
	{
		public ISFSObject Message { get; private set; }

		public LoginRequest(string userName, string password, string zoneName)
		{
			Message = new SFSObject();
			Message.PutUtfString("c", "login");
			Message.PutUtfString("name", userName ?? string.Empty);
			Message.PutUtfString("zone", zoneName ?? string.Empty);
		}
	}
}
