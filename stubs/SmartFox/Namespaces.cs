// Stand-in for the SmartFox 2X client API: namespaces that the scripts name in `using` lines but take nothing from.
namespace Sfs2X.Util { }
namespace Sfs2X.Requests.MMO { }
namespace Sfs2X.Entities.Variables { }
