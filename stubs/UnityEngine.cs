// Stand-in for the UnityEngine object model and player loop: GameObject/Transform tree, components, messages, coroutines; no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public partial class Object
	{
		string m_name;
		internal bool m_destroyed;
		public virtual string name { get { return m_name; } set { m_name = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.m_destroyed; }
		public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && !this; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj, float t = 0) { if (obj) EngineLoop.s_pending.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }
		public static void DestroyImmediate(Object obj) { if (obj) EngineLoop.DestroyNow(obj); }

		public static T Instantiate<T>(T original) where T : Object { return (T)EngineLoop.Clone(original); }
		/// <summary>
		/// Gives only the name. Unity's Object.ToString adds the type in parentheses, as in "Cube
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name; }
	}

	public partial class GameObject : Object
	{
		internal List<Component> m_components = new List<Component>();
		internal bool m_in_scene;
		bool m_active = true;
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool in_scene)
		{
			this.name = name;
			m_in_scene = in_scene;
			m_components.Add(new Transform { m_go = this });
			if (in_scene) EngineLoop.s_roots.Add(this);
		}

		public Transform transform { get { return (Transform)m_components[0]; } }
		public bool activeSelf { get { return m_active; } }
		public bool activeInHierarchy { get { Transform p = transform.parent; return m_active && !m_destroyed && (p != null ? p.gameObject.activeInHierarchy : m_in_scene); } }

		public void SetActive(bool value)
		{
			if (m_active == value) return;
			bool was = activeInHierarchy;
			m_active = value;
			if (was != activeInHierarchy) EngineLoop.Activate(this, value);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_go = this;
			m_components.Add(c);
			if (activeInHierarchy) EngineLoop.Wake(c, true);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return m_components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.m_destroyed); }
		public T[] GetComponents<T>() { return m_components.Where(c => c is T && !c.m_destroyed).Cast<T>().ToArray(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}
		static void Collect<T>(GameObject go, bool inactive, List<T> list)
		{
			if (!inactive && !go.activeInHierarchy) return;
			list.AddRange(go.GetComponents<T>());
			foreach (Transform c in go.transform.m_children) Collect(c.gameObject, inactive, list);
		}

		public static GameObject Find(string name)
		{
			string[] parts = name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length > 1 || name.StartsWith("/"))
			{
				GameObject root = EngineLoop.s_roots.FirstOrDefault(r => r.name == parts[0] && r.activeInHierarchy);
				Transform t = root == null ? null : root.transform.Find(string.Join("/", parts.Skip(1)));
				return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
			}
			foreach (GameObject r in EngineLoop.s_roots.ToArray())
				foreach (Transform t in r.GetComponentsInChildren<Transform>())
					if (t.name == name) return t.gameObject;
			return null;
		}
	}

	public partial class Component : Object
	{
		internal GameObject m_go;
		public GameObject gameObject { get { return m_go; } }
		public Transform transform { get { return m_go.transform; } }
		public override string name { get { return m_go.name; } set { m_go.name = value; } }
		public T GetComponent<T>() { return m_go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return m_go.GetComponents<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return m_go.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_go.GetComponentsInChildren<T>(includeInactive); }
	}

	public partial class Behaviour : Component
	{
		bool m_enabled = true;
		internal bool m_awake, m_on, m_started;
		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value) return;
				m_enabled = value;
				if (m_go.activeInHierarchy) EngineLoop.Wake(this, value);
			}
		}
		public bool isActiveAndEnabled { get { return m_enabled && m_go.activeInHierarchy; } }
	}

	public partial class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// The owner's object is not checked here. On an inactive object the routine still runs
			// to its first yield, and Step ends it on the next frame. Unity instead logs an error
			// and does not start a coroutine on an inactive object.
			Coroutine c = new Coroutine { m_owner = this, m_root = routine };
			c.m_stack.Push(routine);
			EngineLoop.s_coroutines.Add(c);
			c.Tick();
			return c;
		}
		public void StopCoroutine(IEnumerator routine) { foreach (Coroutine c in EngineLoop.s_coroutines) if (c.m_root == routine) c.m_done = true; }
		public void StopAllCoroutines() { foreach (Coroutine c in EngineLoop.s_coroutines) if (c.m_owner == (object)this) c.m_done = true; }
	}

	public partial class YieldInstruction { }
	public sealed partial class WaitForSeconds : YieldInstruction
	{
		internal float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}
	public abstract partial class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}
	public partial class WaitForSecondsRealtime : CustomYieldInstruction
	{
		float m_until;
		public WaitForSecondsRealtime(float time) { m_until = Time.realtimeSinceStartup + time; }
		public override bool keepWaiting { get { return Time.realtimeSinceStartup < m_until; } }
	}
	public sealed partial class WaitWhile : CustomYieldInstruction
	{
		Func<bool> m_predicate;
		public WaitWhile(Func<bool> predicate) { m_predicate = predicate; }
		public override bool keepWaiting { get { return m_predicate(); } }
	}

	public sealed partial class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_root;
		internal Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		internal bool m_done;
		internal int m_frame = -1;
		double m_until;
		Coroutine m_wait;

		internal void Tick()
		{
			m_frame = Time.frameCount;
			if (m_done || (m_wait != null && !m_wait.m_done) || Time.s_time < m_until) return;
			m_wait = null;
			while (m_stack.Count > 0)
			{
				IEnumerator e = m_stack.Peek();
				if (!e.MoveNext()) { m_stack.Pop(); continue; }
				object y = e.Current;
				if (y is WaitForSeconds w) m_until = Time.s_time + w.m_seconds;
				else if (y is Coroutine c) m_wait = c;
				else if (y is IEnumerator n) { m_stack.Push(n); continue; }
				if (m_done) break;
				return;
			}
			m_done = true;
		}
	}

	/// <summary>Stand-in player loop, driven by the host and tests.</summary>
	public static partial class EngineLoop
	{
		internal static List<GameObject> s_roots = new List<GameObject>();
		internal static List<Coroutine> s_coroutines = new List<Coroutine>();
		internal static List<KeyValuePair<Object, float>> s_pending = new List<KeyValuePair<Object, float>>();
		static Dictionary<KeyValuePair<Type, string>, MethodInfo> s_methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		public static IReadOnlyList<GameObject> Roots { get { return s_roots; } }
		public static event Action<float> OnFrame;

		public static void Reset()
		{
			foreach (GameObject r in s_roots) foreach (Transform t in r.GetComponentsInChildren<Transform>(true)) { t.gameObject.m_destroyed = true; foreach (Component c in t.gameObject.m_components) c.m_destroyed = true; }
			s_roots.Clear();
			s_coroutines.Clear();
			s_pending.Clear();
			Time.Reset();
			Input.Reset();
			Resources.s_cache.Clear();
		}

		internal static bool Send(object target, string message, params object[] args)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(target.GetType(), message);
			if (!s_methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = key.Key; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
				s_methods[key] = m;
			}
			if (m == null) return false;
			object r = m.Invoke(target, args);
			if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
			return true;
		}

		// Runs Awake/OnEnable (on) or OnDisable (off) for a behaviour whose object is active.
		internal static void Wake(Component c, bool on)
		{
			Behaviour b = c as Behaviour;
			if (b == null || c.m_destroyed) return;
			if (on && !b.m_awake) { b.m_awake = true; Send(b, "Awake"); }
			if (on && b.enabled && !b.m_on) { b.m_on = true; Send(b, "OnEnable"); }
			else if (!on && b.m_on) { b.m_on = false; Send(b, "OnDisable"); }
		}

		internal static void Activate(GameObject go, bool on)
		{
			foreach (Component c in go.m_components.ToArray()) Wake(c, on);
			foreach (Transform t in go.transform.m_children.ToArray()) if (t.gameObject.activeSelf) Activate(t.gameObject, on);
		}

		static IEnumerable<Behaviour> Live()
		{
			List<Behaviour> list = new List<Behaviour>();
			foreach (GameObject r in s_roots.ToArray()) list.AddRange(r.GetComponentsInChildren<Behaviour>());
			return list.Where(b => b.enabled);
		}

		public static void Step(float dt = 1 / 30f)
		{
			Time.Advance(dt);
			Input.BeginFrame();
			List<Behaviour> live = Live().ToList();
			foreach (Behaviour b in live) if (!b.m_started && b) { b.m_started = true; Send(b, "Start"); }
			foreach (Behaviour b in live) if (b.isActiveAndEnabled) Send(b, "Update");
			foreach (Coroutine c in s_coroutines.ToArray()) if (c.m_owner && c.m_owner.gameObject.activeInHierarchy) { if (c.m_frame != Time.frameCount) c.Tick(); } else c.m_done = true;
			s_coroutines.RemoveAll(c => c.m_done);
			IEnumerable<Behaviour> late = Live(); // animators advancing change no object or behaviour
			foreach (Animator a in late.OfType<Animator>()) a.Advance();
			foreach (Behaviour b in late) if (b.m_started) Send(b, "LateUpdate");
			foreach (Camera cam in Live().OfType<Camera>()) if (cam.targetTexture) cam.Render();
			OnFrame?.Invoke(dt);
			foreach (KeyValuePair<Object, float> p in s_pending.ToArray())
				if (p.Value <= Time.time) { s_pending.Remove(p); if (p.Key) DestroyNow(p.Key); }
			Input.EndFrame();
		}

		public static void Run(float seconds, float dt = 1 / 30f) { RunUntil(() => false, seconds, dt); }
		public static bool RunUntil(Func<bool> done, float maxSeconds, float dt = 1 / 30f)
		{
			for (float t = 0; t < maxSeconds - dt * 0.5f; t += dt) { if (done()) return true; Step(dt); }
			return done();
		}

		internal static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			// Destroying a Transform here destroys its whole GameObject. Unity refuses to destroy
			// a Transform and logs an error instead.
			if (obj is Transform tr) go = tr.gameObject;
			if (go != null)
			{
				if (go.activeInHierarchy) Activate(go, false);
				foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
					foreach (Component c in t.gameObject.m_components) { if (c is MonoBehaviour) Send(c, "OnDestroy"); c.m_destroyed = true; t.gameObject.m_destroyed = true; }
				go.transform.SetParent(null, false);
				s_roots.Remove(go);
				return;
			}
			Component comp = (Component)obj;
			if (comp.gameObject.activeInHierarchy) Wake(comp, false);
			if (comp is MonoBehaviour) Send(comp, "OnDestroy");
			comp.m_destroyed = true;
			comp.gameObject.m_components.Remove(comp);
		}

		// Instantiate: copies the GameObject tree of original, re-pointing references inside it to the copies.
		internal static Object Clone(Object original)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, Object> map = new Dictionary<object, Object>();
			GameObject copy = CloneTree(src, map);
			foreach (Object o in map.Values)
				for (Type t = o.GetType(); t != typeof(Component) && t != typeof(GameObject); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(o) is object v && map.TryGetValue(v, out Object to)) f.SetValue(o, to);
			copy.name = src.name + "(Clone)";
			copy.transform.m_parent = null;
			copy.m_in_scene = true;
			s_roots.Add(copy);
			if (copy.activeInHierarchy) Activate(copy, true);
			return map[original];
		}

		static readonly MethodInfo s_memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static GameObject CloneTree(GameObject src, Dictionary<object, Object> map)
		{
			GameObject go = (GameObject)s_memberwise.Invoke(src, null);
			go.m_components = new List<Component>();
			map[src] = go;
			foreach (Component c in src.m_components)
			{
				// MemberwiseClone copies every field, private and non-serialized ones included. It
				// also shares lists and arrays, such as a UIButton's onClick, between the original
				// and the copy. Unity's Instantiate copies serialized fields deeply and does not
				// copy non-serialized ones.
				Component k = (Component)s_memberwise.Invoke(c, null);
				k.m_go = go;
				if (k is Behaviour b) b.m_awake = b.m_on = b.m_started = false;
				go.m_components.Add(k);
				map[c] = k;
			}
			Transform t = go.transform;
			t.m_children = new List<Transform>();
			foreach (Transform child in src.transform.m_children)
			{
				Transform ct = CloneTree(child.gameObject, map).transform;
				ct.m_parent = t;
				t.m_children.Add(ct);
			}
			return go;
		}
	}
}

namespace UnityEngine
{
	public partial class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal List<Transform> m_children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
		public void SetParent(Transform p, bool worldPositionStays = true)
		{
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			bool was = gameObject.activeInHierarchy;
			if (m_parent != null) m_parent.m_children.Remove(this);
			else EngineLoop.s_roots.Remove(gameObject);
			m_parent = p;
			if (p != null) p.m_children.Add(this);
			else if (!m_destroyed && gameObject.m_in_scene) EngineLoop.s_roots.Add(gameObject);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				localScale = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
			}
			if (was != gameObject.activeInHierarchy) EngineLoop.Activate(gameObject, !was);
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
			return m_parent == null ? v : m_parent.TransformPoint(v);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(localRotation) * ((m_parent == null ? p : m_parent.InverseTransformPoint(p)) - localPosition);
			return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}
		public Vector3 position
		{
			get { return m_parent == null ? localPosition : m_parent.TransformPoint(localPosition); }
			set { localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
			set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { if (worldPosition != position) rotation = Quaternion.LookRotation(worldPosition - position); }

		public int childCount { get { return m_children.Count; } }
		public Transform GetChild(int index) { return m_children[index]; }
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
				if ((t = t.m_children.FirstOrDefault(c => c.name == part)) == null) return null;
			return t;
		}
		public IEnumerator GetEnumerator() { return m_children.ToList().GetEnumerator(); }
	}
}
