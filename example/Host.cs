// The example host's actions, as Unity and a player would do them: frames, buttons, keys, the
// joystick, mouse drags and collisions. The tests drive the game through the same calls.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
	public const float Step = 0.05f;

	/// <summary>Registers the scenes and opens the menu.</summary>
	public static void Start()
	{
		Scenes.Register();
		Engine.LoadScene("Menu");
		Frame();
	}

	public static void Frame() => Engine.Step(Step);

	public static void Run(float seconds)
	{
		for (float t = 0; t < seconds - 1e-4f; t += Step) Frame();
	}

	/// <summary>Presses a button as its onClick would; a hidden or not interactable one does nothing.</summary>
	public static string Press(string name)
	{
		var buttons = Object.FindObjectsOfType(typeof(Button)).Cast<Button>().Where(b => b.name == name).ToArray();
		if (buttons.Length == 0) return "no button '" + name + "' is shown";
		var button = buttons.FirstOrDefault(b => b.interactable);
		if (button == null) return "button '" + name + "' is not interactable";
		button.onClick.Invoke();
		Frame();
		return null;
	}

	/// <summary>Presses level n's button on the level page.</summary>
	public static string PressLevel(int n)
	{
		var page = Levelselection2019.Myscript;
		if (!page || !page.gameObject.activeInHierarchy || n < 1 || n > page.Levels.Length) return "level " + n + " is not on a shown level page";
		var button = page.Levels[n - 1].transform.GetChild(2).GetComponent<Button>();
		if (!button.gameObject.activeInHierarchy) return "level " + n + " is not shown";
		if (!button.interactable) return "level " + n + " is locked";
		button.onClick.Invoke();
		Frame();
		return null;
	}

	public static void Hold(KeyCode[] keys, float seconds)
	{
		foreach (var k in keys) Input.SetKey(k, true);
		Run(seconds);
		foreach (var k in keys) Input.SetKey(k, false);
		Frame();
	}

	/// <summary>Holds the on-screen joystick at the given axes.</summary>
	public static void Stick(float x, float y, float seconds)
	{
		Input.SetAxis("Horizontal", x);
		Input.SetAxis("Vertical", y);
		Run(seconds);
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 0);
		Frame();
	}

	/// <summary>Drags the mouse from the screen's middle by (dx, dy) pixels over ten frames.</summary>
	public static void Drag(float dx, float dy)
	{
		Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		Frame();
		Input.SetMouseButton(0, true);
		Frame();
		for (int i = 0; i < 10; i++)
		{
			Input.mousePosition += new Vector3(dx / 10, dy / 10, 0);
			Frame();
		}
		Input.SetMouseButton(0, false);
		Frame();
	}

	static readonly string[] Animals = { "Stag", "Zebra", "Sheep", "DinoChild1", "DinoChild2", "DinoChild3", "DinoChild5", "Bear", "Cow" };

	/// <summary>Runs the player's dino into a new object of the tag, carrying what that tag's branch needs.</summary>
	public static GameObject Hit(string tag)
	{
		GameObject rig = DinoController.myScript ? DinoController.myScript.gameObject : DinoCtrl_F.myScript ? DinoCtrl_F.myScript.gameObject : null;
		if (!rig) return null;
		var target = Scenes.Obj(tag, null, true, typeof(BoxCollider));
		target.tag = tag;
		target.transform.position = rig.transform.position + rig.transform.TransformDirection(Vector3.right) * 5;
		Scenes.Obj("Broken", target, false);
		Scenes.Obj("Whole", target);
		bool forest = Application.loadedLevelName == "Forest_Final";
		if (Animals.Contains(tag) || tag == "People" || tag == "Vehicle") target.AddComponent<Animator>();
		if (Animals.Contains(tag)) target.AddComponent<RoamAnim1>();
		if (Animals.Contains(tag) && forest) target.AddComponent<Rigidbody>();
		if (tag == "People") target.AddComponent<PeopleRunning>();
		if (tag == "Vehicle") target.AddComponent<hoMove>();
		if (tag == "Vehicle" || tag == "boat" || tag == "schoolAsset")
		{
			target.AddComponent<UnityEngine.AI.NavMeshAgent>();
			target.AddComponent<NaviMeshManager>();
		}
		Engine.Collide(rig, target);
		Frame();
		return target;
	}

	public static string Pages() => string.Join(", ", Object.FindObjectsOfType(typeof(GameObject)).Select(o => o.name)
		.Where(n => n.EndsWith("Page") || n.EndsWith("Pop") || n.EndsWith("Popup")).Distinct());

	public static string Texts() => string.Join("\n", Object.FindObjectsOfType(typeof(Text)).Cast<Text>().Select(t => (t.transform, t.text))
		.Concat(Object.FindObjectsOfType(typeof(GUIText)).Cast<GUIText>().Select(t => (t.transform, t.text)))
		.Where(t => t.text != "").Select(t => t.transform.parent ? t.transform.parent.name + "/" + t.transform.name + ": " + t.text : t.transform.name + ": " + t.text));

	/// <summary>Where the first object of the name is and what state it is in; null when there is none.</summary>
	public static string Show(string name)
	{
		var g = Engine.Named(name);
		if (!g) return null;
		var t = g.transform;
		string s = name + ": " + (g.activeInHierarchy ? "shown" : "hidden") + ", position " + t.position + ", rotation " + t.eulerAngles + ", scale " + t.localScale;
		var animator = g.GetComponent<Animator>();
		if (animator) s += ", AnimCount " + animator.GetInteger("AnimCount") + ", triggers [" + string.Join(" ", animator.triggers) + "]";
		var animation = g.GetComponent<Animation>();
		if (animation) s += ", clip " + animation.playing;
		var camera = g.GetComponent<Camera>();
		if (camera) s += ", orthographicSize " + camera.orthographicSize;
		var body = g.GetComponent<Rigidbody>();
		if (body) s += ", velocity " + body.velocity;
		return s;
	}

	public static string Prefs() => string.Join("\n", PlayerPrefs.All.Select(p => p.Key + " = " + p.Value));
}
