// Stand-in for the SmartFox 2X client API (Sfs2X.Entities.User): a logged-in user.
namespace Sfs2X.Entities
{
	public class User
	{
		public int Id { get; private set; }
		public string Name { get; private set; }

		public User(int id, string name)
		{
			Id = id;
			Name = name;
		}
	}
}
