using UnityEngine;

/// <summary>
/// One request of ServerManager: holds the sServerResponse that its callback gets once the
/// answer is in. RemoveCallBack detaches the caller, so a late answer reaches nobody.
/// </summary>
public class ServerJob
{
	private sServerResponse m_response;

	public ServerJob(int jobId, WWW www, ServerCallback callBack)
	{
		m_response.m_jobId = jobId;
		m_response.m_requestedWWW = www;
		m_response.m_callBack = callBack;
		m_response.m_startTime = Time.realtimeSinceStartup;
	}

	public int JobId
	{
		get { return m_response.m_jobId; }
	}

	public void RemoveCallBack()
	{
		m_response.m_callBack = null;
	}

	/// <summary>
	/// NetController's callback: stamps the times and hands the response on.
	/// </summary>
	public void OnResponse(WWW www)
	{
		m_response.m_endTime = Time.realtimeSinceStartup;
		m_response.m_responseTime = m_response.m_endTime - m_response.m_startTime;
		if (m_response.m_callBack != null)
		{
			m_response.m_callBack(m_response);
		}
	}
}
