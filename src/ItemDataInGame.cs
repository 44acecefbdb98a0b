/// <summary>
/// A plain data holder carrying one item name string.
/// </summary>
public class ItemDataInGame
{
	public string itemName;
}
