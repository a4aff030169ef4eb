using UnityEngine;

/// <summary>
/// Posts to the game's web services (leaderboard, e-mail registration). Each request is a
/// ServerJob whose WWW runs through NetController, which is made here when none exists yet. The
/// form carries the data, the public key and the MD5 of the data with the private key.
/// </summary>
public class ServerManager
{
	private static ServerManager m_instance;

	private int m_lastJobId = 0;

	public static ServerManager INSTANCE
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = new ServerManager();
			}
			return m_instance;
		}
	}

	#region Requests

	/// <summary>
	/// Sends a SCORE request (the player's best on one board); the answer holds the rank and the
	/// top rows.
	/// </summary>
	public ServerJob UpdateLeaderBoard(string data, ServerCallback callback, string url, string publicKey, string privateKey)
	{
		return Post(data, callback, url, publicKey, privateKey);
	}

	/// <summary>
	/// Sends an e-mail registration (uuid#email#fbemail#md5#date).
	/// </summary>
	public ServerJob UpdateEmail(string data, ServerCallback callback, string url, string publicKey, string privateKey)
	{
		return Post(data, callback, url, publicKey, privateKey);
	}

	private ServerJob Post(string data, ServerCallback callback, string url, string publicKey, string privateKey)
	{
		WWWForm form = new WWWForm();
		form.AddField("data", data);
		form.AddField("key", publicKey);
		form.AddField("hash", Encription.Md5Sum(data + privateKey));

		WWW www = new WWW(url, form);
		ServerJob job = new ServerJob(++m_lastJobId, www, callback);
		NetController net = GetNetController();
		net.StartCoroutine(net.Call(www, new NetController.Callback(job.OnResponse)));
		return job;
	}

	#endregion

	private static NetController GetNetController()
	{
		if (NetController.GetInstance() == null)
		{
			new GameObject("NetController").AddComponent<NetController>();
		}
		return NetController.GetInstance();
	}
}
