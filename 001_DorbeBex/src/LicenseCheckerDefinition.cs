using System;

/// <summary>
/// Licence check settings of the Google Play build; nothing reads them yet.
/// </summary>
[Serializable]
public class LicenseCheckerDefinition : BasePluginDefinition
{
}
