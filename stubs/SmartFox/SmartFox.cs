// Stand-in for the SmartFox 2X client API (Sfs2X.SmartFox). It talks to the GameServer stand-in over TCP, one
// SFSObject a line (SFSObject.ToJson). A background reader only queues what arrives; ProcessEvents, on the
// caller's thread, applies it (connection state, user, rooms) and raises the events, as the real client does.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Logging;
using Sfs2X.Requests;

namespace Sfs2X
{
	public class SmartFox
	{
		private readonly bool m_debug;
		private readonly ConcurrentQueue<SFSObject> m_inbox = new ConcurrentQueue<SFSObject>();
		private readonly Dictionary<string, List<EventListenerDelegate>> m_listeners = new Dictionary<string, List<EventListenerDelegate>>();
		private readonly List<KeyValuePair<LogLevel, EventListenerDelegate>> m_logListeners = new List<KeyValuePair<LogLevel, EventListenerDelegate>>();
		private readonly Dictionary<int, Room> m_rooms = new Dictionary<int, Room>();
		private readonly object m_sendLock = new object();
		private TcpClient m_tcp;
		private StreamWriter m_writer;
		private volatile bool m_manualDisconnect;

		public SmartFox(bool debug)
		{
			m_debug = debug;
		}

		public bool IsConnected { get; private set; }
		public bool IsConnecting { get; private set; }
		public bool IsJoining { get; private set; }
		public string SessionToken { get; private set; }
		public string CurrentZone { get; private set; }
		public User MySelf { get; private set; }
		public Room LastJoinedRoom { get; private set; }

		#region Listeners

		public void AddEventListener(string eventType, EventListenerDelegate listener)
		{
			if (!m_listeners.TryGetValue(eventType, out List<EventListenerDelegate> list))
				m_listeners[eventType] = list = new List<EventListenerDelegate>();
			list.Add(listener);
		}

		public void RemoveAllEventListeners()
		{
			m_listeners.Clear();
		}

		public void AddLogListener(LogLevel level, EventListenerDelegate listener)
		{
			m_logListeners.Add(new KeyValuePair<LogLevel, EventListenerDelegate>(level, listener));
		}

		#endregion

		#region Requests

		public void Connect(string host, int port)
		{
			if (IsConnected || IsConnecting) return;
			IsConnecting = true;
			m_manualDisconnect = false;
			Thread reader = new Thread(() => ReadLoop(host, port));
			reader.IsBackground = true;
			reader.Start();
		}

		public void Disconnect()
		{
			m_manualDisconnect = true;
			lock (m_sendLock)
			{
				if (m_tcp != null) m_tcp.Close();
			}
		}

		// The stand-in has no separate UDP channel: the server confirms and everything stays on TCP.
		public void InitUDP(string host, int port)
		{
			// The host and port arguments are ignored here, whereas the real client opens its UDP
			// channel to them.
			SFSObject msg = new SFSObject();
			msg.PutUtfString("c", "udp");
			Write(msg);
		}

		public void Send(IRequest request)
		{
			if (request is JoinRoomRequest) IsJoining = true;
			Write((SFSObject)request.Message);
		}

		public Room GetRoomByName(string name)
		{
			foreach (Room room in m_rooms.Values)
			{
				if (room.Name == name) return room;
			}
			return null;
		}

		private void Write(SFSObject msg)
		{
			lock (m_sendLock)
			{
				if (m_writer == null)
				{
					Log(LogLevel.WARN, "Not connected: " + msg.GetUtfString("c") + " dropped");
					return;
				}
				try
				{
					m_writer.WriteLine(msg.ToJson());
				}
				catch (Exception e)
				{
					Log(LogLevel.WARN, "Send failed: " + e.Message);
				}
			}
		}

		#endregion

		#region Reader thread

		private void ReadLoop(string host, int port)
		{
			TcpClient tcp = new TcpClient();
			try
			{
				tcp.Connect(host, port);
			}
			catch (Exception e)
			{
				tcp.Close();
				Enqueue("_failed", e.Message);
				return;
			}
			lock (m_sendLock)
			{
				m_tcp = tcp;
				m_writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
			}
			try
			{
				StreamReader reader = new StreamReader(tcp.GetStream(), Encoding.UTF8);
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					m_inbox.Enqueue(SFSObject.FromJson(line));
				}
			}
			catch (Exception)
			{
			}
			lock (m_sendLock)
			{
				m_writer = null;
				m_tcp = null;
				tcp.Close();
			}
			Enqueue("_lost", m_manualDisconnect ? "manual" : "unknown");
		}

		private void Enqueue(string c, string text)
		{
			SFSObject msg = new SFSObject();
			msg.PutUtfString("c", c);
			msg.PutUtfString("text", text);
			m_inbox.Enqueue(msg);
		}

		#endregion

		#region Events

		// Applies each queued message and raises its event; called by the game every frame.
		public void ProcessEvents()
		{
			while (m_inbox.TryDequeue(out SFSObject msg))
			{
				if (m_debug) Log(LogLevel.DEBUG, "In: " + msg.ToJson());
				Apply(msg);
			}
		}

		private void Apply(SFSObject msg)
		{
			switch (msg.GetUtfString("c"))
			{
				case "_failed":
					IsConnecting = false;
					Log(LogLevel.INFO, "Connection failed: " + msg.GetUtfString("text"));
					Dispatch(SFSEvent.CONNECTION, "success", false, "error", msg.GetUtfString("text"));
					break;
				case "hs":
					IsConnecting = false;
					IsConnected = true;
					SessionToken = msg.GetUtfString("token");
					Log(LogLevel.INFO, "Connection success, session " + SessionToken);
					Dispatch(SFSEvent.CONNECTION, "success", true);
					break;
				case "_lost":
					bool wasConnected = IsConnected;
					IsConnecting = IsConnected = IsJoining = false;
					MySelf = null;
					LastJoinedRoom = null;
					CurrentZone = null;
					SessionToken = null;
					m_rooms.Clear();
					if (!wasConnected)
					{
						Dispatch(SFSEvent.CONNECTION, "success", false, "error", "connection closed during handshake");
						break;
					}
					Log(LogLevel.INFO, "Connection lost: " + msg.GetUtfString("text"));
					Dispatch(SFSEvent.CONNECTION_LOST, "reason", msg.GetUtfString("text"));
					break;
				case "login":
					if (msg.GetBool("ok"))
					{
						MySelf = new User(msg.GetInt("id"), msg.GetUtfString("name"));
						CurrentZone = msg.GetUtfString("zone");
						// The data parameter is always an empty SFSObject here, whereas the real
						// client passes on the object that the server's login returned.
						Dispatch(SFSEvent.LOGIN, "user", MySelf, "data", new SFSObject());
					}
					else
					{
						Dispatch(SFSEvent.LOGIN_ERROR, "errorMessage", msg.GetUtfString("error"), "errorCode", (short)msg.GetInt("code"));
					}
					break;
				case "udp":
					Dispatch(SFSEvent.UDP_INIT, "success", msg.GetBool("ok"));
					break;
				case "room":
					UpdateRoom(msg.GetSFSObject("room"));
					break;
				case "join":
					IsJoining = false;
					if (msg.GetBool("ok"))
					{
						LastJoinedRoom = UpdateRoom(msg.GetSFSObject("room"));
						Dispatch(SFSEvent.ROOM_JOIN, "room", LastJoinedRoom);
					}
					else
					{
						Dispatch(SFSEvent.ROOM_JOIN_ERROR, "errorMessage", msg.GetUtfString("error"), "errorCode", (short)msg.GetInt("code"));
					}
					break;
				case "ext":
					Dispatch(SFSEvent.EXTENSION_RESPONSE, "cmd", msg.GetUtfString("cmd"), "params", msg.GetSFSObject("p"));
					break;
			}
		}

		// Keeps one Room object per id, so a room the game holds shows the latest user count.
		private Room UpdateRoom(ISFSObject info)
		{
			int id = info.GetInt("id");
			if (info.GetInt("users") < 0)
			{
				m_rooms.Remove(id);
				return null;
			}
			if (!m_rooms.TryGetValue(id, out Room room))
				m_rooms[id] = room = new Room(info.GetUtfString("name"), info.GetBool("game"));
			room.UserCount = info.GetInt("users");
			return room;
		}

		private void Dispatch(string type, params object[] keyValues)
		{
			if (!m_listeners.TryGetValue(type, out List<EventListenerDelegate> list) || list.Count == 0) return;
			Hashtable args = new Hashtable();
			for (int i = 0; i < keyValues.Length; i += 2) args[keyValues[i]] = keyValues[i + 1];
			SFSEvent evt = new SFSEvent(type, args);
			// A listener may add or remove listeners while the event is raised.
			foreach (EventListenerDelegate listener in list.ToArray()) listener(evt);
		}

		private void Log(LogLevel level, string message)
		{
			Hashtable args = new Hashtable();
			args["message"] = message;
			BaseEvent evt = new BaseEvent(level.ToString(), args);
			foreach (KeyValuePair<LogLevel, EventListenerDelegate> l in m_logListeners.ToArray())
			{
				if (level >= l.Key) l.Value(evt);
			}
		}

		#endregion
	}
}
