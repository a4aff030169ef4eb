/// <summary>
/// Empty type with no members; nothing in the shown code reads it.
/// </summary>
public class StoreKitProduct
{
}
