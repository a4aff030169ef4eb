using System.Collections;

/// <summary>
/// Data of a leaderboard request: "board#name#score", the score being the player's best in the
/// local records of that board (0 when none). Boards: track1..track8 (unlock order), combo, career.
/// </summary>
public class SCORE
{
	public static string FormattedGetDataForTrack(string name, int track)
	{
		return Format("track" + track, name, SkatingScore.GetLocalScore(track - 1));
	}

	public static string FormattedGetDataForCombo(string name)
	{
		return Format("combo", name, SkatingScore.GetLocalCombo());
	}

	public static string FormattedGetDataForCareer(string name)
	{
		return Format("career", name, SkatingScore.GetLocalCareer());
	}

	private static string Format(string board, string name, ArrayList records)
	{
		long best = 0;
		foreach (RecordTemplate record in records)
		{
			if (record.name == name && record.score > best)
			{
				best = record.score;
			}
		}
		return board + "#" + name.Replace("#", string.Empty) + "#" + best;
	}
}
