/*
 * Drives the leaderboard screen through TestRun's tap, frames and screen commands and checks the
 * text dump. Both tests start from BootWithCareerRecords, which boots a fresh run, stores the
 * board toggle as online or offline and saves three local career records. The offline test reads
 * those records back ranked. The online test points the live score URL at a local GameServer,
 * posts other players' rows and checks the rank, the rows and that a reply for an abandoned stage
 * is never drawn. Its finally block restores the URL and stops the server.
 */
using UnityEngine;
using Xunit;
using static TestRun;

public class LeaderBoardTests
{
	/// <summary>
	/// PLAYER is saved twice, so the local board holds three rows with PLAYER both first (80,000)
	/// and third (25,000) around ANN.
	/// </summary>
	static void BootWithCareerRecords(bool online)
	{
		TestRun.Boot();
		Run("frames 30");
		// Stored before BTN_LEADERBOARDS is tapped: the offline test expects the saved local rows,
		// the online test the server's rows.
		PlayerPrefsExt.SetInt(CONST.KEY_LB_DEFAULT, (int)(online ? ToggleValue.ON : ToggleValue.OFF));
		SkatingScore.SaveLocalCareerScore("PLAYER", 25000);
		SkatingScore.SaveLocalCareerScore("ANN", 40000);
		SkatingScore.SaveLocalCareerScore("PLAYER", 80000);
	}

	[Fact]
	public void LocalBoardListsSavedRecordsBestFirst()
	{
		BootWithCareerRecords(false);
		string screen = Run("tap BTN_LEADERBOARDS", "frames 30", "screen");

		Assert.Contains("TEXT_LEVEL_TITLE: Total Career", screen);
		Assert.Contains("TOP_LIST/1/2_NAME: PLAYER", screen);
		Assert.Contains("TOP_LIST/1/3_HIGH_SCORE: 80,000", screen);
		Assert.Contains("TOP_LIST/2/2_NAME: ANN", screen);
		Assert.Contains("TOP_LIST/3/3_HIGH_SCORE: 25,000", screen);
		// Only three records were saved, so no fourth row may appear.
		Assert.DoesNotContain("TOP_LIST/4/", screen);
	}

	[Fact]
	public void OnlineBoardShowsServerAnswerAndDropsStaleReply()
	{
		GameServer server = new GameServer();
		// Port 0 is passed and the port in use is read back from HttpPort when the URL is built.
		server.StartHttp(0);
		string url = KEYS.SCORE_URL_LIVE;
		try
		{
			// Set before the boot and the posts so that every score request goes to the local
			// server.
			KEYS.SCORE_URL_LIVE = "http://127.0.0.1:" + server.HttpPort + "/score";
			BootWithCareerRecords(true);
			// Other players' posts: ALICE leads the career board; Ghost Town has three rows.
			foreach (string data in new[] { "career#ALICE#90000", "track1#A#3", "track1#B#2", "track1#C#1" })
				ServerManager.INSTANCE.UpdateLeaderBoard(data, null, KEYS.SCORE_URL_LIVE, "k", "p");
			string screen = Run("frames 5", "tap BTN_LEADERBOARDS", "frames 30", "screen");

			// The player's best career record (80,000) was posted: second behind ALICE.
			Assert.Contains("TEXT_RANK: 2", screen);
			Assert.Contains("TOP_LIST/1/2_NAME: ALICE", screen);
			Assert.Contains("TOP_LIST/2/3_HIGH_SCORE: 80,000", screen);

			// Two stages asked in one frame: Ghost Town's reply is stale once career is asked again.
			LeaderBoardHandler board = Object.FindObjectOfType<LeaderBoardHandler>();
			// Both messages go out before any frame runs, so Ghost Town's reply (three rows) can
			// only arrive after career was asked again; no third row proves it was dropped.
			board.SendMessage("OnNextStage");
			board.SendMessage("OnPrevStage");
			screen = Run("frames 5", "screen");

			Assert.Contains("TEXT_LEVEL_TITLE: Total Career", screen);
			Assert.Contains("TOP_LIST/1/2_NAME: ALICE", screen);
			Assert.DoesNotContain("TOP_LIST/3/", screen);
		}
		finally
		{
			KEYS.SCORE_URL_LIVE = url;
			server.Stop();
		}
	}
}
