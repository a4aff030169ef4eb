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
			Host.RegisterScene(CONST.MAIN_MENU, MainMenu);
			Host.RegisterScene(CONST.CONGRATS, Congrats);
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

		/// <summary>The main menu: its handler, which builds the menu's layout.</summary>
		static void MainMenu()
		{
			MainCamera();
			new GameObject("MainMenu").AddComponent<MainMenuHandler>();
		}

		/// <summary>The Congrats screen: its handler.</summary>
		static void Congrats()
		{
			MainCamera();
			new GameObject("Congrats").AddComponent<CongratsHandler>();
		}
	}
}
