// Stand-in for the Unity engine's player loop. Not part of Unity's API: the host (example/ and the
// tests) builds scenes through SceneManager.Register, registers prefabs, sets the pointer and runs
// frames here. The engine's state is static, so only one game runs at a time.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> roots = new List<GameObject>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static string pendingScene;
		static bool pressPending, releasePending;
		static GameObject pressed;

		internal static double Now;
		internal static int FrameCount;
		internal static bool MouseDown, MouseUp;

		/// <summary>True while a scene is being built: no Awake or OnEnable until it is complete.</summary>
		public static bool Loading { get; internal set; }
		public static string SceneName { get; private set; }
		public static bool QuitRequested { get; internal set; }
		public static Vector3 Pointer { get; set; }
		/// <summary>Set by the host while it presses a UI button.</summary>
		public static bool PointerOverUI { get; set; }
		/// <summary>Debug.Log lines and exceptions thrown by scripts, in order.</summary>
		public static readonly List<string> Log = new List<string>();

		/// <summary>Forgets every object, prefab, saved value and timer.</summary>
		public static void Reset()
		{
			foreach (GameObject root in roots.ToArray()) DestroyNow(root);
			roots.Clear();
			prefabs.Clear();
			destroys.Clear();
			Log.Clear();
			pendingScene = null;
			SceneName = null;
			pressed = null;
			pressPending = releasePending = MouseDown = MouseUp = false;
			PointerOverUI = false;
			QuitRequested = false;
			Now = 0;
			FrameCount = 0;
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Physics2D.Clear();
			PlayerPrefs.Open(null);
			Application.systemLanguage = Application.SystemLanguageOfCulture();
			Application.ForgetReachability();
			Random.InitState(Environment.TickCount);
		}

		/// <summary>Runs the host's code that makes prefabs: like a scene being built, nothing wakes.</summary>
		public static void BuildAssets(Action build)
		{
			Loading = true;
			try { build(); }
			finally { Loading = false; }
		}

		public static void RegisterPrefab(string name, GameObject prefab)
		{
			RemoveRoot(prefab);
			prefabs[name] = prefab;
		}

		internal static GameObject Prefab(string name)
		{
			GameObject prefab;
			return prefabs.TryGetValue(name, out prefab) ? prefab : null;
		}

		/// <summary>Destroys the current scene at once and builds the named one.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (GameObject root in roots.ToArray()) DestroyNow(root);
			roots.Clear();
			destroys.Clear();
			pressed = null;
			Physics2D.Clear();
			Loading = true;
			try { SceneManager.Build(name); }
			finally { Loading = false; }
			SceneName = name;
			foreach (GameObject root in roots.ToArray())
				if (root.activeInHierarchy) Activate(root);
		}

		internal static void RequestScene(string name) { pendingScene = name; }

		public static void Press() { pressPending = true; }
		public static void Release() { releasePending = true; }

		/// <summary>One frame: Start, triggers, mouse messages, Update, coroutines, then destroys and scene loads.</summary>
		public static void Frame(float step)
		{
			FrameCount++;
			Time.deltaTime = step * Time.timeScale;
			Now += Time.deltaTime;
			Time.time = (float)Now;
			MouseDown = pressPending;
			MouseUp = releasePending;
			pressPending = releasePending = false;

			List<GameObject> objects = SceneObjects();
			foreach (MonoBehaviour mb in Behaviours(objects))
			{
				if (mb.enabled && mb.awoken && !mb.started && mb.go.activeInHierarchy)
				{
					mb.started = true;
					Send(mb, "Start");
				}
			}
			Physics2D.Step(objects);
			if (MouseDown)
			{
				Collider2D hit = Physics2D.Pick(Pointer);
				pressed = hit != null ? hit.gameObject : null;
				if (pressed != null) SendAll(pressed, "OnMouseDown");
			}
			if (MouseUp && pressed != null)
			{
				SendAll(pressed, "OnMouseUp");
				pressed = null;
			}
			// Unlike Unity, a frame here sends no LateUpdate, OnMouseDrag or OnMouseUpAsButton.
			foreach (MonoBehaviour mb in Behaviours(objects))
				if (mb.started && mb.enabled && !mb.destroyed && mb.go.activeInHierarchy) Send(mb, "Update");
			foreach (MonoBehaviour mb in Behaviours(objects))
			{
				foreach (Coroutine c in mb.coroutines.ToArray())
				{
					if (mb.destroyed || !mb.go.activeInHierarchy) c.done = true;
					else if (c.Due) Run(mb, c.Step);
				}
				mb.coroutines.RemoveAll(c => c.done);
			}
			EndOfFrame();
			MouseDown = MouseUp = false;
		}

		static void EndOfFrame()
		{
			for (int i = 0; i < destroys.Count; i++)
			{
				if (destroys[i].Value <= Now + 1e-7)
				{
					DestroyNow(destroys[i].Key);
					destroys.RemoveAt(i--);
				}
			}
			PlayerPrefs.Flush();
			if (pendingScene != null) LoadScene(pendingScene);
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (obj == null) return;
			destroys.Add(new KeyValuePair<Object, double>(obj, t > 0 ? Now + t : double.MinValue));
		}

		/// <summary>
		/// Destroying here only stops coroutines and marks objects destroyed; Unity would also send
		/// OnDisable and OnDestroy.
		/// </summary>
		static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject go)
			{
				Transform parent = go.transform.parent;
				if (parent != null) parent.children.Remove(go.transform); else roots.Remove(go);
				foreach (GameObject g in Subtree(go))
				{
					foreach (Component c in g.components)
					{
						if (c is MonoBehaviour mb) mb.StopAllCoroutines();
						c.destroyed = true;
					}
					g.destroyed = true;
				}
			}
			else if (obj is Component c)
			{
				c.go.components.Remove(c);
				if (c is MonoBehaviour mb) mb.StopAllCoroutines();
				c.destroyed = true;
			}
		}

		internal static void AddRoot(GameObject go) { roots.Add(go); }
		internal static void RemoveRoot(GameObject go) { roots.Remove(go); }

		/// <summary>Every object of the scene, depth first in sibling order.</summary>
		public static List<GameObject> SceneObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject root in roots) list.AddRange(Subtree(root));
			return list;
		}

		public static List<GameObject> Roots() { return new List<GameObject>(roots); }

		static List<GameObject> Subtree(GameObject go)
		{
			List<GameObject> list = new List<GameObject>();
			Stack<Transform> stack = new Stack<Transform>();
			stack.Push(go.transform);
			while (stack.Count > 0)
			{
				Transform t = stack.Pop();
				list.Add(t.gameObject);
				for (int i = t.children.Count - 1; i >= 0; i--) stack.Push(t.children[i]);
			}
			return list;
		}

		static IEnumerable<MonoBehaviour> Behaviours(List<GameObject> objects)
		{
			foreach (GameObject go in objects)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb) yield return mb;
		}

		/// <summary>Awake (once) and OnEnable for every object of the subtree that is now active.</summary>
		internal static void Activate(GameObject go)
		{
			if (Loading || go.destroyed || !go.activeInHierarchy) return;
			foreach (GameObject g in Subtree(go))
			{
				if (!g.activeInHierarchy) continue;
				g.awoken = true;
				foreach (Component c in g.components.ToArray()) Wake(c);
			}
		}

		internal static void Wake(Component c)
		{
			if (!(c is MonoBehaviour mb) || Loading) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Send(mb, "Awake");
			}
			if (mb.enabled && mb.go.activeInHierarchy) Send(mb, "OnEnable");
		}

		/// <summary>
		/// Deactivating here only stops coroutines; Unity also sends OnDisable to the enabled
		/// behaviours.
		/// </summary>
		internal static void Deactivate(GameObject go)
		{
			if (Loading) return;
			foreach (GameObject g in Subtree(go))
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour mb && mb.awoken) mb.StopAllCoroutines();
		}

		internal static void SendAll(GameObject go, string message, params object[] args)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) Send(mb, message, args);
		}

		/// <summary>Calls a message method found by name (any access, also in base classes).</summary>
		internal static void Send(Component target, string message, params object[] args)
		{
			MethodInfo m = FindMessage(target.GetType(), message, args.Length);
			if (m != null) Run(target, () => m.Invoke(target, args));
		}

		static MethodInfo FindMessage(Type type, string message, int count)
		{
			string key = type.FullName + "." + message + "/" + count;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == message && m.GetParameters().Length == count) { found = m; break; }
			methods[key] = found;
			return found;
		}

		internal static void Run(Component target, Action action)
		{
			try { action(); }
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				Log.Add("Exception in " + target.GetType().Name + " on " + target.name + ": " + inner);
			}
		}
	}
}
