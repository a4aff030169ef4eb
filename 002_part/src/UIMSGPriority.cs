/// <summary>
/// Priority of an in-game message, lowest first: a message shows over the current one only at
/// the same or a higher priority, and only P4 and up wait in the queue.
/// </summary>
public enum UIMSGPriority
{
	P1 = 1,
	P2,
	P3,
	P4,
	P5,
	P6,
	P7,
	P8,
	P9
}
