using UnityEngine;

/// <summary>
/// Lights a character mesh from the level's light map: every updateFrameRate frames it sets on
/// its material the map and where the mesh stands in it (_LightTex, _LightProj: u, v and the
/// projection size as a share of the map).
/// </summary>
public class ShaderLightMapProjection : MonoBehaviour
{
	public string listenForGameObjectNamed = string.Empty;
	public float lightmapProjectionSize = 1f;
	public int updateFrameRate = 1;

	private ShaderLMDataStructure m_data;
	private Material m_material;
	private int m_frame;

	void Start()
	{
		m_material = GetComponent<Renderer>().material;
		ShaderLightMapData source = GameObject.Find(listenForGameObjectNamed).GetComponent<ShaderLightMapData>();
		source.onLightMapLoaded += OnLightMapLoaded;
		if (source.Data != null)
		{
			OnLightMapLoaded(source.gameObject, source.Data);
		}
	}

	private void OnLightMapLoaded(GameObject sender, ShaderLMDataStructure shaderData)
	{
		m_data = shaderData;
		m_material.SetTexture("_LightTex", m_data.lightMap);
		m_frame = 0;
	}

	void LateUpdate()
	{
		if (m_data == null || m_frame++ % Mathf.Max(1, updateFrameRate) != 0)
		{
			return;
		}

		Vector3 size = m_data.worldEnd - m_data.worldStart;
		Vector3 pos = transform.position - m_data.worldStart;
		float u = size.x != 0f ? pos.x / size.x : 0f;
		float v = size.z != 0f ? pos.z / size.z : 0f;
		float extent = Mathf.Max(Mathf.Abs(size.x), Mathf.Abs(size.z));
		m_material.SetVector("_LightProj", new Vector4(u, v, extent > 0f ? lightmapProjectionSize / extent : 0f, 0f));
	}
}
