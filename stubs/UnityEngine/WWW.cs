// Stand-ins for Unity's WWW, WWWForm and Security: real HTTP requests (HttpClient) and a real TCP probe.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		/// <summary>The fields, URL-encoded.</summary>
		public byte[] data
		{
			get
			{
				StringBuilder b = new StringBuilder();
				foreach (KeyValuePair<string, string> f in m_fields)
					b.Append(b.Length > 0 ? "&" : "").Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
				return Encoding.UTF8.GetBytes(b.ToString());
			}
		}
	}

	/// <summary>An HTTP request started at construction; isDone when the answer (or failure) is in.</summary>
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient s_client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
		volatile bool m_done;
		byte[] m_bytes = new byte[0];
		string m_error;

		public WWW(string url) : this(url, null) { }
		/// <summary>A form gives a POST of its URL-encoded fields.</summary>
		public WWW(string url, WWWForm form)
		{
			HttpRequestMessage req;
			try { req = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url); }
			catch (Exception e) { m_error = e.Message; m_done = true; return; }
			if (form != null)
			{
				req.Content = new ByteArrayContent(form.data);
				req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
			}
			Task.Run(() => Send(req));
		}
		async Task Send(HttpRequestMessage req)
		{
			try
			{
				using (HttpResponseMessage resp = await s_client.SendAsync(req, m_cancel.Token))
				{
					m_bytes = await resp.Content.ReadAsByteArrayAsync();
					if (!resp.IsSuccessStatusCode) m_error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
				}
			}
			catch (Exception e) { m_error = e is OperationCanceledException ? "Request aborted" : e.Message; }
			m_done = true;
		}

		public bool isDone { get { return m_done; } }
		public string error { get { return m_done ? m_error : null; } }
		public string text { get { return m_done ? Encoding.UTF8.GetString(m_bytes) : ""; } }
		/// <summary>Lets a frame wait (real time, bounded) for the answer, so runs don't depend on machine speed.</summary>
		internal void Wait(int ms) { SpinWait.SpinUntil(() => m_done, ms); }
		public void Dispose() { if (!m_done) m_cancel.Cancel(); }

		public static string EscapeURL(string s) { return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+"); }
	}

	public sealed class Security
	{
		public static bool PrefetchSocketPolicy(string ip, int atPort, int timeout)
		{
			try
			{
				using (TcpClient c = new TcpClient())
					return c.ConnectAsync(ip, atPort).Wait(timeout) && c.Connected;
			}
			catch (Exception) { return false; }
		}
	}
}
