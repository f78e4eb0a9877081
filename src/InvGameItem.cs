/// <summary>
/// One item in the game, made from a template with its own quality and level.
/// </summary>

public class InvGameItem
{
	public enum Quality
	{
		Junk,
		Poor,
		Common,
		Fine,
		Good,
		Superior,
		Rare,
		Heirloom,
		Masterwork,
		Ancient,
		Mythic,
		Legendary,
	}

	int mID;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem (int id, InvBaseItem baseItem)
	{
		mID = id;
		this.baseItem = baseItem;
	}

	public string name { get { return baseItem.name; } }
}
