/*
 * Signature for a loader that returns a Unity object for a path and requested type.
 */
using System;

public delegate UnityEngine.Object AssetLoaderDelegate(string path, System.Type type);
