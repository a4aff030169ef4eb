using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The level's rails, restart points and achievement areas for the engine. A rail is a child of
/// the level's "collision" object whose name starts with "rail" (one with "slide" in its name is
/// a grindslide); its children are its nodes in order. find_node locks the skater onto the
/// nearest rail, follow_nodes rides it to its end. Restart points are the children of
/// "reset_points" (names with "secret" only once the secret area is found).
/// </summary>
public class SkatingRailHandler : MonoBehaviour
{
	/// <summary>Farthest a rail may be from the skater to be grabbed.</summary>
	private const float NODE_SEARCH_RADIUS = 6f;
	/// <summary>Slowest ride along a rail, so a grind started at a stop still moves.</summary>
	private const float MIN_GRIND_SPEED = 0.5f;

	public SkatingEngine gScript;
	public Transform vObj;
	public Vector3 lastPos = Vector3.one * 1000000f;
	public string grindTrick = "trick2";
	public bool resetTrick;
	public bool isNode;
	public bool isOnSlider;
	public bool isSliding;

	private List<Transform[]> m_rails = new List<Transform[]>();
	private List<eSkatingRailType> m_railTypes = new List<eSkatingRailType>();
	private List<eResetPoint> m_points = new List<eResetPoint>();
	private Transform[] m_rail;
	private int m_targetNode;
	private int m_direction;

	public void Init()
	{
		vObj = GameObject.Find("proxy_vert").transform;
		vObj.gameObject.SetActive(false);
	}

	/// <summary>
	/// The level's pieces become colliders of the collision layer, its rails of the rail layer.
	/// </summary>
	public void apply_colliders()
	{
		foreach (Transform piece in gScript.col_trans)
		{
			if (piece.GetComponent<Collider>() == null)
			{
				piece.gameObject.AddComponent<MeshCollider>();
			}
			piece.gameObject.layer = (int)(piece.name.StartsWith("rail") ? eLayer.railNode : eLayer.collision);
		}
	}

	public void init_rails()
	{
		m_rails.Clear();
		m_railTypes.Clear();
		foreach (Transform piece in gScript.col_trans)
		{
			if (piece.name.StartsWith("rail") && piece.childCount >= 2)
			{
				Transform[] nodes = new Transform[piece.childCount];
				for (int i = 0; i < nodes.Length; i++)
				{
					nodes[i] = piece.GetChild(i);
				}
				m_rails.Add(nodes);
				m_railTypes.Add(piece.name.Contains("slide") ? eSkatingRailType.grindslide : eSkatingRailType.grind);
			}
		}
	}

	public void init_points()
	{
		m_points.Clear();
		foreach (Transform point in GameObject.Find("reset_points").transform)
		{
			eResetPoint reset = new eResetPoint();
			reset.pointName = point.name;
			reset.pointPosition = point.position;
			reset.pointEuler = point.eulerAngles;
			m_points.Add(reset);
		}
	}

	/// <summary>
	/// Outside career the pickups are gone, and so they are once all four were found; the HUD
	/// shows the ones found before. Every achievement area becomes a trigger.
	/// </summary>
	public void init_achievement()
	{
		PlayerProfile profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		bool pickupsDone = CONST.GAME_MODE != GameMode.Career || profile.HasAchievedByLevel(UnlockKey.Achievement_All_Item, profile.LevelIndex);
		foreach (GameObject pickup in GameObject.FindGameObjectsWithTag(AchievementTag.PickupItem.ToString()))
		{
			pickup.SetActive(!pickupsDone);
		}
		if (CONST.GAME_MODE == GameMode.Career)
		{
			for (int i = 0; i < profile.TotalPickedItem(); i++)
			{
				SkatingGUIHandler.INSTANCE.pickup_item(i);
			}
		}

		foreach (AchievementTag tag in new AchievementTag[] { AchievementTag.PickupItem, AchievementTag.SecretArea, AchievementTag.SpecialTrick })
		{
			foreach (GameObject area in GameObject.FindGameObjectsWithTag(tag.ToString()))
			{
				Collider trigger = area.GetComponent<Collider>();
				if (trigger == null)
				{
					trigger = area.AddComponent<BoxCollider>();
				}
				trigger.isTrigger = true;
			}
		}
	}

	/// <summary>
	/// Picks where the next restart puts the skater, at random among the restart points.
	/// </summary>
	public void find_point(bool hasSecretArea)
	{
		List<eResetPoint> allowed = m_points.FindAll(p => hasSecretArea || !p.pointName.Contains("secret"));
		if (allowed.Count == 0)
		{
			return;
		}
		eResetPoint point = allowed[Random.Range(0, allowed.Count)];
		gScript.restartPos = point.pointPosition;
		gScript.restartRot = point.pointEuler;
	}

	/// <summary>
	/// Locks the skater onto the nearest rail within reach, facing the way along it closest to
	/// its heading; the grind trick starts with the next follow_nodes.
	/// </summary>
	public void find_node()
	{
		Transform skater = gScript.m_trans;
		float best = NODE_SEARCH_RADIUS;
		int bestRail = -1, bestNode = 0;
		Vector3 bestPoint = Vector3.zero;
		for (int r = 0; r < m_rails.Count; r++)
		{
			Transform[] nodes = m_rails[r];
			for (int i = 0; i < nodes.Length - 1; i++)
			{
				Vector3 a = nodes[i].position, b = nodes[i + 1].position;
				Vector3 ab = b - a;
				float t = ab.sqrMagnitude > 0f ? Mathf.Clamp01(Vector3.Dot(skater.position - a, ab) / ab.sqrMagnitude) : 0f;
				Vector3 point = a + ab * t;
				float dist = Vector3.Distance(skater.position, point);
				if (dist < best)
				{
					best = dist;
					bestRail = r;
					bestNode = i;
					bestPoint = point;
				}
			}
		}
		if (bestRail < 0)
		{
			return;
		}

		m_rail = m_rails[bestRail];
		Vector3 segment = m_rail[bestNode + 1].position - m_rail[bestNode].position;
		m_direction = Vector3.Dot(segment, skater.forward) >= 0f ? 1 : -1;
		m_targetNode = m_direction > 0 ? bestNode + 1 : bestNode;

		isNode = true;
		isOnSlider = m_railTypes[bestRail] == eSkatingRailType.grindslide;
		isSliding = grindTrick == "trick2L" || grindTrick == "trick2R";
		skater.position = bestPoint;
		lastPos = bestPoint;
		gScript.inAir = false;
		gScript.IsGrind = true;
		gScript.MySpeed = Mathf.Max(gScript.MySpeed, MIN_GRIND_SPEED);
		gScript.sound_script.play_audio("rHit");
		gScript.sound_script.play_grind_sound(isSliding ? "slide_fx" : "grind_fx");
	}

	/// <summary>
	/// Rides the rail at the skater's speed, node to node; past the last node the grind ends
	/// cleanly.
	/// </summary>
	public void follow_nodes()
	{
		if (m_rail == null)
		{
			return;
		}
		if (resetTrick)
		{
			resetTrick = false;
			gScript.isOkToInterrupt = true;
			gScript.animOverride = 0;
			gScript.sCommand = grindTrick;
			gScript.push_command();
		}

		Transform skater = gScript.m_trans;
		float step = gScript.MySpeed * 60f * Time.deltaTime;
		while (step > 0f)
		{
			Vector3 target = m_rail[m_targetNode].position;
			float dist = Vector3.Distance(skater.position, target);
			if (dist > 0f)
			{
				skater.rotation = Quaternion.LookRotation(target - skater.position);
			}
			if (dist > step)
			{
				skater.position = Vector3.MoveTowards(skater.position, target, step);
				break;
			}
			skater.position = target;
			step -= dist;
			m_targetNode += m_direction;
			if (m_targetNode < 0 || m_targetNode >= m_rail.Length)
			{
				lastPos = skater.position;
				m_rail = null;
				gScript.release_balance_grind("grind", 0);
				return;
			}
		}
		lastPos = skater.position;
	}
}
