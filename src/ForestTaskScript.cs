using UnityEngine;

/// <summary>
/// The forest level's targets, set in the scene, and the progress toward them.
/// </summary>
public class ForestTaskScript : MonoBehaviour {

	public static ForestTaskScript myScript;

	public int Count_Stag;
	public int Count_Zebra;
	public int Count_Tree;
	public int Count_Sheep;
	public int Count_Prasaaurolophs;
	public int Count_Ankylosaurus;
	public int Count_Stegosaurus;
	public int Count_Apatosaurus;
	public int Count_Bear;
	public int Count_Cow;

	public int TargetCountDone;
	public int CurrentLevel;

	void Awake()
	{
		myScript = this;
		CurrentLevel = PlayerPrefs.GetInt (MyGameprefs.Current2Level);
	}
}
