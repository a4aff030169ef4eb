/// <summary>
/// Doubly linked list items expose settable previous and next links.
/// </summary>
public interface IEZLinkedListItem<T>
{
	T prev { get; set; }
	T next { get; set; }
}
