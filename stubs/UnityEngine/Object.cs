// Stand-in for the Unity engine: Object, GameObject, Component, Transform, Behaviour and
// MonoBehaviour, with the lifecycle that the game's scripts rely on (see Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name = "";

		public virtual string name { get { return _name; } set { _name = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other)
		{
			if (other is Object o) return this == o;
			return other == null && IsNull(this);
		}

		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name; }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate((Object)original, position, rotation);
		}

		/// <summary>Clones a whole GameObject (or a component's GameObject) and wakes the copy.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Cloner.Clone(source);
			copy.transform.position = position;
			Engine.Activate(copy);
			if (original is Component c) return copy.GetComponent(c.GetType());
			return copy;
		}

		public static void Destroy(Object obj) { Engine.ScheduleDestroy(obj, 0f); }

		public static void Destroy(Object obj, float t) { Engine.ScheduleDestroy(obj, t); }

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c)) found.Add(c);
			}
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return result;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool awoken;
		readonly Transform _transform;

		/// <summary>
		/// Any string is accepted as a tag here; Unity throws for a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			_transform = new Transform();
			_transform.go = this;
			components.Add(_transform);
			awoken = !Engine.Loading;
			Engine.AddRoot(this);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return !destroyed && active && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Engine.Activate(this);
			if (was && !activeInHierarchy) Engine.Deactivate(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T t) found.Add(t);
			return found.ToArray();
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = _transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (awoken && activeInHierarchy) Engine.Wake(c);
			return c;
		}

		/// <summary>A path from a root object ("Farm/Land"), or a bare name; active objects only.</summary>
		public static GameObject Find(string path)
		{
			string[] parts = path.Trim('/').Split('/');
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
				if (parts.Length == 1) return go;
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i > 0 && t.parent != null && t.parent.name == parts[i - 1]) { t = t.parent; i--; }
				if (i == 0 && t.parent == null) return go;
			}
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
	}

	/// <summary>Position only: world = parent's world + local; rotation and scale are not applied.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Transform parent { get { return _parent; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public void SetParent(Transform p)
		{
			Vector3 world = position;
			bool was = go.activeInHierarchy;
			if (_parent != null) _parent.children.Remove(this); else Engine.RemoveRoot(go);
			_parent = p;
			if (p != null) p.children.Add(this); else Engine.AddRoot(go);
			position = world;
			if (!was && go.activeInHierarchy) Engine.Activate(go);
			if (was && !go.activeInHierarchy) Engine.Deactivate(go);
		}
	}

	public class Behaviour : Component
	{
		[SerializeField] bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			// Turning a behaviour off sends no OnDisable here, unlike Unity, which calls it.
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (value && go.awoken && go.activeInHierarchy && this is MonoBehaviour) Engine.Send(this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(routine);
			coroutines.Add(c);
			Engine.Run(this, c.Step);
			return c;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null) routine.done = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines) c.done = true;
			coroutines.Clear();
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A running routine: each step runs until its next yield; WaitForSeconds waits in scaled time.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		readonly IEnumerator routine;
		internal bool done;
		double resumeAt;
		int yieldFrame;

		internal Coroutine(IEnumerator routine) { this.routine = routine; }

		internal bool Due { get { return !done && Engine.FrameCount > yieldFrame && Engine.Now >= resumeAt - 1e-7; } }

		internal void Step()
		{
			if (done) return;
			done = true;
			if (!routine.MoveNext()) return;
			done = false;
			yieldFrame = Engine.FrameCount;
			// Any other yielded value, a Coroutine included, only resumes on a later frame; Unity
			// waits for a yielded coroutine to finish.
			resumeAt = routine.Current is WaitForSeconds w ? Engine.Now + w.seconds : Engine.Now;
		}
	}

	/// <summary>Copies a GameObject hierarchy the way Unity's serialization does.</summary>
	static class Cloner
	{
		public static GameObject Clone(GameObject source)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component from && !(from is Transform))
					CopyFields(from, (Component)pair.Value, map);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.active = source.active;
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null) copy.transform.SetParent(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.localEulerAngles = source.transform.localEulerAngles;
			foreach (Component c in source.components)
			{
				// iTween components are left out of the copy; Unity clones every component.
				if (c is Transform || c is iTween) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = copy;
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false))
						yield return f;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(from.GetType()))
				f.SetValue(to, Remap(f.GetValue(from), map));
		}

		/// <summary>
		/// Only Unity objects and arrays are remapped; a List or other class-typed field keeps the
		/// source's own instance, while Unity's serialization gives the clone its own list, with
		/// references pointing into the copied hierarchy.
		/// </summary>
		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
			if (value is Array a && !(value is string))
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}
	}
}
