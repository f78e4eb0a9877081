using UnityEngine;

/// <summary>
/// Simple example script that equips a random item from the database when clicked.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	/// <summary>
	/// Picks only from the first database.
	/// </summary>
	void OnClick ()
	{
		if (equipment == null) return;
		var list = InvDatabase.list[0].items;
		if (list.Count == 0) return;

		int choices = 12;
		// The upper bound is exclusive, so the index is always valid.
		int index = Random.Range(0, list.Count);
		InvBaseItem template = list[index];

		// The list index is used as the item ID.
		var item = new InvGameItem(index, template);
		item.quality = (InvGameItem.Quality)Random.Range(0, choices);
		item.itemLevel = NGUITools.RandomRange(template.minItemLevel, template.maxItemLevel);
		equipment.Equip(item);
	}
}
