/*
 * Serializable plugin definition holding a mediation placement and an integer size, set through
 * Unity serialization and read through getter-only properties.
 */
using System;
using UnityEngine;



[Serializable]
public class AdDuplexDefinition : BasePluginDefinition
{
    #region Params

    [SerializeField]
    private RRMediation.ePlacementId placementID;
    /// <summary>
    /// No range check is applied, so Width and Height return whatever integers were serialized,
    /// including zero or negatives.
    /// </summary>
    [SerializeField]
    private int width;
    [SerializeField]
    private int height;

    #endregion

    #region Public Properties

    public RRMediation.ePlacementId PlacementID
    {
        get { return placementID; }
    }

    public int Width
    {
        get { return width; }
    }

    public int Height
    {
        get { return height; }
    }

    #endregion
}
