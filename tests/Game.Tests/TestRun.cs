// What the tests share: a fresh run of the Player in-process, and its command lines.
using System.IO;
using Player;

static class TestRun
{
	/// <summary>
	/// A fresh run with PlayerPrefs in dataDir (by default a new folder), which it returns. Earlier runs'
	/// PluginControllers left their handlers on the store's static events and their achievements in a static
	/// table: both are cleared first.
	/// </summary>
	public static string Boot(string dataDir = null)
	{
		DorbeBex.RRIAP.OnProductPurchasedEvent = null;
		DorbeBex.RRIAP.OnProductPurchasedFailEvent = null;
		DorbeBex.RRIAP.OnProductPurchasedCancelEvent = null;
		CONST.GC_ACHIEVEMENTS.Clear();
		dataDir = dataDir ?? Directory.CreateTempSubdirectory().FullName;
		Runner.Boot(dataDir);
		return dataDir;
	}

	/// <summary>Runs the command lines; what they printed.</summary>
	public static string Run(params string[] commands)
	{
		StringWriter output = new StringWriter();
		foreach (string command in commands)
			Runner.Run(command, output);
		return output.ToString();
	}
}
