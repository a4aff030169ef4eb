using UnityEngine;

/// <summary>
/// Holds the level's character light map (texturePath) and the area it covers, between the
/// level's two locators; tells its listeners once loaded.
/// </summary>
public class ShaderLightMapData : MonoBehaviour
{
	public string locatorStartName = string.Empty;
	public string locatorEndName = string.Empty;
	public string texturePath = string.Empty;

	public event LightMapShaderEventHandler onLightMapLoaded;

	private ShaderLMDataStructure m_data;

	/// <summary>Null until the map is loaded.</summary>
	public ShaderLMDataStructure Data
	{
		get { return m_data; }
	}

	void Start()
	{
		ShaderLMDataStructure data = new ShaderLMDataStructure();
		data.lightMap = Utils.LoadTexture(texturePath);
		data.worldStart = GameObject.Find(locatorStartName).transform.position;
		data.worldEnd = GameObject.Find(locatorEndName).transform.position;
		m_data = data;

		if (onLightMapLoaded != null)
		{
			onLightMapLoaded(gameObject, m_data);
		}
	}
}
