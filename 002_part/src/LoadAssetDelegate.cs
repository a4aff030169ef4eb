/*
 * Signature for loading a Unity object from a path and a requested type.
 */
using System;

public delegate UnityEngine.Object LoadAssetDelegate( string path, System.Type type );
