/*
 * Serializable Android definition for Google Play. It has three feature switches, nested
 * push-notification and license-checker definitions, and a base-64 key in Full and Lite forms. All
 * of these are exposed through getter-only properties over the serialized fields.
 */
using System;
using UnityEngine;

[Serializable]
public class GooglePlayDefinition : AndroidDefinition
{
    #region Param

    /// <summary>
    /// Unity attaches this Header to the next serialized field, so the "GOOGLE PLAY PLUGINS" label
    /// appears above pushNotificationEnabled in the inspector.
    /// </summary>
    [Header("GOOGLE PLAY PLUGINS")]

    [SerializeField]
    private bool pushNotificationEnabled;

    [SerializeField]
    private bool licenseCheckerEnabled;

    [SerializeField]
    private bool gameNetworkEnabled;

    [SerializeField]
    private PushNotificationAndroidDefinition pushNotification;

    [SerializeField]
    private LicenseCheckerDefinition licenseChecker;

    [SerializeField]
    private string Base_64_Key_Full = string.Empty;

    [SerializeField]
    private string Base_64_Key_Lite = string.Empty;

    #endregion

    #region Public Properties

    public bool PushNotificationEnabled
    {
        get { return pushNotificationEnabled; }
    }


    public bool LicenseCheckerEnabled
    {
        get { return licenseCheckerEnabled; }
    }

    public bool GameNetworkEnabled
    {
        get { return gameNetworkEnabled; }
    }

    public PushNotificationAndroidDefinition PushNotification
    {
        get { return pushNotification; }
    }

    public LicenseCheckerDefinition LicenseChecker
    {
        get { return licenseChecker; }
    }

    public string Base64KeyFull
    {
        get { return Base_64_Key_Full; }
    }

    public string Base64KeyLite
    {
        get { return Base_64_Key_Lite; }
    }

    /// <summary>
    /// Goes through Base64KeyFull, so it always gives the same value as Base_64_Key_Full.
    /// </summary>
    public string Base64Key
    {
        get { return Base64KeyFull; }
    }

    #endregion
}
