/*
 * Builds and equips a randomized item for each listed ID that InvDatabase can resolve, on an
 * InvEquipment found or added on this object, then destroys this component so it runs once.
 */
using UnityEngine;

/// <summary>
/// Simple example script that instantiates and equips the specified items.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			int choices = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem template = InvDatabase.FindByID(id);

				if (template != null)
				{
					InvGameItem item = new InvGameItem(id, template);

					// Integer Random.Range excludes the maximum, so quality is cast from a value
					// between 0 and 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, choices);
					item.itemLevel = NGUITools.RandomRange(template.minItemLevel, template.maxItemLevel);
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		Destroy(this);
	}
}
