/*
 * Signature that maps an asset GUID string to its asset path.
 */
using UnityEngine;

public delegate string PathFromGUIDDelegate( string guid );
