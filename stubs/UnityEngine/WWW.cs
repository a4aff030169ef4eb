// Stand-ins for Unity's WWW, WWWForm and Security: real HTTP requests (HttpClient) and a real TCP probe.
using System;
using System.Collections.Generic;
using System.IO;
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
		readonly List<Tuple<string, byte[], string, string>> m_files = new List<Tuple<string, byte[], string, string>>();
		const string Boundary = "----UnityFormBoundary7d93b2";
		public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public Dictionary<string, string> headers
		{
			get
			{
				Dictionary<string, string> h = new Dictionary<string, string>();
				h["Content-Type"] = m_files.Count == 0 ? "application/x-www-form-urlencoded" : "multipart/form-data; boundary=\"" + Boundary + "\"";
				return h;
			}
		}
		public byte[] data
		{
			get
			{
				if (m_files.Count == 0)
				{
					StringBuilder b = new StringBuilder();
					foreach (KeyValuePair<string, string> f in m_fields)
						b.Append(b.Length > 0 ? "&" : "").Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
					return Encoding.UTF8.GetBytes(b.ToString());
				}
				MemoryStream m = new MemoryStream();
				Action<string> w = s => { byte[] x = Encoding.UTF8.GetBytes(s); m.Write(x, 0, x.Length); };
				foreach (KeyValuePair<string, string> f in m_fields)
					w("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
				foreach (Tuple<string, byte[], string, string> f in m_files)
				{
					w("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Item1 + "\"; filename=\"" + f.Item3 + "\"\r\nContent-Type: " + f.Item4 + "\r\n\r\n");
					m.Write(f.Item2, 0, f.Item2.Length);
					w("\r\n");
				}
				w("--" + Boundary + "--\r\n");
				return m.ToArray();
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

		public WWW(string url) : this(url, null, (Dictionary<string, string>)null) { }
		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			HttpRequestMessage req;
			try { req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url); }
			catch (Exception e) { m_error = e.Message; m_done = true; return; }
			if (postData != null)
			{
				req.Content = new ByteArrayContent(postData);
				req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
			}
			if (headers != null)
				foreach (KeyValuePair<string, string> h in headers)
				{
					if (req.Content != null && h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) { req.Content.Headers.Remove("Content-Type"); req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value); }
					else req.Headers.TryAddWithoutValidation(h.Key, h.Value);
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
