/*
 * Carries a single eFolderQuality value for a material's main texture.
 */
using UnityEngine;

public class MaterialQuality
{
	public eFolderQuality MainTexQuality;
	
	public MaterialQuality(eFolderQuality mainTexQuality)
	{
		MainTexQuality = mainTexQuality;
	}
}
