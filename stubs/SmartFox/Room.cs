// Stand-in for the SmartFox 2X client API (Sfs2X.Entities.Room): a room as the server last reported it.
namespace Sfs2X.Entities
{
	public class Room
	{
		public string Name { get; private set; }
		public bool IsGame { get; private set; }
		public int UserCount { get; internal set; }

		public Room(string name, bool isGame)
		{
			Name = name;
			IsGame = isGame;
		}
	}
}
