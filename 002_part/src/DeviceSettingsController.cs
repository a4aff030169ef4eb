using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Applies the device quality profile to a loaded level: the texture size of each listed level
/// material, the ground shader and the antialiasing level.
/// </summary>
public static class DeviceSettingsController
{
	private const string LEVEL_TEXTURE_PATH = "Textures/levels/";

	/// <summary>
	/// levelIndex is the level's place in the unlock order (PLAYER_CONST.GetTrackUnlockIndex).
	/// </summary>
	public static void LoadLevelData(int levelIndex)
	{
		BaseDeviceQuality quality = CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer);
		Dictionary<string, MaterialQuality> table = quality.GetLevelMaterialQuality(PLAYER_CONST.GetTrackUnlockOrder(levelIndex));
		Shader groundShader = quality.GroundHasSpecular ? null : Shader.Find(quality.NoSpecularGroundShader);

		foreach (Renderer renderer in Object.FindObjectsOfType<Renderer>())
		{
			foreach (Material material in renderer.sharedMaterials)
			{
				if (material == null)
				{
					continue;
				}
				MaterialQuality matQuality;
				if (table.TryGetValue(material.name, out matQuality))
				{
					material.mainTexture = Resources.Load(LEVEL_TEXTURE_PATH + matQuality.MainTexQuality + "/" + material.name, typeof(Texture)) as Texture;
				}
				if (groundShader != null && material.name.Contains("ground"))
				{
					material.shader = groundShader;
				}
			}
		}
		QualitySettings.antiAliasing = quality.AntialiasingLevel;
	}
}
