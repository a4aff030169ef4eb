// Stand-in for the SmartFox 2X client API (Sfs2X.Entities.Data.ISFSObject): a typed key/value object.
namespace Sfs2X.Entities.Data
{
	public interface ISFSObject
	{
		bool ContainsKey(string key);
		void RemoveElement(string key);

		void PutBool(string key, bool val);
		void PutInt(string key, int val);
		void PutUtfString(string key, string val);
		void PutSFSObject(string key, ISFSObject val);

		bool GetBool(string key);
		int GetInt(string key);
		long GetLong(string key);
		string GetUtfString(string key);
		ISFSObject GetSFSObject(string key);
	}
}
