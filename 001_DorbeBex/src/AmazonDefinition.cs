/*
 * Serializable Android definition that adds an Amazon game-network switch and an app key, and also
 * offers that key as a one-entry Hashtable.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class AmazonDefinition : AndroidDefinition
{
    #region Params

    [SerializeField]
    [Header("AMAZON PLUGINS")]
    private bool gameNetworkEnabled;

    [SerializeField]
    private string amazonAppKey;

    #endregion



    #region Public Properties

    public bool GameNetworkEnabled
    {
        get { return gameNetworkEnabled; }
    }

    public string AmazonAppKey
    {
        get { return amazonAppKey; }
    }


    /// <summary>
    /// Builds a new Hashtable on every read, mapping "app_key" to amazonAppKey, so callers can
    /// change it without affecting this definition.
    /// </summary>
    public Hashtable AmazonHashtable
    {
        get
        {
            Hashtable lResult = new Hashtable();

            lResult.Add("app_key", amazonAppKey);

            return lResult;
        }
    }

    #endregion

}
