/// <summary>
/// Session roles for a GameKit connection: server, client or peer.
/// </summary>
public enum GameKitSessionMode
{
    Server,
    Client,
    Peer
};
