// A stand-in for the Unity engine: time, input, saved preferences, scene loading, the log and
// plain physics, as the game's scripts and the example host use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Input holds each key, button, mouse button and pointer position for this frame beside last
	/// frame's copy, so the Down and Up queries compare the two; EndFrame copies current over last,
	/// and Clear empties the inputs and calls EndFrame so no edge survives. Logging and scene loads
	/// go through Engine.
	/// </summary>
	public static class Time
	{
		/// <summary>The frame's step times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum KeyCode { None, Space, UpArrow, DownArrow, LeftArrow, RightArrow }

	/// <summary>Input whose keys, mouse and axes the host sets before each frame.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
		static readonly bool[] mouse = new bool[3], lastMouse = new bool[3];
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<string> buttons = new HashSet<string>(), lastButtons = new HashSet<string>();
		static Vector3 lastMousePosition;

		public static Vector3 mousePosition = Vector3.zero;
		public static bool multiTouchEnabled;

		public static void SetKey(KeyCode key, bool down) { if (down) keys.Add(key); else keys.Remove(key); }
		public static void SetMouseButton(int button, bool down) => mouse[button] = down;
		public static void SetAxis(string name, float value) => axes[name] = value;
		public static void SetButton(string name, bool down) { if (down) buttons.Add(name); else buttons.Remove(name); }

		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !lastKeys.Contains(key);
		public static bool GetMouseButton(int button) => mouse[button];
		public static bool GetMouseButtonDown(int button) => mouse[button] && !lastMouse[button];
		public static bool GetMouseButtonUp(int button) => !mouse[button] && lastMouse[button];
		public static bool GetButtonDown(string name) => buttons.Contains(name) && !lastButtons.Contains(name);
		public static bool anyKey => keys.Count > 0 || mouse.Any(m => m);

		/// <summary>"Horizontal" and "Vertical" also follow the arrow keys; "Mouse X"/"Mouse Y" are the frame's mouse movement.</summary>
		public static float GetAxis(string name)
		{
			if (name == "Mouse X") return mousePosition.x - lastMousePosition.x;
			if (name == "Mouse Y") return mousePosition.y - lastMousePosition.y;
			// An axis never set reads 0 here, where Unity throws for one not in its input
			// settings; arrow keys add a full 1 at once, without Unity's smoothing.
			axes.TryGetValue(name, out float v);
			if (name == "Horizontal") v += (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
			if (name == "Vertical") v += (GetKey(KeyCode.UpArrow) ? 1 : 0) - (GetKey(KeyCode.DownArrow) ? 1 : 0);
			return Mathf.Clamp(v, -1f, 1f);
		}

		internal static void EndFrame()
		{
			lastKeys.Clear(); lastKeys.UnionWith(keys);
			lastButtons.Clear(); lastButtons.UnionWith(buttons);
			Array.Copy(mouse, lastMouse, 3);
			lastMousePosition = mousePosition;
		}

		internal static void Clear()
		{
			keys.Clear(); buttons.Clear(); axes.Clear(); Array.Clear(mouse, 0, 3);
			mousePosition = Vector3.zero;
			EndFrame();
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	/// <summary>Saved preferences, kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() => values.Clear();
		/// <summary>For the host: every saved key and value.</summary>
		public static IEnumerable<KeyValuePair<string, object>> All => values.OrderBy(v => v.Key);
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>The named scene is built at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			if (Engine.HasScene(name)) Engine.pendingScene = name;
			else Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}
		public static float GetStreamProgressForLevel(string levelName) => Engine.HasScene(levelName) ? 1f : 0f;
	}

	public static class Debug
	{
		public static void Log(object message) => Write("" + message);
		public static void LogError(object message) => Write("Error: " + message);
		static void Write(string line)
		{
			Engine.Log.Add(line);
			if (Engine.Echo) Console.WriteLine(line);
		}
	}

	public enum ForceMode { Force, Impulse }
	[Flags] public enum RigidbodyConstraints { None = 0, FreezePositionY = 4 }

	public static class Physics
	{
		internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		public static void IgnoreCollision(Collider a, Collider b) { ignored.Add((a, b)); ignored.Add((b, a)); }
		internal static bool Ignores(Collider a, Collider b) => a != null && b != null && ignored.Contains((a, b));

		/// <summary>
		/// The first active object with an enabled collider that the ray enters, each collider taken as a
		/// sphere of half its largest scale, so an outer collider is hit before one it encloses.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			float best = float.MaxValue;
			foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
			{
				if (!c.enabled) continue;
				Vector3 p = c.transform.position, s = c.transform.lossyScale;
				float along = Vector3.Dot(p - ray.origin, ray.direction);
				float off = (ray.origin + ray.direction * along - p).magnitude, r = Math.Max(s.x, Math.Max(s.y, s.z)) / 2;
				if (along < 0 || off > r) continue;
				float enter = Math.Max(0f, along - (float)Math.Sqrt(r * r - off * off));
				if (enter > maxDistance || enter >= best) continue;
				best = enter;
				hit = new RaycastHit { transform = c.transform };
			}
			return best < float.MaxValue;
		}
	}

	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
	}

	/// <summary>A force changes a velocity that moves the object each frame.</summary>
	public class Rigidbody : Component, ITicking
	{
		public Vector3 velocity;
		public float mass = 1f;
		public bool isKinematic;
		public RigidbodyConstraints constraints;
		/// <summary>
		/// Force mode scales by a fixed 0.02 step and changes velocity at once; Tick adds no
		/// gravity, unlike a Unity body with useGravity on.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
			velocity += force / mass * (mode == ForceMode.Impulse ? 1f : 0.02f);
		void ITicking.Tick(float dt)
		{
			if (isKinematic) return;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
			transform.position += velocity * dt;
		}
	}

	/// <summary>Keeps what is set on it.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public readonly List<string> triggers = new List<string>();
		public bool applyRootMotion;
		public void SetInteger(string name, int value) => ints[name] = value;
		public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
		/// <summary>
		/// Triggers pile up and are never reset here, whereas Unity clears one when a transition
		/// consumes it.
		/// </summary>
		public void SetTrigger(string name) => triggers.Add(name);
	}

	public class AnimationState { public float speed = 1f; }

	/// <summary>Keeps the playing clip.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;
		public void CrossFade(string animation, float fadeLength = 0.3f) => playing = animation;
		/// <summary>
		/// Any name gets a new state here, where Unity gives null for a clip the component lacks.
		/// </summary>
		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();
	}

	public class AudioClip : Object { public float length = 1f; }
	public static class AudioListener { public static float volume = 1f; }

	public class AudioSource : Behaviour
	{
		float end = -1f;
		public AudioClip clip;
		public int playCount;
		public void Play() { playCount++; end = Time.time + (clip ? clip.length : 0f); }
		public bool isPlaying => Time.time < end;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Stays playing for good, while Unity stops a non-looping system when it ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public class Texture : Object { }
	public class Sprite : Object { }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Vector3 ViewportToScreenPoint(Vector3 p) => new Vector3(p.x * Screen.width, p.y * Screen.height, p.z);
	}

	public class GUIElement : Behaviour { }
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;
		/// <summary>The inset placed at the object's viewport position.</summary>
		public Rect GetScreenRect(Camera camera = null) => new Rect(transform.position.x * Screen.width + pixelInset.x,
			transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
	}
	public class GUIText : GUIElement { public string text = ""; }

	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour { public Color color = Color.white; }
	public class Text : Graphic { public string text = ""; }
	public class Image : Graphic { public Sprite sprite; }

	public class Button : Behaviour
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
		public class ButtonClickedEvent
		{
			readonly List<Action> calls = new List<Action>();
			public void AddListener(Action call) => calls.Add(call);
			public void Invoke() { foreach (var c in calls.ToArray()) c(); }
		}
	}
}

namespace UnityEngine.AI
{
	/// <summary>Moves straight toward its destination at its speed.</summary>
	public class NavMeshAgent : Behaviour, ITicking
	{
		Vector3? target;
		public float speed = 3.5f;
		public Vector3 destination { get => target ?? transform.position; set => target = value; }
		void ITicking.Tick(float dt)
		{
			// Full speed at once and no turning, unlike Unity's agent, which accelerates and by
			// default rotates to its path.
			if (enabled && target.HasValue) transform.position = Vector3.MoveTowards(transform.position, target.Value, speed * dt);
		}
	}

	public class NavMeshPath { public Vector3[] corners = new Vector3[0]; }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Only so that the scripts' using compiles.</summary>
	public static class SceneManager { }
}

namespace UnityEngine.SocialPlatforms
{
	/// <summary>Only so that the scripts' using compiles.</summary>
	public interface ISocialPlatform { }
}
