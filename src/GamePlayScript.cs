using UnityEngine;

/// <summary>
/// Starts the level's setup when the GamePlay scene starts and holds the HUD's mission rows.
/// </summary>
public class GamePlayScript : MonoBehaviour {

	public static GamePlayScript mee;

	/// <summary>
	/// True while the left mouse button is held.
	/// </summary>
	public static bool dragBegin;

	/// <summary>
	/// The HUD's mission rows, each with a Text as child 0.
	/// </summary>
	public GameObject[] MissionsObj_ui;

	void Awake()
	{
		mee = this;
	}

	void Start()
	{
		CityTaskScript.myScript.TaskIn ();
	}

	void Update()
	{
		dragBegin = Input.GetMouseButton (0);
	}
}
