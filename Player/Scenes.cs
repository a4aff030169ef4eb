// The scenes the player can load: one builder a scene, each creating the scene's root objects and the
// scripts on them (what the Unity scene file held).
using UnityEngine;

namespace Player
{
	public static class Scenes
	{
		/// <summary>The level's ground (collision/floor_01): its top at the object (y 0), under the start positions (y 10).</summary>
		static readonly Vector3 FloorSize = new Vector3(40000, 10, 40000);
		/// <summary>An achievement area (pickup, secret area, trick area): the trigger box the skater rides into.</summary>
		static readonly Vector3 AreaSize = new Vector3(10, 10, 10);
		/// <summary>Height above the skater of the terrain mapper, whose forward (the skater's down) finds the ground.</summary>
		const float TerrainMapperHeight = 5;

		/// <summary>The scene the player opens first.</summary>
		public const string First = CONST.LOADER;

		public static void RegisterAll()
		{
			Host.RegisterScene(First, Loader);
			Host.RegisterScene(CONST.OPTION_MENU, Menu<OptionMenuHandler>("OptionMenu"));
			Host.RegisterScene(CONST.EXTRAS_MENU, Menu<ExtrasMenuHandler>("ExtrasMenu"));
			Host.RegisterScene(CONST.MAIN_MENU, Menu<MainMenuHandler>("MainMenu"));
			Host.RegisterScene(CONST.CONGRATS, Menu<CongratsHandler>("Congrats"));
			Host.RegisterScene(CONST.MULTI_PLAYER, Menu<MultiPlayerUIHandler>("MultiPlayer"));
			Host.RegisterScene(CONST.CHARA_MOD, CharaMod);
			Host.RegisterScene(CONST.SKATE_SHOP, Menu<SkateShopHandler>("SkateShopHandler"));
			Host.RegisterScene(CONST.UPGRADE_LITE, Menu<UpgradeHandler>("UpgradeHandler"));
			Host.RegisterScene(CONST.LEVEL_SELECTION, Menu<LevelSelectionHandler>("LevelSelection"));
			Host.RegisterScene(CONST.LEADERBOARD, Menu<LeaderBoardHandler>("LeaderBoard"));
			Host.RegisterScene(CONST.SESSION_RESULT, Menu<SessionResultHandler>("SessionResult"));
			foreach (sTrackSpecs track in PLAYER_CONST.TRACK_SPEC.Values)
			{
				Host.RegisterScene(track.levelName, Level);
				Host.RegisterScene(track.levelName + LevelGraphics.LOWRES_NAME_SUFFIX, Level);
			}
		}

		/// <summary>A camera tagged MainCamera, as every scene has.</summary>
		public static GameObject MainCamera()
		{
			GameObject cam = new GameObject("Main Camera");
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
			cam.AddComponent<AudioListener>();
			return cam;
		}

		/// <summary>A menu screen: the camera, and the screen's handler on an object of that name (the handler builds
		/// the screen's layout).</summary>
		static System.Action Menu<T>(string name) where T : Component
		{
			return () => { MainCamera(); new GameObject(name).AddComponent<T>(); };
		}

		/// <summary>The loader scene: the loading screen, and the loader that then opens CONST.KEY_CURRENT_SCENE.</summary>
		static void Loader()
		{
			MainCamera();
			new GameObject("LoadingScreen").AddComponent<LoadingScreenHandler>();
			new GameObject("DummyLoader").AddComponent<DummyLoader>();
		}

		/// <summary>The locker room: its handler, and the holder with the nine skater models the handler shows (named
		/// after their prefabs, as the handler matches them).</summary>
		static void CharaMod()
		{
			MainCamera();
			GameObject holder = new GameObject("CharacterHolder");
			holder.AddComponent<CameraToCameraTransform>();
			CharacterRoomHandler room = new GameObject("CharacterRoom").AddComponent<CharacterRoomHandler>();
			for (int i = 0; i < room.characterModel.Length; i++)
			{
				string name = PLAYER_CONST.GetPrefabName(i);
				GameObject model = (GameObject)Object.Instantiate(Resources.Load(PLAYER_CONST.PREFAB_PATH + name));
				model.name = name;
				model.transform.parent = holder.transform;
				room.characterModel[i] = model;
			}
		}

		/// <summary>
		/// A level (every track, in both graphics levels): the session's scripts, and in place of the
		/// track the objects they look up: intro cameras, skater and camera proxies (the terrain
		/// mapper above the skater, facing down), start, fall limit and restart points, the ground
		/// (a box collider), one rail, the achievement areas (tagged trigger boxes, the pickups in a
		/// line ahead of the start) and the light map locators.
		/// </summary>
		static void Level()
		{
			MainCamera();
			Place("environment/intro_01", new Vector3(0, 30, -40));
			Place("environment/intro_02", new Vector3(40, 30, 0));
			Place("Char_Lmap_controller", Vector3.zero);
			Place("Loc_LMw_Start", new Vector3(-200, 0, -200));
			Place("Loc_LMw_End", new Vector3(200, 0, 200));
			foreach (string proxy in new[] { "proxy_terrainmapper", "proxy_colbox_f", "proxy_colbox_b", "proxy_colbox_l", "proxy_colbox_r", "proxy_campos_end" })
				Place("proxy_main/" + proxy, Vector3.zero);
			Transform mapper = GameObject.Find("proxy_main/proxy_terrainmapper").transform;
			mapper.localPosition = new Vector3(0, TerrainMapperHeight, 0);
			mapper.localEulerAngles = new Vector3(90, 0, 0);
			foreach (string proxy in new[] { "proxy_surface_rot", "proxy_surface_rotation", "proxy_switch_pointer", "proxy_balance", "proxy_start_node", "proxy_r360", "proxy_vert" })
				Place(proxy, Vector3.zero);
			foreach (string cam in new[] { "proxy_cambox_tail", "proxy_campos_1", "proxy_campos_2", "proxy_campos_3" })
				Place("proxy_cambox_root/" + cam, new Vector3(0, 8, -20));
			Place("startPosition01", new Vector3(0, 10, 0));
			Place("startPosition02", new Vector3(10, 10, 0));
			Place("stopfallbox_box", new Vector3(0, -100, 0));
			Place("reset_points/point_01", new Vector3(0, 10, 50));
			Place("reset_points/point_secret_01", new Vector3(100, 10, 50));
			BoxCollider floor = Place("collision/floor_01", Vector3.zero).AddComponent<BoxCollider>();
			floor.gameObject.layer = (int)eLayer.collision;
			floor.size = FloorSize;
			floor.center = new Vector3(0, -FloorSize.y / 2, 0);
			Place("collision/rail_01/node_01", new Vector3(20, 2, 0));
			Place("collision/rail_01/node_02", new Vector3(20, 2, 60));
			for (int i = 1; i <= 4; i++)
				Area("achievements/pickup_000" + i, new Vector3(0, 2, 30 * i), AchievementTag.PickupItem);
			Area("achievements/secret_area", new Vector3(100, 2, 50), AchievementTag.SecretArea);
			Area("achievements/trick_area_01", new Vector3(20, 2, 20), AchievementTag.SpecialTrick);
			new GameObject("GameController").AddComponent<GameController>();
			new GameObject("GameIntroHandler").AddComponent<GameIntroHandler>();
			new GameObject("SkatingGUIHandler").AddComponent<SkatingGUIHandler>();
			new GameObject("SkatingScoreHandler").AddComponent<SkatingScoreHandler>();
		}

		/// <summary>An achievement area: a tagged trigger box.</summary>
		static void Area(string path, Vector3 position, AchievementTag tag)
		{
			GameObject area = Place(path, position);
			area.tag = tag.ToString();
			BoxCollider box = area.AddComponent<BoxCollider>();
			box.size = AreaSize;
			box.isTrigger = true;
		}

		/// <summary>A blank object at "Root/Child" (parents made as needed), placed in the world.</summary>
		static GameObject Place(string path, Vector3 position)
		{
			Transform parent = null;
			foreach (string name in path.Split('/'))
			{
				Transform t = parent == null ? (GameObject.Find("/" + name) ?? new GameObject(name)).transform : parent.Find(name);
				if (t == null)
				{
					t = new GameObject(name).transform;
					t.parent = parent;
				}
				parent = t;
			}
			parent.position = position;
			return parent.gameObject;
		}
	}
}
