// Stand-in for the Unity engine: objects, game objects, components, scripts and their messages (not Unity's code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A script made with new has no object: Unity counts it as null.
		internal static bool IsNull(Object o) { return (object)o == null || o.destroyed || (o is Component c && c.go == null); }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		/// <summary>
		/// Gives only the name, unlike Unity, where ToString adds the object's type in parentheses
		/// after the name.
		/// </summary>
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) EngineHost.ScheduleDestroy(obj, t); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// A child object here marks its root to be kept, unlike Unity, which keeps only root
			// objects (or components on them) and just logs a warning when given a child.
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}
		public static Object Instantiate(Object original) { return Cloner.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null, null); }
		/// <summary>
		/// A shallow copy: reference-type fields of the asset, such as a material's dictionaries of
		/// floats and offsets, are shared between the original and the copy, unlike Unity, where an
		/// instantiated asset is an independent copy.
		/// </summary>
		internal virtual Object CloneAsset() { Object o = (Object)MemberwiseClone(); o.destroyed = false; return o; }
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool isAsset, keepOnLoad;
		[NonSerialized] internal int order;
		bool active = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		/// <summary>A Transform-derived type among the components (RectTransform) becomes the object's transform.</summary>
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			Type transformType = Array.Find(components, t => typeof(Transform).IsAssignableFrom(t)) ?? typeof(Transform);
			transform = (Transform)Activator.CreateInstance(transformType, true);
			Attach(transform);
			EngineHost.Register(this);
			foreach (Type t in components) if (t != transformType) AddComponent(t);
		}

		internal void Attach(Component c) { c.go = this; components.Add(c); }

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		/// <summary>True while the object is a live part of the scene (not an asset, not destroyed).</summary>
		internal bool InScene { get { return !destroyed && !transform.root.gameObject.isAsset; } }

		public void SetActive(bool value)
		{
			if (value == active) return;
			List<GameObject> all = new List<GameObject>();
			Collect(all);
			List<bool> before = all.ConvertAll(g => g.activeInHierarchy);
			active = value;
			if (!InScene) return;
			for (int i = 0; i < all.Count; i++)
				if (before[i] != all[i].activeInHierarchy) EngineHost.ActiveChanged(all[i], !before[i]);
		}

		internal void SetActiveRaw(bool value) { active = value; }

		internal void Collect(List<GameObject> list)
		{
			list.Add(this);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Collect(list);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			EngineHost.Added(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (!c.destroyed && c is T t) return t;
			return default(T);
		}
		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in components) if (!c.destroyed && c is T t) list.Add(t);
			return list.ToArray();
		}
		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<GameObject> all = new List<GameObject>();
			Collect(all);
			List<T> list = new List<T>();
			foreach (GameObject g in all)
				if (includeInactive || g.activeInHierarchy) list.AddRange(g.GetComponents<T>());
			return list.ToArray();
		}

		public static GameObject Find(string name)
		{
			// Compares the whole name only, unlike Unity, which also takes a slash-separated
			// hierarchy path. A path such as "Parent/Child" finds nothing here unless an object is
			// named exactly that.
			foreach (GameObject g in EngineHost.SceneObjects) if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}
		/// <summary>
		/// Any tag is accepted, and a tag no object carries gives an empty array, so
		/// FindGameObjectWithTag gives null. Unity instead throws a UnityException when the tag is
		/// not defined in its tag list.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject g in EngineHost.SceneObjects) if (g.tag == tag && g.activeInHierarchy) list.Add(g);
			return list.ToArray();
		}

		/// <summary>Calls the named method on every script of this object, as UnitySendMessage does.</summary>
		public void SendMessage(string methodName, object value)
		{
			if (!EngineHost.SendToScripts(this, methodName, value))
				EngineHost.Print("No script on " + name + " takes the message " + methodName);
		}

		// The Unity 4 shortcuts on GameObject.
		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }

		// The Unity 4 shortcuts.
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value == isEnabled) return;
				isEnabled = value;
				EngineHost.EnabledChanged(this);
			}
		}
		internal bool EnabledRaw { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal float resumeAt;
		internal bool done;
	}
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started;

		public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { EngineHost.CancelInvokes(this, null); }
		public void CancelInvoke(string methodName) { EngineHost.CancelInvokes(this, methodName); }
		public bool IsInvoking(string methodName) { return EngineHost.IsInvoking(this, methodName); }

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	/// <summary>Copies objects as Instantiate does: the whole hierarchy, every serialized field,
	/// references into the copied hierarchy pointed at the copies.</summary>
	static class Cloner
	{
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (IsNullObj(original)) throw new ArgumentException("Instantiate needs an object to copy, not null or a destroyed one");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) return original.CloneAsset();

			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<GameObject> sources = new List<GameObject>();
			source.Collect(sources);
			EngineHost.BeginBuild();
			try
			{
				foreach (GameObject g in sources)
				{
					GameObject copy = new GameObject(g == source ? g.name + "(Clone)" : g.name, g.transform.GetType());
					copy.tag = g.tag;
					copy.layer = g.layer;
					map[g] = copy;
					map[g.transform] = copy.transform;
					foreach (Component c in g.components)
					{
						if (c == g.transform || c.destroyed) continue;
						Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
						copy.Attach(cc);
						map[c] = cc;
					}
				}
				foreach (GameObject g in sources)
				{
					GameObject copy = (GameObject)map[g];
					foreach (Component c in g.components)
					{
						if (c.destroyed) continue;
						Component cc = (Component)map[c];
						CopyFields(c, cc, map);
						if (c is Behaviour b) ((Behaviour)cc).EnabledRaw = b.EnabledRaw;
					}
					if (g != source) copy.transform.SetParent((Transform)map[g.transform.parent], false);
				}
				GameObject root = (GameObject)map[source];
				root.transform.position = position ?? source.transform.position;
				root.transform.rotation = rotation ?? source.transform.rotation;
				foreach (GameObject g in sources)
				{
					GameObject copy = (GameObject)map[g];
					if (!g.activeSelf) copy.SetActiveRaw(false);
					foreach (Component cc in copy.components) if (!(cc is Transform)) EngineHost.Added(cc);
				}
			}
			finally { EngineHost.EndBuild(); }
			return map[original];
		}

		static bool IsNullObj(Object o) { return (object)o == null || o.destroyed; }

		static bool Stop(Type t)
		{
			return t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Object) || t == typeof(object) || t == null;
		}

		static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); !Stop(t); t = t.BaseType)
			{
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized) continue;
					if (!engine && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (!engine && !Serializable(f.FieldType)) continue;
					f.SetValue(dst, CopyValue(f.GetValue(src), map));
				}
			}
		}

		static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsClass && t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t);
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			if (v == null || v is string || v.GetType().IsValueType) return v;
			if (v is Object o) return map.TryGetValue(o, out Object c) ? c : o;
			if (v is Array a)
			{
				Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
				return copy;
			}
			Type t = v.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) list.Add(CopyValue(e, map));
				return list;
			}
			if (t.IsSerializable && !(v is Delegate))
			{
				object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
				for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
					foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsNotSerialized) f.SetValue(copy, CopyValue(f.GetValue(v), map));
				return copy;
			}
			return v;
		}
	}
}
