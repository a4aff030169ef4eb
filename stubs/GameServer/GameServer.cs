// Stand-in for the game's SmartFox server and its zone extension. Loopback TCP, one SFSObject a line
// (SFSObject.ToJson), as the SmartFox stand-in sends. It logs players in (an empty name gets a guest name),
// keeps "The Lobby", pairs a host_game and a join_game (public, or private by host name) into a game room
// named after the host's user name, answers getTime, and relays the game's room commands to the other player
// under the response names the game reads (RELAYED); a command with no handler there is dropped.
// Also the web services over HTTP (StartHttp): POST /score keeps each name's best per board and answers the rank
// and the top rows; POST /email keeps a device's e-mail addresses; GET /version answers the latest published
// version, which is this build's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;
using Sfs2X.Entities.Data;

public class GameServer
{
	public const int DEFAULT_PORT = 9933;
	public const string LOBBY = "The Lobby";
	public const int DEFAULT_HTTP_PORT = 8088;
	/// <summary>Rows in a leaderboard answer (the client shows 15).</summary>
	public const int TOP_ROWS = 15;

	// Command sent -> response the other player's game reads. The round's end (score and trick count)
	// travels inside sendTransform as a player update, so no end-game command is needed.
	private static readonly Dictionary<string, string> RELAYED = new Dictionary<string, string>
	{
		{ "sendUserInfo", "userinfo" }, { "loadLevel", "loadlevel" }, { "skipIntro", "skipintro" },
		{ "sendTransform", "transform" }, { "pauseGame", "pausegame" }, { "resumeGame", "resumegame" },
		{ "quitGame", "quitgame" }
	};

	private class Client
	{
		public TcpClient Tcp;
		public StreamWriter Writer;
		public int Id;
		public string Name;
		public GameRoom Room;
		// Waiting for a partner: "host" or "guest", public or private by host name.
		public string Waiting;
		public bool Private;
		public string HostId;
	}

	private class GameRoom
	{
		public int Id;
		public string Name;
		public bool IsGame;
		public List<Client> Users = new List<Client>();
	}

	private readonly object m_lock = new object();
	private readonly List<Client> m_clients = new List<Client>();
	private readonly List<GameRoom> m_rooms = new List<GameRoom>();
	private readonly List<Client> m_waiting = new List<Client>();
	private TcpListener m_listener;
	private int m_nextUserId = 1;
	private int m_nextRoomId = 1;
	private HttpListener m_http;
	// board -> name -> (best score, date posted)
	private readonly Dictionary<string, Dictionary<string, Tuple<long, string>>> m_boards = new Dictionary<string, Dictionary<string, Tuple<long, string>>>();
	// device uuid -> { email, fbemail }
	private readonly Dictionary<string, string[]> m_emails = new Dictionary<string, string[]>();

	public int Port { get; private set; }
	public int HttpPort { get; private set; }

	/// <summary>Listens on 127.0.0.1:port; port 0 takes a free one, which Port then tells.</summary>
	public void Start(int port = DEFAULT_PORT)
	{
		m_rooms.Clear();
		m_rooms.Add(new GameRoom { Id = m_nextRoomId++, Name = LOBBY });
		m_listener = new TcpListener(IPAddress.Loopback, port);
		m_listener.Start();
		Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
		Thread accept = new Thread(AcceptLoop) { IsBackground = true };
		accept.Start();
	}

	/// <summary>Stops listening and drops every connection (the clients see CONNECTION_LOST).</summary>
	public void Stop()
	{
		m_listener?.Stop();
		m_http?.Stop();
		lock (m_lock)
		{
			foreach (Client c in m_clients.ToArray()) c.Tcp.Close();
		}
	}

	/// <summary>The Player's `--server [PORT]` start: serves until the process is ended.</summary>
	public static void Run(int port)
	{
		GameServer server = new GameServer();
		server.Start(port);
		Console.WriteLine("GameServer listening on 127.0.0.1:" + server.Port);
		server.StartHttp(DEFAULT_HTTP_PORT);
		Console.WriteLine("GameServer web services on http://127.0.0.1:" + server.HttpPort + "/");
		Thread.Sleep(Timeout.Infinite);
	}

	private void AcceptLoop()
	{
		while (true)
		{
			TcpClient tcp;
			try
			{
				tcp = m_listener.AcceptTcpClient();
			}
			catch (Exception)
			{
				return;
			}
			Thread reader = new Thread(() => Serve(tcp)) { IsBackground = true };
			reader.Start();
		}
	}

	private void Serve(TcpClient tcp)
	{
		Client c = new Client { Tcp = tcp, Writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true } };
		lock (m_lock)
		{
			m_clients.Add(c);
			SFSObject hs = Msg("hs");
			hs.PutUtfString("token", Guid.NewGuid().ToString("N"));
			Send(c, hs);
		}
		try
		{
			StreamReader reader = new StreamReader(tcp.GetStream(), Encoding.UTF8);
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				SFSObject msg = SFSObject.FromJson(line);
				lock (m_lock) Handle(c, msg);
			}
		}
		catch (Exception)
		{
		}
		lock (m_lock)
		{
			m_clients.Remove(c);
			m_waiting.Remove(c);
			Leave(c);
		}
		tcp.Close();
	}

	#region Requests

	private void Handle(Client c, SFSObject msg)
	{
		string kind = msg.GetUtfString("c");
		if (kind == "login")
		{
			Login(c, msg.GetUtfString("name"), msg.GetUtfString("zone"));
			return;
		}
		// Everything else needs a logged-in user.
		if (c.Name == null) return;
		if (kind == "udp")
		{
			SFSObject res = Msg("udp");
			res.PutBool("ok", true);
			Send(c, res);
		}
		else if (kind == "join")
		{
			GameRoom room = m_rooms.FirstOrDefault(r => r.Name == msg.GetUtfString("room"));
			if (room == null)
			{
				SendError(c, "join", "Room " + msg.GetUtfString("room") + " does not exist", 19);
				return;
			}
			m_waiting.Remove(c);
			Join(c, room);
		}
		else if (kind == "ext")
		{
			Extension(c, msg.GetUtfString("cmd"), msg.GetSFSObject("p"));
		}
	}

	private void Login(Client c, string name, string zone)
	{
		if (c.Name != null)
		{
			SendError(c, "login", "Already logged in", 6);
			return;
		}
		int id = m_nextUserId++;
		if (string.IsNullOrEmpty(name))
		{
			// Fixed width, so no guest name is part of another (the client tells host from guest
			// by whether the game room's name contains its own name).
			name = "Guest" + id.ToString("D6");
		}
		else if (m_clients.Any(o => o.Name == name))
		{
			SendError(c, "login", "User name " + name + " is already logged in", 6);
			return;
		}
		c.Id = id;
		c.Name = name;
		SFSObject res = Msg("login");
		res.PutBool("ok", true);
		res.PutInt("id", c.Id);
		res.PutUtfString("name", c.Name);
		res.PutUtfString("zone", zone);
		Send(c, res);
		foreach (GameRoom room in m_rooms) Send(c, RoomMsg("room", room));
	}

	private void Extension(Client c, string cmd, ISFSObject p)
	{
		if (cmd == "host_game" || cmd == "join_game")
		{
			m_waiting.Remove(c);
			c.Waiting = cmd == "host_game" ? "host" : "guest";
			c.Private = p.ContainsKey("private") && p.GetBool("private");
			c.HostId = p.ContainsKey("host_id") ? p.GetUtfString("host_id") : string.Empty;
			Client partner = m_waiting.FirstOrDefault(o => o.Waiting != c.Waiting && o.Private == c.Private
				&& (!c.Private || string.Equals(o.HostId, c.HostId, StringComparison.OrdinalIgnoreCase)));
			if (partner == null)
			{
				m_waiting.Add(c);
				return;
			}
			m_waiting.Remove(partner);
			Client host = c.Waiting == "host" ? c : partner;
			Client guest = c.Waiting == "host" ? partner : c;
			GameRoom room = new GameRoom { Id = m_nextRoomId++, Name = "Game_" + host.Name, IsGame = true };
			m_rooms.Add(room);
			Join(host, room);
			Join(guest, room);
			return;
		}

		SFSObject res = Msg("ext");
		SFSObject data = new SFSObject();
		if (cmd == "getTime")
		{
			res.PutUtfString("cmd", "time");
			data.PutInt("id", -1);
			data.PutLong("t", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
			res.PutSFSObject("p", data);
			Send(c, res);
			return;
		}
		string response;
		if (c.Room == null || !c.Room.IsGame || !RELAYED.TryGetValue(cmd, out response)) return;
		res.PutUtfString("cmd", response);
		data.PutInt("id", c.Id);
		data.PutSFSObject(response == "transform" ? "snapshot" : "data", p);
		res.PutSFSObject("p", data);
		foreach (Client other in c.Room.Users)
		{
			if (other != c) Send(other, res);
		}
	}

	#endregion

	#region Web services

	/// <summary>Serves POST /score and /email on 127.0.0.1:port; port 0 takes a free one, which HttpPort then tells.</summary>
	public void StartHttp(int port = DEFAULT_HTTP_PORT)
	{
		if (port == 0)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		m_http = new HttpListener();
		m_http.Prefixes.Add("http://127.0.0.1:" + port + "/");
		m_http.Start();
		HttpPort = port;
		new Thread(HttpLoop) { IsBackground = true }.Start();
	}

	private void HttpLoop()
	{
		while (true)
		{
			HttpListenerContext ctx;
			try
			{
				ctx = m_http.GetContext();
			}
			catch (Exception)
			{
				return;
			}
			string path = ctx.Request.Url.AbsolutePath;
			string data = HttpUtility.ParseQueryString(new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd())["data"];
			string answer = null;
			lock (m_lock)
			{
				if (path == "/score") answer = Score(data);
				else if (path == "/email") answer = Email(data);
				else if (path == "/version") answer = RR_BuildInfo.RRBuildInfo.GetInfo().GameVersion;
			}
			ctx.Response.StatusCode = answer != null ? 200 : path == "/score" || path == "/email" ? 400 : 404;
			byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "bad request");
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}
	}

	// "board#name#score": keeps the name's best on the board (0 only asks) and answers
	// {"rank": the name's place or "0", "payload": [{"name", "score", "date"}] best first}.
	private string Score(string data)
	{
		string[] f = (data ?? "").Split('#');
		long score;
		if (f.Length != 3 || f[0] == "" || f[1] == "" || !long.TryParse(f[2], out score) || score < 0) return null;
		Dictionary<string, Tuple<long, string>> board;
		if (!m_boards.TryGetValue(f[0], out board)) m_boards[f[0]] = board = new Dictionary<string, Tuple<long, string>>();
		Tuple<long, string> best;
		if (score > 0 && (!board.TryGetValue(f[1], out best) || best.Item1 < score))
			board[f[1]] = Tuple.Create(score, DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture));
		List<KeyValuePair<string, Tuple<long, string>>> rows = board.OrderByDescending(r => r.Value.Item1).ThenBy(r => r.Key, StringComparer.Ordinal).ToList();
		int rank = rows.FindIndex(r => r.Key == f[1]) + 1;
		return JsonSerializer.Serialize(new
		{
			rank = rank.ToString(),
			payload = rows.Take(TOP_ROWS).Select(r => new { name = r.Key, score = r.Value.Item1.ToString(), date = r.Value.Item2 })
		});
	}

	// "uuid#email#fbemail#md5#date": keeps the device's addresses (an empty one keeps the earlier).
	private string Email(string data)
	{
		string[] f = (data ?? "").Split('#');
		if (f.Length != 5 || f[0] == "" || (f[1] == "" && f[2] == "")) return null;
		string[] kept;
		if (!m_emails.TryGetValue(f[0], out kept)) m_emails[f[0]] = kept = new string[] { "", "" };
		if (f[1] != "") kept[0] = f[1];
		if (f[2] != "") kept[1] = f[2];
		return "registered " + f[0] + " email=" + kept[0] + " fbemail=" + kept[1];
	}

	#endregion

	#region Rooms

	private void Join(Client c, GameRoom room)
	{
		Leave(c);
		c.Room = room;
		room.Users.Add(c);
		SFSObject res = RoomMsg("join", room);
		res.PutBool("ok", true);
		Send(c, res);
		Broadcast(room);
	}

	private void Leave(Client c)
	{
		GameRoom room = c.Room;
		if (room == null) return;
		c.Room = null;
		room.Users.Remove(c);
		if (room.IsGame && room.Users.Count == 0) m_rooms.Remove(room);
		Broadcast(room);
	}

	// Tells every logged-in user a room's user count (-1: the room is gone).
	private void Broadcast(GameRoom room)
	{
		SFSObject msg = RoomMsg("room", room);
		foreach (Client c in m_clients)
		{
			if (c.Name != null) Send(c, msg);
		}
	}

	private SFSObject RoomMsg(string kind, GameRoom room)
	{
		SFSObject info = new SFSObject();
		info.PutInt("id", room.Id);
		info.PutUtfString("name", room.Name);
		info.PutBool("game", room.IsGame);
		info.PutInt("users", m_rooms.Contains(room) ? room.Users.Count : -1);
		SFSObject msg = Msg(kind);
		msg.PutSFSObject("room", info);
		return msg;
	}

	#endregion

	private static SFSObject Msg(string kind)
	{
		SFSObject msg = new SFSObject();
		msg.PutUtfString("c", kind);
		return msg;
	}

	private static void SendError(Client c, string kind, string error, int code)
	{
		SFSObject res = Msg(kind);
		res.PutBool("ok", false);
		res.PutUtfString("error", error);
		res.PutInt("code", code);
		Send(c, res);
	}

	private static void Send(Client c, SFSObject msg)
	{
		try
		{
			c.Writer.WriteLine(msg.ToJson());
		}
		catch (Exception)
		{
			// The reader of that client sees the broken connection and cleans up.
		}
	}
}
