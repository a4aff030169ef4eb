/*
 * Signature for a lookup that returns the asset path of a Unity object.
 */
using System;

public delegate string GetAssetPathDelegate( UnityEngine.Object asset );
