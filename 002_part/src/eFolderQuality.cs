/// <summary>
/// Folder quality sizes; None is -1 and Small is 0, so qty equals 4.
/// </summary>
public enum eFolderQuality
{
	None = -1,	
	Small,
	Medium,
	Large,
	XLarge,
	qty
}
