using UnityEngine;

/// <summary>
/// Item template: what every item made from it shares.
/// </summary>

[System.Serializable]
public class InvBaseItem
{
	public enum Slot
	{
		None,
		Weapon,
		Shield,
		Body,
	}

	public string name;
	public Slot slot;
	public int minItemLevel;
	public int maxItemLevel;

	/// <summary>
	/// Model shown at the attachment point of this item's slot while it is equipped.
	/// </summary>
	public GameObject attachment;
}
