using UnityEngine;

/// <summary>
/// Debug switches, all off. The per-session ones live on a CHEATS object, which only a debug
/// build places in a scene; INSTANCE stays null otherwise.
/// </summary>
public class CHEATS : MonoBehaviour
{
	public static CHEATS INSTANCE = null;

	/// <summary>Wipes profiles and settings on every start.</summary>
	public static bool FRESH_INSTALL = false;
	/// <summary>A new profile starts with UNLIMITED_MONEY EXP.</summary>
	public static bool CHEAT_MONEY = false;
	public static int UNLIMITED_MONEY = 9999999;

	public bool FORCE_WIN = false;
	public bool FORCE_FINISH = false;

	void Awake()
	{
		INSTANCE = this;
	}

	void OnDestroy()
	{
		if (INSTANCE == this)
		{
			INSTANCE = null;
		}
	}
}
