using System.Collections;

/// <summary>
/// Orders local score records (RecordTemplate) best first: higher score before lower.
/// </summary>
public class RecordListSorter : IComparer
{
	public int Compare(object x, object y)
	{
		return ((RecordTemplate)y).score.CompareTo(((RecordTemplate)x).score);
	}
}
