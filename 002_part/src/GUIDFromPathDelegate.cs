using UnityEngine;

/// <summary>
/// Provide a custom function to get the GUID from an asset path.
/// </summary>
public delegate string GUIDFromPathDelegate( string path );
