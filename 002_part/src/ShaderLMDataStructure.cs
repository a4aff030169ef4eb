using UnityEngine;

/// <summary>
/// A level's character light map: the texture and the world corners (x and z) it covers.
/// </summary>
public class ShaderLMDataStructure
{
	public Texture lightMap;
	public Vector3 worldStart;
	public Vector3 worldEnd;
}
