/*
 * Serializable definition with two private keys, where Key returns the value stored in KeyFull.
 */
using System;
using UnityEngine;


[Serializable]
public class AnalyticsDefinition : BasePluginDefinition
{
    [SerializeField]
    private string KeyFull;

    [SerializeField]
    private string KeyLite;

    public string Key
    {
        get { return KeyFull; }
    }
}
