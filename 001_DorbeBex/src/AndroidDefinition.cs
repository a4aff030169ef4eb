using System;

/// <summary>
/// Common base of the Android store definitions (Google Play, Amazon).
/// </summary>
[Serializable]
public class AndroidDefinition : BasePluginDefinition
{
}
