using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a character wears, one item a slot, shown by the attachment points under it.
/// </summary>

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem GetItem (InvBaseItem.Slot slot) { return mItems.GetValueOrDefault(slot); }

	/// <summary>
	/// Puts the item into the slot and returns the one that was there. An item of another slot is
	/// handed back unchanged.
	/// </summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;

		foreach (InvAttachmentPoint ip in GetComponentsInChildren<InvAttachmentPoint>())
		{
			if (ip.slot == slot) ip.Attach((item != null) ? item.baseItem.attachment : null);
		}
		return prev;
	}

	public InvGameItem Equip (InvGameItem item) { return Replace(item.baseItem.slot, item); }
}
