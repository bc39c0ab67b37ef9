using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// The mission page shown before a level starts: the level time and one row per mission icon.
/// </summary>
public class LevelMissionpage : MonoBehaviour {

	public static LevelMissionpage mee;

	public Text MissionTime_txt;
	public List<Sprite> MyLevelMissionSprite = new List<Sprite>();

	public Sprite Hydrant_image;
	public Sprite StreetLight_image;
	public Sprite oilTank_image;
	public Sprite Zebra_image;
	public Sprite Tree_image;
	public Sprite Stag_image;
	public Sprite sheep_image;
	public Sprite dino_image;
	public Sprite Solorpole_image;
	public Sprite People_image;
	public Sprite vehicle_image;
	public Sprite cow_image;
	public Sprite bear_image;

	void Awake()
	{
		mee = this;
	}

	/// <summary>
	/// Row i gets the i-th icon and the menu's i-th mission text; rows past the icons are hidden.
	/// </summary>
	public void TasksinLevel(int level)
	{
		print ("Missions in level " + level);
		GameObject[] rows = GamePlayScript.mee.MissionsObj_ui;
		for (int i = 0; i < rows.Length; i++) {
			if (i < MyLevelMissionSprite.Count) {
				rows [i].SetActive (true);
				rows [i].GetComponent<Image> ().sprite = MyLevelMissionSprite [i];
				rows [i].transform.GetChild (0).GetComponent<Text> ().text = MenuScript.TaskTextt [i];
			} else {
				rows [i].SetActive (false);
			}
		}
	}
}
