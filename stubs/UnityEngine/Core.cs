// A stand-in for the Unity engine: objects, components, the script life cycle and the transform
// hierarchy, doing plainly what Unity does for the game's scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name = "";
		public virtual string name { get => _name; set => _name = value; }

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static implicit operator bool(Object o) => !IsNull(o);
		internal Object CopyOf() => (Object)MemberwiseClone();
		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
		public override int GetHashCode() => base.GetHashCode();
		/// <summary>
		/// Gives the bare name, where Unity's ToString adds the type in parentheses, as "Cube
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() => name;

		public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Engine.Clone(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}
		public static void Destroy(Object obj, float t = 0f) => Engine.ScheduleDestroy(obj, t);
		public static Object[] FindObjectsOfType(Type type) =>
			Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => type == typeof(GameObject) ? new Object[] { g } : g.GetComponents(type)).ToArray();
		public static void DontDestroyOnLoad(Object target) => Engine.Keep(target is GameObject g ? g : ((Component)target).gameObject);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.Objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Engine.ActivationChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy) Engine.Woken(c);
			return c;
		}
		public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		public T[] GetComponents<T>() where T : class => GetComponents(typeof(T)).Cast<T>().ToArray();
		public Component[] GetComponents(Type type) => components.Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray();

		/// <summary>An active object by name.</summary>
		public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public void SendMessage(string methodName, object value = null)
		{
			bool found = false;
			foreach (var b in components.OfType<MonoBehaviour>().ToArray())
				found |= Engine.Call(b, methodName, value);
			if (!found) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() where T : class => gameObject.GetComponents<T>();
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get => _enabled;
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (gameObject.activeInHierarchy && this is MonoBehaviour m) Engine.Call(m, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<(string method, float at, float rate)> invokes = new List<(string, float, float)>();
		internal List<(IEnumerator routine, float at)> coroutines = new List<(IEnumerator, float)>();

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			if (Engine.Find(GetType(), methodName) == null)
			{
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			invokes.Add((methodName, Time.time + time, repeatRate));
		}
		public void CancelInvoke() => invokes.Clear();
		public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.method == methodName);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.Advance(this, routine);
			return new Coroutine();
		}
	}

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		Transform _parent;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal void RemoveChild(Transform t) => children.Remove(t);
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

		public Transform parent
		{
			get => _parent;
			set => SetParent(value);
		}

		/// <summary>Keeps the world position, rotation and scale, as Unity does.</summary>
		public void SetParent(Transform value, bool worldPositionStays = true)
		{
			Vector3 p = position, s = lossyScale;
			Quaternion r = rotation;
			bool was = gameObject.activeInHierarchy;
			_parent?.children.Remove(this);
			_parent = value;
			value?.children.Add(this);
			if (worldPositionStays)
			{
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScale = new Vector3(s.x / ps.x, s.y / ps.y, s.z / ps.z);
				rotation = r;
				position = p;
			}
			if (was != gameObject.activeInHierarchy) Engine.ActivationChanged(gameObject, !was);
		}

		public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);

		public Vector3 position
		{
			get => _parent == null ? localPosition : _parent.position + _parent.rotation * Vector3.Scale(_parent.lossyScale, localPosition);
			set
			{
				if (_parent == null) { localPosition = value; return; }
				Vector3 d = Quaternion.Inverse(_parent.rotation) * (value - _parent.position), s = _parent.lossyScale;
				localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get => _parent == null ? localRotation : _parent.rotation * localRotation;
			set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public void Translate(Vector3 translation, Space relativeTo = Space.Self) =>
			position += relativeTo == Space.World ? translation : TransformDirection(translation);
		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
	}

	/// <summary>
	/// The host's side of the stand-in: scenes built by registered builders, frames, collisions and
	/// the log.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool building;
		internal static string pendingScene;

		/// <summary>Everything Debug logged, in order; errors start with "Error: ".</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>Exceptions thrown by scripts, which Unity logs and survives.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static bool Echo = true;

		/// <summary>Any object by name, shown or hidden, for the host.</summary>
		public static GameObject Named(string name) => Objects.Find(g => g.name == name);

		public static void RegisterScene(string name, Action build) => scenes[name] = build;
		public static bool HasScene(string name) => name != null && scenes.ContainsKey(name);

		/// <summary>Destroys the open scene's objects, but those kept, and builds the named one.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (var g in Objects.ToArray())
				if (g.transform.parent == null && !kept.Contains(g)) DestroyNow(g);
			Application.loadedLevelName = name;
			int first = Objects.Count;
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			foreach (var g in Objects.Skip(first).ToArray())
				if (g.activeInHierarchy) foreach (var c in g.components.ToArray()) Woken(c);
		}

		/// <summary>Forgets every object, the kept ones too, and resets time and input.</summary>
		public static void Reset()
		{
			foreach (var g in Objects.ToArray())
			{
				g.destroyed = true;
				foreach (var c in g.components) c.destroyed = true;
			}
			Objects.Clear(); kept.Clear(); destroys.Clear(); Log.Clear(); Errors.Clear();
			pendingScene = null;
			Time.timeScale = 1f; Time.time = 0f;
			Input.Clear();
			Physics.ignored.Clear();
		}

		/// <summary>Runs one frame of the given length in seconds.</summary>
		public static void Step(float seconds = 1f / 60f)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Live())
				if (!b.started) { b.started = true; Call(b, "Start"); }
			foreach (var b in Live()) if (b.started) Call(b, "Update");
			foreach (var g in Objects.ToArray())
				if (g.activeInHierarchy) foreach (var c in g.components.ToArray()) (c as ITicking)?.Tick(Time.deltaTime);
			foreach (var g in Objects.ToArray())
				foreach (var b in g.components.OfType<MonoBehaviour>().ToArray()) RunTimers(b);
			foreach (var b in Live()) if (b.started) Call(b, "LateUpdate");
			foreach (var d in destroys.ToArray())
				if (d.at <= Time.time) { destroys.Remove(d); DestroyNow(d.obj); }
			Input.EndFrame();
			if (pendingScene != null) LoadScene(pendingScene);
		}

		/// <summary>Delivers a collision to both objects, unless the pair's colliders are ignored.</summary>
		public static void Collide(GameObject a, GameObject b)
		{
			if (Physics.Ignores(a.GetComponent<Collider>(), b.GetComponent<Collider>())) return;
			// Only enabled scripts get OnCollisionEnter, and no rigidbody is asked for; Unity
			// needs a non-kinematic rigidbody on one side and sends collision events to disabled
			// scripts too.
			foreach (var m in a.components.OfType<MonoBehaviour>().Where(m => m.enabled).ToArray()) Call(m, "OnCollisionEnter", new Collision(b));
			foreach (var m in b.components.OfType<MonoBehaviour>().Where(m => m.enabled).ToArray()) Call(m, "OnCollisionEnter", new Collision(a));
		}

		static IEnumerable<MonoBehaviour> Live() => Objects.ToArray().Where(g => g.activeInHierarchy)
			.SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()).Where(b => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy);

		static void RunTimers(MonoBehaviour b)
		{
			if (b.destroyed) return;
			for (int i = 0; i < b.invokes.Count; i++)
			{
				var inv = b.invokes[i];
				if (inv.at > Time.time) continue;
				if (inv.rate > 0) b.invokes[i] = (inv.method, inv.at + inv.rate, inv.rate);
				else b.invokes.RemoveAt(i--);
				Call(b, inv.method);
			}
			if (!b.gameObject.activeInHierarchy) return;
			foreach (var co in b.coroutines.ToArray())
				if (co.at <= Time.time && b.coroutines.Remove(co)) Advance(b, co.routine);
		}

		internal static void Advance(MonoBehaviour b, IEnumerator routine)
		{
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception e) { Fail(e); return; }
			// A routine that yields null, or anything other than WaitForSeconds, is due at the
			// current time. If it was started during Start or Update, RunTimers later in that same
			// Step resumes it, where Unity waits for the next frame.
			if (more) b.coroutines.Add((routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0f)));
		}

		internal static void Woken(Component c)
		{
			if (building || !(c is MonoBehaviour b)) return;
			if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			if (b.enabled && !b.destroyed) Call(b, "OnEnable");
		}

		internal static void ActivationChanged(GameObject g, bool nowActive)
		{
			if (building) return;
			foreach (var c in g.components.ToArray())
			{
				if (nowActive) Woken(c);
				else if (c is MonoBehaviour b && b.enabled) { b.coroutines.Clear(); Call(b, "OnDisable"); }
			}
			for (int i = 0; i < g.transform.childCount; i++)
			{
				var child = g.transform.GetChild(i).gameObject;
				if (child.activeSelf) ActivationChanged(child, nowActive);
			}
		}

		internal static void Keep(GameObject g) => kept.Add(g);

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (obj) destroys.Add((obj, Time.time + t));
		}

		/// <summary>
		/// Neither OnDisable nor OnDestroy is called on the destroyed scripts, where Unity calls
		/// both.
		/// </summary>
		static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject g)
			{
				foreach (Transform child in g.transform) DestroyNow(child.gameObject);
				foreach (var c in g.components) c.destroyed = true;
				g.destroyed = true;
				g.transform.parent?.RemoveChild(g.transform);
				Objects.Remove(g);
				kept.Remove(g);
			}
			else if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		internal static MethodInfo Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var m)) return m;
			for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			return methods[(type, name)] = m;
		}

		/// <summary>Calls a script's method by name; an exception is logged, as Unity logs it.</summary>
		internal static bool Call(MonoBehaviour b, string name, object arg = null)
		{
			var m = Find(b.GetType(), name);
			if (m == null || b.destroyed) return m != null;
			try
			{
				var ps = m.GetParameters();
				object a = ps.Length == 0 ? null : ps[0].ParameterType == typeof(float) && arg != null ? Convert.ToSingle(arg) : arg;
				object r = m.Invoke(b, ps.Length == 0 ? null : new[] { a });
				if (r is IEnumerator co) b.StartCoroutine(co);
			}
			catch (TargetInvocationException e) { Fail(e.InnerException); }
			return true;
		}

		static void Fail(Exception e)
		{
			Errors.Add(e);
			Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static Object Clone(Object original)
		{
			GameObject src = original is GameObject g ? g : ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(src, null, map);
			foreach (var pair in map.ToArray())
			{
				if (!(pair.Value is Component c) || c is Transform) continue;
				for (var t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
			}
			if (copy.activeInHierarchy) ActivationChanged(copy, true);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			// The copy keeps the source's name, where Unity adds "(Clone)" to the new root's name.
			var g = new GameObject(src.name) { tag = src.tag, layer = src.layer, active = src.active };
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.SetParent(parent, false);
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (var c in src.components)
			{
				if (c is Transform) continue;
				// MemberwiseClone copies every field, private unserialized ones too, and leaves
				// arrays and lists shared with the original. Unity copies only serialized fields,
				// and gives the copy its own arrays and lists.
				var n = (Component)c.CopyOf();
				n.gameObject = g;
				if (n is MonoBehaviour m) { m.awoken = m.started = false; m.invokes = new List<(string, float, float)>(); m.coroutines = new List<(IEnumerator, float)>(); }
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform) CopyTree(child.gameObject, g.transform, map);
			return g;
		}
	}

	internal interface ITicking { void Tick(float dt); }
}
