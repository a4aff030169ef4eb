/*
 * Serializable plugin definition that pairs a mediation placement with an ad identifier. Both are
 * private serialized fields that code can only read, through getter-only properties.
 */
using System;
using UnityEngine;



[Serializable]
public class AdDefinition : BasePluginDefinition
{
    #region Params

    [SerializeField]
    private RRMediation.ePlacementId placementID;
    [SerializeField]
    private string adID;

    #endregion

    #region Public Properties

    public RRMediation.ePlacementId PlacementID
    {
        get { return placementID; }
    }

    public string AdID
    {
        get { return adID; }
    }

    #endregion
}
