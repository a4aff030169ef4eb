// Stand-in for the SmartFox 2X client API (Sfs2X.Requests.IRequest): a request is the message it puts on the wire.
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
	public interface IRequest
	{
		ISFSObject Message { get; }
	}
}
