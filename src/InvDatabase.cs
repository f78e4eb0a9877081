using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Item templates of one database. IDs run over the databases of the loaded scene in order, so
/// each item of the first one has its list index as ID.
/// </summary>

public class InvDatabase : MonoBehaviour
{
	/// <summary>
	/// The databases of the loaded scene, the first one first.
	/// </summary>
	public static List<InvDatabase> list = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	void Awake () { list.Add(this); }

	void OnDestroy () { list.Remove(this); }

	/// <summary>
	/// The template with that ID, or null where no database holds it.
	/// </summary>
	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in list)
		{
			if (id >= 0 && id < db.items.Count) return db.items[id];
			id -= db.items.Count;
		}
		return null;
	}
}
