using UnityEngine;

/// <summary>
/// Base of the equipment and storage slots: a click swaps the slot's item with the one the
/// pointer holds.
/// </summary>

public abstract class UIItemSlot : MonoBehaviour
{
	/// <summary>
	/// The item held by the pointer, one for all slots.
	/// </summary>
	static InvGameItem mHeldItem;

	protected abstract InvGameItem observedItem { get; }

	/// <summary>
	/// Puts the item into the slot and returns what the pointer holds from then on.
	/// </summary>
	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick () { mHeldItem = Replace(mHeldItem); }

	void OnGUI ()
	{
		InvGameItem item = observedItem;
		GUILayout.Label(name + ": " + ((item != null) ? item.name : "empty"));
	}
}
