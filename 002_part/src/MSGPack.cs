/// <summary>
/// An in-game message: its key (shown as "ingame_msg_" + msg) and its priority.
/// </summary>
public struct MSGPack
{
	public string msg;
	public UIMSGPriority priority;

	public MSGPack(string msg, UIMSGPriority priority)
	{
		this.msg = msg;
		this.priority = priority;
	}
}
