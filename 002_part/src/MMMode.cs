/// <summary>
/// Multiplayer link options: Bluetooth, Wi-Fi or online, with NotDefine when none is set.
/// </summary>
public enum MMMode
{
    MMBlueTooth,
    MMWifi,
    MMOnline,
    NotDefine
}
