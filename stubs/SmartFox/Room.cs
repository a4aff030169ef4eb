// Stand-in for the SmartFox 2X client API (Sfs2X.Entities.Room): a room as the server last reported it.
namespace Sfs2X.Entities
{
	public class Room
	{
		public int Id { get; private set; }
		public string Name { get; private set; }
		public bool IsGame { get; private set; }
		public int UserCount { get; internal set; }

		public Room(int id, string name, bool isGame)
		{
			Id = id;
			Name = name;
			IsGame = isGame;
		}

		public override string ToString() { return "[Room: " + Name + ", Id: " + Id + "]"; }
	}
}
