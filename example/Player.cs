using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game as a player would, for the console and the tests alike: load a scene, tap an
/// object, press a UI button, drag, wait; and tells what changed on screen since it last asked.
/// </summary>
public static class Player
{
	public const float Step = 0.02f;

	static readonly List<string> events = new List<string>();
	static Dictionary<GameObject, bool> actives = new Dictionary<GameObject, bool>();
	static Dictionary<AudioSource, int> plays = new Dictionary<AudioSource, int>();
	static Dictionary<Text, string> texts = new Dictionary<Text, string>();
	static GameObject sceneRoot;
	static int logged;

	/// <summary>Starts the game in ScenesMenu with PlayerPrefs kept in the named file (null: in memory).</summary>
	public static void Start(string prefsFile)
	{
		Engine.Reset();
		PlayerPrefs.Open(prefsFile);
		Scenes.Register();
		events.Clear();
		texts.Clear();
		logged = 0;
		Load("ScenesMenu");
	}

	public static void Load(string name)
	{
		Engine.LoadScene(name);
		Watch();
	}

	public static void Frame()
	{
		Engine.Frame(Step);
		Watch();
	}

	/// <summary>Frames of 0.02 s for that much game time.</summary>
	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Step); i > 0 && !Engine.QuitRequested; i--) Frame();
	}

	/// <summary>Presses and releases the pointer on the object, a frame each.</summary>
	public static void Tap(string name)
	{
		Engine.Pointer = Find(name).transform.position;
		Engine.Press();
		Frame();
		Engine.Release();
		Frame();
	}

	/// <summary>A UI button: calls the public method of the scene's component, with the pointer over the UI.</summary>
	public static void Press(string button, params object[] args)
	{
		string[] parts = button.Split('.');
		Component target = Component(parts[0]);
		if (target == null) throw new ArgumentException("no " + parts[0] + " in " + Engine.SceneName);
		Engine.PointerOverUI = true;
		try
		{
			target.GetType().GetMethod(parts[1], BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);
			Frame();
		}
		finally { Engine.PointerOverUI = false; }
	}

	/// <summary>
	/// Presses on the object, moves the pointer to x, y over half a second and releases. A placed
	/// object follows the pointer (the camera asset's picking); a shop button gets DragX each frame
	/// (its event trigger); a slider's handle follows the pointer.
	/// </summary>
	public static void Drag(string name, float x, float y)
	{
		GameObject go = Find(name);
		ItemShopController shopButton = go.GetComponent<ItemShopController>();
		SliderTrack slider = go.GetComponent<SliderTrack>();
		Vector3 start = go.transform.position, end = new Vector3(x, y, 0);
		Engine.PointerOverUI = shopButton != null || slider != null;
		try
		{
			Engine.Pointer = start;
			Engine.Press();
			Frame();
			for (int i = 1; i <= 25; i++)
			{
				Engine.Pointer = Vector3.Lerp(start, end, i / 25f);
				if (go.GetComponent<MoveObj>() != null) go.transform.position = Engine.Pointer;
				if (shopButton != null && go.activeInHierarchy) shopButton.DragX();
				if (slider != null && go.activeInHierarchy) slider.DragTo(Engine.Pointer.x);
				Frame();
			}
			Engine.Release();
			Frame();
		}
		finally { Engine.PointerOverUI = false; }
	}

	/// <summary>An object by name, or by path from a root or a named object ("Farm/Land/Land0"; a number picks a child by index).</summary>
	public static GameObject Find(string name)
	{
		string[] parts = name.Split('/');
		List<GameObject> all = Engine.SceneObjects();
		if (parts.Length == 1) return all.FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no object " + name);
		GameObject first = Engine.Roots().FirstOrDefault(g => g.name == parts[0]) ?? all.FirstOrDefault(g => g.name == parts[0]);
		Transform t = first != null ? first.transform : null;
		for (int i = 1; i < parts.Length && t != null; i++)
		{
			Transform next = null;
			for (int c = 0; c < t.childCount && next == null; c++)
				if (t.GetChild(c).name == parts[i]) next = t.GetChild(c);
			int index;
			if (next == null && int.TryParse(parts[i], out index) && index < t.childCount) next = t.GetChild(index);
			t = next;
		}
		if (t == null) throw new ArgumentException("no object " + name);
		return t.gameObject;
	}

	/// <summary>The scene's first component of the named type.</summary>
	public static Component Component(string typeName)
	{
		foreach (GameObject go in Engine.SceneObjects())
			foreach (Component c in go.GetComponents<Component>())
				if (c.GetType().Name == typeName) return c;
		return null;
	}

	public static T Get<T>() where T : Component { return (T)Component(typeof(T).Name); }

	/// <summary>Notes scene loads (each load destroys the scene's first object, also when it loads the same scene), and takes a new baseline of the new scene's objects.</summary>
	static void Watch()
	{
		if (sceneRoot != null) return;
		sceneRoot = Engine.Roots().FirstOrDefault();
		events.Add("scene: " + Engine.SceneName);
		List<GameObject> all = Engine.SceneObjects();
		actives = all.ToDictionary(g => g, g => g.activeSelf);
		plays = all.SelectMany(g => g.GetComponents<AudioSource>()).ToDictionary(a => a, a => a.playCount);
	}

	/// <summary>What changed on screen since the last call: scenes, texts, objects, sounds, log lines.</summary>
	public static List<string> Changes()
	{
		List<string> lines = new List<string>(events);
		events.Clear();
		List<GameObject> all = Engine.SceneObjects();
		foreach (Text t in all.SelectMany(g => g.GetComponents<Text>()))
		{
			string before;
			if (texts.TryGetValue(t, out before) ? before != t.text : t.text != "") lines.Add("text " + Path(t.gameObject) + ": " + t.text.Replace("\n", "\\n"));
			texts[t] = t.text;
		}
		foreach (GameObject g in all)
		{
			bool before;
			if (actives.TryGetValue(g, out before) && before != g.activeSelf) lines.Add((g.activeSelf ? "on: " : "off: ") + Path(g));
			actives[g] = g.activeSelf;
		}
		foreach (AudioSource a in all.SelectMany(g => g.GetComponents<AudioSource>()))
		{
			int before;
			plays.TryGetValue(a, out before);
			if (a.playCount != before && a.played != null) lines.Add("sound: clip " + a.played.name + " on " + a.name);
			plays[a] = a.playCount;
		}
		for (; logged < Engine.Log.Count; logged++) lines.Add("log: " + Engine.Log[logged]);
		return lines;
	}

	public static string Path(GameObject g)
	{
		string path = g.name;
		for (Transform t = g.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
		return path;
	}

	/// <summary>The object: flags, place, looks, each behaviour's fields and its children.</summary>
	public static string Show(string name)
	{
		GameObject go = Find(name);
		List<string> lines = new List<string>();
		lines.Add(Path(go) + (go.activeSelf ? " (on)" : " (off)") + " tag " + go.tag + " position " + go.transform.position + " scale " + go.transform.localScale);
		SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
		if (sr != null) lines.Add("  sprite " + Value(sr.sprite) + ", colour " + sr.color + ", order " + sr.sortingOrder);
		Animator anim = go.GetComponent<Animator>();
		if (anim != null) lines.Add("  animator " + (anim.enabled ? "on" : "off") + ", last trigger " + Value(anim.lastTrigger));
		foreach (AudioSource a in go.GetComponents<AudioSource>()) lines.Add("  audio volume " + Value(a.volume) + ", clip " + Value(a.clip));
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			List<string> fields = new List<string>();
			for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) fields.Add(f.Name + "=" + Value(f.GetValue(mb)));
			lines.Add("  " + mb.GetType().Name + ": " + string.Join(", ", fields));
		}
		for (int i = 0; i < go.transform.childCount; i++)
		{
			GameObject child = go.transform.GetChild(i).gameObject;
			lines.Add("  child " + i + " " + child.name + (child.activeSelf ? " (on)" : " (off)"));
		}
		return string.Join("\n", lines);
	}

	static string Value(object v)
	{
		if (v == null || v is UnityEngine.Object o && o == null) return "null";
		if (v is string s) return "\"" + s.Replace("\n", "\\n") + "\"";
		if (v is UnityEngine.Object obj) return obj.name;
		if (v is ICollection list) return "[" + list.Count + "]";
		return Convert.ToString(v, CultureInfo.InvariantCulture);
	}
}
