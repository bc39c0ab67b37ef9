using UnityEngine;

/// <summary>
/// The city level list; Is_LevelSel is set while level selection is open.
/// </summary>
public class LevelScroll : MonoBehaviour {

	public static LevelScroll myScript;
	public bool Is_LevelSel;

	void Awake()
	{
		myScript = this;
	}
}
