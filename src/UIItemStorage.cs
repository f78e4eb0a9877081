using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Items kept by index, one a storage place.
/// </summary>

public class UIItemStorage : MonoBehaviour
{
	Dictionary<int, InvGameItem> mItems = new Dictionary<int, InvGameItem>();

	public InvGameItem GetItem (int index) { return mItems.GetValueOrDefault(index); }

	/// <summary>
	/// Puts the item at the index and returns the one that was there.
	/// </summary>
	public InvGameItem Replace (int index, InvGameItem item)
	{
		InvGameItem prev = GetItem(index);
		mItems[index] = item;
		return prev;
	}
}
