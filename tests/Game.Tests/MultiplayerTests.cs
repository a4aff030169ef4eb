// An online match through the server stand-in, in-process. The game hosts from the multiplayer
// screen; the opponent is a second SmartFox client driven here as the other player's game drives its own.
using System;
using System.Collections.Generic;
using System.Threading;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;
using Xunit;
using static TestRun;

public class MultiplayerTests : IDisposable
{
	private readonly GameServer m_server = new GameServer();
	private readonly int m_port = KEYS.GAME_SERVER_PORT;
	private SmartFox m_peer;
	/// <summary>What the opponent received: command, then its "data" payload.</summary>
	private readonly List<KeyValuePair<string, string>> m_peerGot = new List<KeyValuePair<string, string>>();

	public MultiplayerTests()
	{
		m_server.Start(0);
		KEYS.GAME_SERVER_PORT = m_server.Port;
	}

	public void Dispose()
	{
		if (m_peer != null) m_peer.Disconnect();
		m_server.Stop();
		KEYS.GAME_SERVER_PORT = m_port;
		CONST.GAME_MODE = GameMode.Career;
		CONST.SESSION_MODE = GameKitSessionMode.Server;
		CONST.MM_MODE = eMMType.NotDefine;
		CONST.MM_GAME_TIME = 180;
	}

	/// <summary>Runs frames (and the opponent's events) until the condition holds, at most 10 s.</summary>
	private void Until(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!done())
		{
			Assert.True(DateTime.Now < end, "timed out");
			Run("frames 1");
			if (m_peer != null) m_peer.ProcessEvents();
			Thread.Sleep(5);
		}
	}

	/// <summary>The opponent: connect, log in, join the lobby, ask for a public game, then send its info.</summary>
	private void JoinAsOpponent()
	{
		m_peer = new SmartFox(false);
		m_peer.AddEventListener(SFSEvent.CONNECTION, e => m_peer.Send(new LoginRequest("", "", "Skateparty2")));
		m_peer.AddEventListener(SFSEvent.LOGIN, e => m_peer.Send(new JoinRoomRequest(GameServer.LOBBY)));
		m_peer.AddEventListener(SFSEvent.ROOM_JOIN, e =>
		{
			ISFSObject p = new SFSObject();
			if (!((Room)e.Params["room"]).IsGame)
			{
				p.PutBool("private", false);
				p.PutUtfString("host_id", "");
				m_peer.Send(new ExtensionRequest("join_game", p));
				return;
			}
			p.PutUtfString("payload", "{\"name\":\"RIVAL\",\"char_profile_index\":\"1\",\"game_time\":\"60\"}");
			m_peer.Send(new ExtensionRequest("sendUserInfo", p));
		});
		m_peer.AddEventListener(SFSEvent.EXTENSION_RESPONSE, e =>
		{
			ISFSObject p = (ISFSObject)e.Params["params"];
			string data = p.ContainsKey("data") ? p.GetSFSObject("data").GetUtfString("payload") : null;
			m_peerGot.Add(new KeyValuePair<string, string>((string)e.Params["cmd"], data));
		});
		m_peer.Connect("127.0.0.1", m_server.Port);
	}

	/// <summary>Main menu, locker room, multiplayer screen, host (course one, the default), continue.</summary>
	private static void HostGame()
	{
		TestRun.Boot();
		Run("frames 60");
		Run("tap BTN_MULTIPLAYER", "frames 30", "tap BTN_POPUP_OK", "tap BTN_CONTINUE");
		Run("frames 60");
		Assert.Equal(CONST.MULTI_PLAYER, Application.loadedLevelName);
		Run("tap TOGGLE_HOST");
		Run("tap BTN_CONTINUE");
	}

	/// <summary>The game hosts, the opponent joins, the level loads.</summary>
	private void HostMatch()
	{
		HostGame();
		JoinAsOpponent();
		Until(() => Application.loadedLevelName == "ghosttown" && GameController.INSTANCE != null && GameController.INSTANCE.remotePlayer != null);
	}

	private static string Screen()
	{
		return Run("screen");
	}

	private void SendTransform(string update)
	{
		ISFSObject p = new SFSObject();
		p.PutUtfString("payload", update);
		m_peer.Send(new ExtensionRequest("sendTransform", p));
	}

	[Fact]
	public void MatchmakingPairsHostAndGuestAndBothLoadTheHostsLevel()
	{
		HostMatch();

		Assert.Equal(GameKitSessionMode.Server, CONST.SESSION_MODE);
		Assert.Equal("userinfo", m_peerGot[0].Key);
		Assert.Contains("\"name\":\"PLAYER\"", m_peerGot[0].Value);
		Assert.Contains("\"game_time\":\"180\"", m_peerGot[0].Value);
		Until(() => m_peerGot.Count > 1);
		Assert.Equal(new KeyValuePair<string, string>("loadlevel", "ghosttown"), m_peerGot[1]);
		Assert.Equal("RIVAL", OnlineConnectionManager.omOpponentName);
		Assert.Equal(1, OnlineConnectionManager.omCharacterId);
		Run("frames 1");
		Assert.Equal("RIVAL", Utils.FindChildByName(SkatingGUIHandler.UI_TEXT_GO, "UI_opponent").GetComponent<SpriteText>().Text);
	}

	[Fact]
	public void JoiningAPrivateGameOnlineAsksForTheHostsNameFirst()
	{
		TestRun.Boot();
		Run("frames 60", "tap BTN_MULTIPLAYER", "frames 30", "tap BTN_POPUP_OK", "tap BTN_CONTINUE", "frames 60");
		Run("tap TOGGLE_JOIN", "tap BTN_MODE_RIGHT", "tap BTN_CONTINUE", "frames 2");
		Assert.Equal(PopupType.InputPopup, PopUpController.GetInstance().currentPopUp);
		Assert.Equal(CONST.MULTI_PLAYER, Application.loadedLevelName);
	}

	[Fact]
	public void AfterTheWaitTimesOutTheRetryIsWhatTheOpponentMeets()
	{
		HostGame();
		Assert.Contains("INFO: " + Language.Get("text_mm_waiting") + "\\n\\n30", Screen());
		// In the lobby, asking to host.
		Until(() => SmartFoxConnection.Connection.LastJoinedRoom != null);
		// CONST.ONLINE_MM_TIME_OUT seconds with no opponent: the waiting client is dropped and a retry offered.
		Run("frames " + (CONST.ONLINE_MM_TIME_OUT + 1) * 30);
		Assert.Equal(PopupType.QueryPopUp, PopUpController.GetInstance().currentPopUp);
		Assert.Contains("INFO: " + Language.Get(EN_LANG.UNABLE_TO_CONNECT), Screen());

		Run("tap BTN_POPUP_YES");
		JoinAsOpponent();
		Until(() => Application.loadedLevelName == "ghosttown");
		Assert.Equal("loadlevel", m_peerGot[1].Key);
	}

	[Fact]
	public void TransformMessageMovesTheRemoteSkaterAndTheRoundEndTakesItsScore()
	{
		MultiplayerController.opponentScore = 99999L;	// an earlier match's opponent
		HostMatch();
		Transform remote = GameController.INSTANCE.remotePlayer.transform;

		// position, rotation, board position and rotation, clip and blend, grind and roll volume,
		// body and board scale, score, clock: the fields SkatingEngine.send_remote_data writes.
		SendTransform("0|3.5:12.5,2,-40.25,0,90,0,12.5,2,-40.25,0,90,0,push_land,0.2,0,0.5,1,1,1,1,1,1,1234,55,55");
		Until(() => remote.position.x == 12.5f);
		Assert.Equal(new Vector3(12.5f, 2f, -40.25f), remote.position);
		Assert.Equal(90f, remote.eulerAngles.y, 3);
		Assert.Equal("1,234", Utils.FindChildByName(SkatingGUIHandler.UI_TEXT_GO, "UI_opponent_score").GetComponent<SpriteText>().Text);

		// The opponent's round end (SkatingScoreHandler.end_game): score and landed tricks.
		SendTransform("PLAYER_UPDATE|60:2500:7");
		Until(() => MultiplayerController.opponentScore == 2500L);
		Assert.Equal(7, MultiplayerController.opponentLandedTricks);
		Assert.Equal(GameState.ENDING, CONST.GAME_STATE);
	}

	[Fact]
	public void LostConnectionWhilePlayingShowsTheDisconnectPopupAndReturnsToTheMultiplayerScreen()
	{
		HostMatch();
		Run("key Mouse0");
		Until(() => CONST.GAME_STATE == GameState.PLAYING);

		// Well before the 10 s check of the opponent's silence: the lost connection itself.
		m_server.Stop();
		Thread.Sleep(300);
		Run("frames 2");
		Assert.True(PopUpController.GetInstance().IsPopupActive());
		Assert.Contains("INFO: " + Language.Get("mm_peer_disconnected_eng"), Screen());
		Assert.Equal(0f, Time.timeScale);

		Run("tap BTN_POPUP_OK");
		Run("frames 30");
		Assert.Equal(CONST.MULTI_PLAYER, Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RoundEndShowsTheResultAgainstTheOpponentsNameAndScore()
	{
		HostMatch();
		GameController.INSTANCE.engine.gTime = 5;	// a five-second round
		Run("key Mouse0");
		GameController.INSTANCE.engine.enabled = false;
		// Points banked as the engine banks them (see GameplayTests).
		SkatingScoreHandler score = SkatingScoreHandler.INSTANCE;
		score.compute_base_score("trick4R");
		score.DoTricklistPerfect();
		Until(() => SkatingScore.TOTAL_SCORE.Data > 0);
		long mine = SkatingScore.TOTAL_SCORE.Data;

		// The opponent's round ends with more points; this side plays on to its own time's end (lite: through UpgradeLite).
		SendTransform("PLAYER_UPDATE|180:" + (mine + 1000) + ":7");
		Until(() => Application.loadedLevelName == CONST.UPGRADE_LITE);
		Run("tap BTN_CONTINUE");
		Until(() => Application.loadedLevelName == CONST.SESSION_RESULT);
		Run("frames 5");
		string screen = Screen();
		Assert.Contains("MM_RESULT/RESULT_TEXT: " + Language.Get("result_you_lost_text"), screen);
		Assert.Contains("TEXT_OPPONENT_NAME_LABEL: RIVAL", screen);
		Assert.Contains("TEXT_OPPONENT_NAME: " + string.Format(Language.Get("pts_text_generic"), (mine + 1000).ToString("N0")), screen);
	}
}
