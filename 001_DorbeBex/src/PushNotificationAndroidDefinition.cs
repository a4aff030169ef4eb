using System;

/// <summary>
/// Push notification settings of the Google Play build; nothing reads them yet.
/// </summary>
[Serializable]
public class PushNotificationAndroidDefinition : BasePluginDefinition
{
}
