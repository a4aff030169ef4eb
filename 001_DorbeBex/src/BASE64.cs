/*
 * The static Key property returns a fixed string constant, and instances hold no state.
 */
using UnityEngine;

public class BASE64
{
    public BASE64()
    {
    }

    public static string Key
    {
        get { return "YOUR_GOOGLE_PLAY_LICENSE_KEY"; }
    }
}
