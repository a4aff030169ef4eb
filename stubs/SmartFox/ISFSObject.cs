// Stand-in for the SmartFox 2X client API (Sfs2X.Entities.Data.ISFSObject): a typed key/value object.
namespace Sfs2X.Entities.Data
{
	public interface ISFSObject
	{
		bool ContainsKey(string key);
		void RemoveElement(string key);
		string[] GetKeys();
		int Size();

		void PutBool(string key, bool val);
		void PutInt(string key, int val);
		void PutLong(string key, long val);
		void PutFloat(string key, float val);
		void PutDouble(string key, double val);
		void PutUtfString(string key, string val);
		void PutSFSObject(string key, ISFSObject val);
		void PutIntArray(string key, int[] val);
		void PutFloatArray(string key, float[] val);
		void PutUtfStringArray(string key, string[] val);

		bool GetBool(string key);
		int GetInt(string key);
		long GetLong(string key);
		float GetFloat(string key);
		double GetDouble(string key);
		string GetUtfString(string key);
		ISFSObject GetSFSObject(string key);
		int[] GetIntArray(string key);
		float[] GetFloatArray(string key);
		string[] GetUtfStringArray(string key);
	}
}
