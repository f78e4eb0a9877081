using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The inventory example's scene: equipping at the start, by click and through the slots.
/// </summary>
public class InventoryTests
{
	/// <summary>
	/// xUnit makes a new instance per test, and field initializers run in order, so the scene
	/// exists before the lookups below find Character and Storage.
	/// </summary>
	readonly Host host = new Host(true);
	readonly string first;
	readonly InvEquipment equipment = GameObject.Find("Character").GetComponent<InvEquipment>();
	readonly UIItemStorage storage = GameObject.Find("Storage").GetComponent<UIItemStorage>();

	/// <summary>
	/// The first frame's output holds the start-up warnings.
	/// </summary>
	public InventoryTests () { first = host.Run("wait 0"); }

	/// <summary>
	/// An ID here is the index into the first database's items.
	/// </summary>
	static InvBaseItem Template (int id) { return InvDatabase.list[0].items[id]; }

	[Fact]
	public void EquipItemsEquipsTheListedItemsThenRemovesItself ()
	{
		// ID 9 resolves to no item; the other listed IDs are still equipped.
		Assert.Contains("Warning: Can't resolve the item ID of 9", first);
		foreach ((InvBaseItem.Slot slot, int id) in new[] { (InvBaseItem.Slot.Weapon, 0), (InvBaseItem.Slot.Body, 2) })
		{
			InvGameItem item = equipment.GetItem(slot);
			Assert.Same(Template(id), item.baseItem);
			Assert.InRange((int)item.quality, 0, 11);
			Assert.InRange(item.itemLevel, item.baseItem.minItemLevel, item.baseItem.maxItemLevel);
		}
		// EquipItems removes itself once it has equipped.
		Assert.Null(equipment.GetComponent<EquipItems>());

		GameObject other = new GameObject("Other");
		// The object has no InvEquipment; the next frame gives it one.
		other.AddComponent<EquipItems>().itemIDs = new[] { 1 };
		host.Run("wait 0");
		Assert.Same(Template(1), other.GetComponent<InvEquipment>().GetItem(InvBaseItem.Slot.Shield).baseItem);
	}

	[Fact]
	public void EquipRandomItemEquipsAnItemOfTheFirstDatabaseOnClick ()
	{
		List<InvBaseItem> items = InvDatabase.list[0].items;
		// The first database holds IDs 0 to 3, so only the pistol is left for the random pick.
		items.RemoveRange(0, 3);
		host.Run("send RandomItem OnClick");
		InvGameItem pistol = equipment.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Equal("Pistol", pistol.name);

		// Without equipment the click must do nothing and not throw.
		GameObject.Find("RandomItem").GetComponent<EquipRandomItem>().equipment = null;
		host.Run("send RandomItem OnClick");
		GameObject.Find("RandomItem").GetComponent<EquipRandomItem>().equipment = equipment;
		// With no items the click keeps the equipped pistol.
		items.Clear();
		host.Run("send RandomItem OnClick");
		Assert.Same(pistol, equipment.GetItem(InvBaseItem.Slot.Weapon));
	}

	[Fact]
	public void AttachmentPointShowsTheModelOfTheEquippedItem ()
	{
		List<Transform> models = GameObject.Find("WeaponPoint").transform.children;
		GameObject rifle = models.Single().gameObject;
		Assert.Equal("RifleModel(Clone)", rifle.name);
		// Equipping another item of the same template keeps the model instance.
		equipment.Equip(new InvGameItem(0, Template(0)));
		Assert.Same(rifle, models.Single().gameObject);
		equipment.Equip(new InvGameItem(3, Template(3)));
		Assert.Equal("PistolModel(Clone)", models.Single().gameObject.name);
		// The replaced model is destroyed, not just detached.
		Assert.DoesNotContain(rifle, GameObject.all);
		equipment.Replace(InvBaseItem.Slot.Weapon, null);
		Assert.Empty(models);
	}

	[Fact]
	public void EquipmentSlotClicksPickUpAndEquipOnlyInTheirOwnSlot ()
	{
		InvGameItem rifle = equipment.GetItem(InvBaseItem.Slot.Weapon);
		// Empty hands pick the rifle up; the shield slot then refuses it.
		Assert.Contains("label WeaponSlot: empty", host.Run("send WeaponSlot OnClick"));
		host.Run("send ShieldSlot OnClick");
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Shield));
		Assert.Contains("label WeaponSlot: Rifle", host.Run("send WeaponSlot OnClick"));
		Assert.Same(rifle, equipment.GetItem(InvBaseItem.Slot.Weapon));
	}

	[Fact]
	public void StorageSlotClicksPickUpSwapAndPutDown ()
	{
		// Slot 0 holds the pistol, 1 the shield, 2 nothing.
		InvGameItem pistol = storage.GetItem(0), shield = storage.GetItem(1);
		host.Run("send Storage0 OnClick");
		Assert.Null(storage.GetItem(0));
		host.Run("send Storage1 OnClick");
		Assert.Same(pistol, storage.GetItem(1));
		host.Run("send Storage2 OnClick");
		Assert.Same(shield, storage.GetItem(2));
	}

	[Fact]
	public void IDsRunOverTheDatabasesOfTheLoadedScene ()
	{
		// IDs run on across databases, so the second's first item is ID 4. Awake is sent by hand
		// to register it.
		InvDatabase second = new GameObject("Second").AddComponent<InvDatabase>();
		second.items.Add(new InvBaseItem { name = "Scope" });
		second.gameObject.SendMessage("Awake");
		Assert.Same(Template(3), InvDatabase.FindByID(3));
		Assert.Same(second.items[0], InvDatabase.FindByID(4));
		Assert.Null(InvDatabase.FindByID(5));
		Assert.Null(InvDatabase.FindByID(-1));
		host.Load(0);
		// Loading a scene empties the database list.
		Assert.Empty(InvDatabase.list);
	}
}
