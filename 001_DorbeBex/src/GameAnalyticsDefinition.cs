/*
 * Serializable definition holding game and secret keys in Full and Lite variants. The GameKey and
 * SecretKey properties return the Full variants.
 */
using System;
using UnityEngine;


[Serializable]
public class GameAnalyticsDefinition : BasePluginDefinition
{
    [SerializeField]
    private string GameKeyFull;

    [SerializeField]
    private string GameKeyLite;

    [SerializeField]
    private string SecretKeyFull;

    [SerializeField]
    private string SecretKeyLite;

    public string GameKey
    {
        get { return GameKeyFull; }
    }

    public string SecretKey
    {
        get { return SecretKeyFull; }
    }
}
