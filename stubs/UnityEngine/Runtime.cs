// Stand-in for the rest of the Unity engine that the scripts call: Time, Input, Camera, 2D physics,
// renderers, Animator, audio, assets, PlayerPrefs, Application, Resources, Debug, attributes and
// AndroidJavaObject. Nothing is drawn or heard; each keeps the values the scripts read back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.Pointer; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.MouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.MouseUp; }
	}

	/// <summary>Screen and world coordinates are the same numbers.</summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				Camera any = null;
				foreach (GameObject go in Engine.SceneObjects())
				{
					Camera c = go.activeInHierarchy ? go.GetComponent<Camera>() : null;
					if (c == null) continue;
					if (go.tag == "MainCamera") return c;
					if (any == null) any = c;
				}
				return any;
			}
		}

		public Ray ScreenPointToRay(Vector3 p) { return new Ray(new Vector3(p.x, p.y, transform.position.z), Vector3.forward); }
		public Vector3 ScreenToWorldPoint(Vector3 p) { return p; }
	}

	/// <summary>A box centred on the object's world position.</summary>
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 size = Vector2.one;

		internal bool Live { get { return !destroyed && enabled && go.activeInHierarchy; } }

		internal bool Holds(Vector2 p)
		{
			Vector3 c = transform.position;
			return Math.Abs(p.x - c.x) <= size.x / 2 && Math.Abs(p.y - c.y) <= size.y / 2;
		}

		internal bool Overlaps(Collider2D o)
		{
			Vector3 a = transform.position, b = o.transform.position;
			return Math.Abs(a.x - b.x) < (size.x + o.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + o.size.y) / 2;
		}
	}

	public class BoxCollider2D : Collider2D { }

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		internal static void Clear() { touching = new HashSet<(Collider2D, Collider2D)>(); }

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			return new RaycastHit2D { collider = Pick(origin) };
		}

		/// <summary>The collider under the point nearest the camera: largest sorting order, then last in the scene.</summary>
		internal static Collider2D Pick(Vector2 point)
		{
			Collider2D best = null;
			int bestOrder = int.MinValue;
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (go.layer == 2) continue;
				Collider2D c = go.GetComponent<Collider2D>();
				if (c == null || !c.Live || !c.Holds(point)) continue;
				Renderer r = go.GetComponent<Renderer>();
				int order = r != null ? r.sortingOrder : 0;
				if (order >= bestOrder) { best = c; bestOrder = order; }
			}
			return best;
		}

		/// <summary>OnTriggerStay2D to both sides of each overlapping pair with a trigger; OnTriggerExit2D when one ends.</summary>
		internal static void Step(List<GameObject> objects)
		{
			List<Collider2D> live = new List<Collider2D>();
			foreach (GameObject go in objects)
			{
				Collider2D c = go.GetComponent<Collider2D>();
				if (c != null && c.Live) live.Add(c);
			}
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if ((live[i].isTrigger || live[j].isTrigger) && live[i].Overlaps(live[j]))
						now.Add((live[i], live[j]));
			foreach ((Collider2D a, Collider2D b) in now)
			{
				Engine.SendAll(a.gameObject, "OnTriggerStay2D", b);
				Engine.SendAll(b.gameObject, "OnTriggerStay2D", a);
			}
			foreach ((Collider2D a, Collider2D b) in touching)
			{
				if (now.Contains((a, b))) continue;
				if (a.Live) Engine.SendAll(a.gameObject, "OnTriggerExit2D", b);
				if (b.Live) Engine.SendAll(b.gameObject, "OnTriggerExit2D", a);
			}
			touching = now;
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	/// <summary>Keeps the last trigger set; no clip plays.</summary>
	public class Animator : Behaviour
	{
		public string lastTrigger;

		public void SetTrigger(string name) { lastTrigger = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		/// <summary>The clip last played and how many times Play was called.</summary>
		public AudioClip played;
		public int playCount;

		public void Play()
		{
			played = clip;
			playCount++;
		}
	}

	/// <summary>A named blank placeholder for a sound.</summary>
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>A named blank placeholder for an image.</summary>
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	/// <summary>Values kept in a file that the host names (Open), or in memory only.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;
		static bool dirty;

		public static void Open(string path)
		{
			file = path;
			values.Clear();
			dirty = false;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				if (parts[1] == "i") values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
				else values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
			}
		}

		internal static void Flush()
		{
			if (!dirty || file == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in values)
				lines.Add(pair.Key + "\t" + (pair.Value is int ? "i" : "f") + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines(file, lines);
			dirty = false;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return values.TryGetValue(key, out v) && v is float f ? f : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; dirty = true; }
		public static void SetFloat(string key, float value) { values[key] = value; dirty = true; }
		public static void DeleteAll() { values.Clear(); dirty = true; }
		public static void Save() { Flush(); }
	}

	public enum SystemLanguage { English, Vietnamese }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		static NetworkReachability? reachability;

		/// <summary>Follows the system's UI culture ("vi" gives Vietnamese); the host or a test may set it.</summary>
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguageOfCulture();

		internal static SystemLanguage SystemLanguageOfCulture()
		{
			return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "vi" ? SystemLanguage.Vietnamese : SystemLanguage.English;
		}

		/// <summary>NotReachable unless a network interface other than loopback is up; a test may set it.</summary>
		public static NetworkReachability internetReachability
		{
			get
			{
				if (reachability.HasValue) return reachability.Value;
				foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
					if (n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
						return NetworkReachability.ReachableViaLocalAreaNetwork;
				return NetworkReachability.NotReachable;
			}
			set { reachability = value; }
		}

		internal static void ForgetReachability() { reachability = null; }

		public static void LoadLevel(string name) { Engine.RequestScene(name); }

		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			GameObject prefab = Engine.Prefab(path);
			return prefab != null && systemTypeInstance.IsInstanceOfType(prefab) ? prefab : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log.Add(Convert.ToString(message, CultureInfo.InvariantCulture)); }
	}

	/// <summary>The Java side is a stand-in that the caller hands in: a function per method name.</summary>
	public class AndroidJavaObject
	{
		readonly IDictionary<string, Func<object[], object>> java;

		public AndroidJavaObject(IDictionary<string, Func<object[], object>> java) { this.java = java; }

		public void Call(string methodName, params object[] args) { java[methodName](args); }

		public T Call<T>(string methodName, params object[] args) { return (T)java[methodName](args); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class HelpURLAttribute : Attribute
	{
		public HelpURLAttribute(string url) { }
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The registry of scene builders that Application.LoadLevel uses.</summary>
	public static class SceneManager
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

		public static void Register(string name, Action build) { builders[name] = build; }

		internal static void Build(string name) { builders[name](); }
	}
}
