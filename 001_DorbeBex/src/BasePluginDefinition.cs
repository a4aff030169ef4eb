/*
 * Base type for plugin definitions. Clone makes a shallow memberwise copy, so any reference-type
 * fields stay shared between the copy and the original.
 */
using UnityEngine;
using System;

public class BasePluginDefinition : ICloneable
{
    public BasePluginDefinition ()
    { 
    }

    #region Cloneable Method

    public bool EqualByProperties<T>(T aBaseDefinition)
    {
       

        return true;
    }

    public object Clone()
    {
        return this.MemberwiseClone();
    }

    #endregion
}
