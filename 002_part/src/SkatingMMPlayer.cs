using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The opponent's skater in a match, moved by the player updates the opponent sends
/// ("type|time:data", type an MPMsg): place, clip and loop volumes, stance, sounds, and the final
/// score that ends the round.
/// </summary>
public class SkatingMMPlayer : MonoBehaviour
{
	private Animation m_animation;
	private Material m_skaterMat;
	private SkatingMMSoundHandler m_sound;
	private string m_lastAnim = string.Empty;

	void Awake()
	{
		m_animation = Utils.FindChildByName(gameObject, "SKATER_ROOT").GetComponent<Animation>();
		m_skaterMat = Utils.FindChildByName(gameObject, "skater_mesh").GetComponent<Renderer>().material;
	}

	void Start()
	{
		m_sound = GetComponentInChildren<SkatingMMSoundHandler>();
		m_sound.Init();
	}

	public void ReceiveMessageStr(string message)
	{
		int bar = message.IndexOf('|');
		int colon = message.IndexOf(':');
		if (bar < 0 || colon < bar)
		{
			Debug.LogWarning("SkatingMMPlayer: bad update " + message);
			return;
		}
		MPMsg type = (MPMsg)Enum.Parse(typeof(MPMsg), message.Substring(0, bar));
		string data = message.Substring(colon + 1);

		switch (type)
		{
		case MPMsg.MODE_UPDATE:
			ApplyTransformUpdate(data.Split(','));
			break;
		case MPMsg.MODE_UPDATE_SWITCH_STANCE:
			CharacterProfile profile = GameController.INSTANCE.mmProfile;
			m_skaterMat.mainTexture = data == "1" ? profile.GetOFGoofyVersion() : profile.GetOFTexture();
			break;
		case MPMsg.PLAY_SOUND:
			m_sound.play_audio(data);
			break;
		case MPMsg.PLAY_GRIND_SOUND:
			m_sound.play_grind_sound(data);
			break;
		case MPMsg.TOGGLE_SHADOW:
			// The opponent is drawn without a shadow.
			break;
		case MPMsg.PLAYER_UPDATE:
			string[] result = data.Split(':');
			GameController.INSTANCE.engine.mm_end_game(long.Parse(result[0]), int.Parse(result[1]));
			break;
		}
	}

	/// <summary>
	/// Body place, rotation and scale, the clip and its blend, the two loop volumes, the
	/// opponent's score and, for the guest, the host's clock.
	/// </summary>
	private void ApplyTransformUpdate(string[] f)
	{
		transform.position = new Vector3(F(f[0]), F(f[1]), F(f[2]));
		transform.eulerAngles = new Vector3(F(f[3]), F(f[4]), F(f[5]));
		string anim = f[12];
		if (anim != m_lastAnim)
		{
			m_lastAnim = anim;
			m_animation.CrossFade(anim, F(f[13]));
		}
		m_sound.SetLoopVolumes(F(f[14]), F(f[15]));
		transform.localScale = new Vector3(F(f[16]), F(f[17]), F(f[18]));
		SkatingScoreHandler.INSTANCE.OpponentScoreText = long.Parse(f[22]).ToString("N0");
		if (CONST.SESSION_MODE == GameKitSessionMode.Client)
		{
			GameController.INSTANCE.engine.sync_server_time(int.Parse(f[23]), int.Parse(f[24]));
		}
	}

	private static float F(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}
}
