// The scenes the player can load: one registration method a scene, each building the scene's root objects
// and the scripts on them (what the Unity scene file held). Later issues add the game's scenes here.
using UnityEngine;

namespace Player
{
	public static class Scenes
	{
		/// <summary>The scene the player opens first.</summary>
		public const string First = "Loader";

		public static void RegisterAll()
		{
			Host.RegisterScene(First, Loader);
			Host.RegisterScene(CONST.LEVEL_SELECTION, LevelSelection);
			Host.RegisterScene(CONST.LEADERBOARD, LeaderBoard);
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

		/// <summary>The loader scene: the loading screen, and the loader that then opens CONST.KEY_CURRENT_SCENE.</summary>
		static void Loader()
		{
			MainCamera();
			new GameObject("DummyLoader").AddComponent<DummyLoader>();
		}

		/// <summary>The level selection (issue 9).</summary>
		static void LevelSelection()
		{
			MainCamera();
			new GameObject("LevelSelection").AddComponent<LevelSelectionHandler>();
		}

		/// <summary>The leaderboards (issue 9).</summary>
		static void LeaderBoard()
		{
			MainCamera();
			new GameObject("LeaderBoard").AddComponent<LeaderBoardHandler>();
		}
	}
}
