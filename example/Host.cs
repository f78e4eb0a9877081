using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds each scene in code, as a scene file would hold it, runs the frame
/// loop on commands typed on standard input, and prints what the engine would show.
/// </summary>
public class Host
{
	const float FrameTime = 0.1f;

	static readonly System.Type[] levels = { typeof(Menucomplete), typeof(TimerClass), typeof(TimerClass1), typeof(TimerClass2), typeof(TimerClass3), typeof(TimerClass4) };

	HashSet<GameObject> started = new HashSet<GameObject>();
	string screen, objects;

	public static void Main (string[] args)
	{
		Host host = new Host(args.Length > 0 && args[0] == "inventory");
		System.Console.Write(host.Run("wait 0"));
		string line;
		while (!Application.quitting && (line = System.Console.ReadLine()) != null) System.Console.Write(host.Run(line));
		PlayerPrefs.Save();
	}

	public Host (bool inventory)
	{
		Time.deltaTime = FrameTime;
		if (inventory) Load(BuildInventory);
		else Load(0);
	}

	/// <summary>
	/// Puts scene n in place of the one loaded: 0 is the start menu, 1 to 5 the levels.
	/// </summary>
	public void Load (int level)
	{
		Application.loadedLevel = level;
		Load(() => {
			Add(new GameObject(levels[level].Name), levels[level]);
			if (level == 0) new GameObject("Camera").AddComponent<takeScreenShot>();
		});
	}

	void Load (System.Action build)
	{
		foreach (GameObject go in GameObject.all.ToArray()) if (go.transform.parent == null) Object.Destroy(go);
		started.Clear();
		build();
		foreach (GameObject go in GameObject.all.ToArray()) go.SendMessage("Awake");
	}

	/// <summary>
	/// Adds the script with its inspector fields filled by their type, the same way for every script.
	/// </summary>
	static Component Add (GameObject go, System.Type type)
	{
		Component c = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
		foreach (var f in type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
		{
			System.Type t = f.FieldType;
			if (t == typeof(Texture)) f.SetValue(c, new Texture { name = f.Name });
			else if (t == typeof(GUIStyle)) f.SetValue(c, new GUIStyle { name = f.Name });
			else if (t == typeof(GUISkin)) f.SetValue(c, new GUISkin { customStyles = Enumerable.Range(0, 14).Select(i => new GUIStyle { name = i.ToString() }).ToArray() });
			else if (t == typeof(GameObject)) f.SetValue(c, new GameObject(f.Name));
			else if (t.IsSubclassOf(typeof(Component))) f.SetValue(c, Add(new GameObject(f.Name), t));
		}
		return c;
	}

	/// <summary>
	/// The inventory example: a database, a character that equips some of its items, the slots that
	/// show them and a storage.
	/// </summary>
	static void BuildInventory ()
	{
		InvDatabase db = new GameObject("Database").AddComponent<InvDatabase>();
		string[] names = { "Rifle", "Shield", "Vest", "Pistol" };
		InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body, InvBaseItem.Slot.Weapon };
		for (int i = 0; i < names.Length; ++i)
		{
			db.items.Add(new InvBaseItem { name = names[i], slot = slots[i], minItemLevel = i + 1, maxItemLevel = i + 10, attachment = new GameObject(names[i] + "Model") });
		}

		GameObject character = new GameObject("Character");
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		character.AddComponent<EquipItems>().itemIDs = new[] { 0, 2, 9 };
		new GameObject("RandomItem").AddComponent<EquipRandomItem>().equipment = equipment;

		foreach (InvBaseItem.Slot slot in slots.Distinct())
		{
			GameObject point = new GameObject(slot + "Point");
			point.transform.parent = character.transform;
			point.AddComponent<InvAttachmentPoint>().slot = slot;
			UIEquipmentSlot ui = new GameObject(slot + "Slot").AddComponent<UIEquipmentSlot>();
			ui.equipment = equipment;
			ui.slot = slot;
		}

		UIItemStorage storage = new GameObject("Storage").AddComponent<UIItemStorage>();
		storage.Replace(0, new InvGameItem(3, db.items[3]));
		storage.Replace(1, new InvGameItem(1, db.items[1]));
		for (int i = 0; i < 3; ++i)
		{
			UIStorageSlot ui = new GameObject("Storage" + i).AddComponent<UIStorageSlot>();
			ui.storage = storage;
			ui.slot = i;
		}
	}

	/// <summary>
	/// Runs one command and the frames after it; returns what the engine reported, then the screen
	/// and the scene's objects where they changed.
	/// </summary>
	public string Run (string command)
	{
		string[] w = command.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		string kind = (w.Length > 0) ? w[0] : "";
		float x, y;
		int n;
		KeyCode key;
		if (kind == "key" && w.Length == 2 && System.Enum.TryParse(w[1], out key)) Input.key = key;
		else if (kind == "click" && w.Length == 3 && float.TryParse(w[1], out x) && float.TryParse(w[2], out y)) GUI.click = (x, y);
		else if (kind == "wait" && w.Length == 2 && float.TryParse(w[1], out x)) frames = System.Math.Max(1, (int)System.Math.Ceiling(x / FrameTime));
		else if (kind == "died" && w.Length == 2 && int.TryParse(w[1], out n)) Status.died = n;
		else if (kind == "send" && w.Length == 3)
		{
			GameObject go = GameObject.Find(w[1]);
			if (go == null) return "no object named " + w[1] + "\n";
			go.SendMessage(w[2]);
		}
		else return "unknown command: " + command + " (key NAME, click X Y, wait SECONDS, died N, send OBJECT MESSAGE)\n";

		for (int i = 0; i < frames; ++i) Frame();

		StringBuilder o = new StringBuilder();
		foreach (string line in Debug.lines) o.AppendLine(line);
		Debug.lines.Clear();
		string s = "screen:\n" + string.Concat(GUI.drawn.Select(d => "  " + d.call + ((d.rect is Rect r) ? $" at {r.x:0} {r.y:0} {r.width:0}x{r.height:0}" : "") + "\n"));
		if (s != screen) o.Append(screen = s);
		StringBuilder t = new StringBuilder("objects:\n");
		foreach (GameObject go in GameObject.all) if (go.transform.parent == null) Tree(t, go.transform, "  ");
		if (t.ToString() != objects) o.Append(objects = t.ToString());
		return o.ToString();
	}

	/// <summary>
	/// Start once before the first Update, then Update on each active object, then one OnGUI pass;
	/// a scene that Application.LoadLevel asked for is put in place after the frame.
	/// </summary>
	void Frame ()
	{
		GUI.drawn.Clear();
		List<GameObject> active = GameObject.all.FindAll(go => go.activeSelf);
		foreach (GameObject go in active) if (started.Add(go)) go.SendMessage("Start");
		foreach (GameObject go in active) go.SendMessage("Update");
		foreach (GameObject go in active) go.SendMessage("OnGUI");
		Input.key = null;
		GUI.click = null;
		if (Application.levelToLoad < 0) return;
		Load(Application.levelToLoad);
		Debug.Log("loaded level " + Application.levelToLoad);
		Application.levelToLoad = -1;
	}

	static void Tree (StringBuilder o, Transform t, string indent)
	{
		o.Append(indent).Append(t.gameObject.name).AppendLine(t.gameObject.activeSelf ? "" : " (inactive)");
		foreach (Transform child in t.children) Tree(o, child, indent + "  ");
	}
}
