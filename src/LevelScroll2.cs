using UnityEngine;

/// <summary>
/// The forest level list; Is_LevelSel2 is set while its selection is open.
/// </summary>
public class LevelScroll2 : MonoBehaviour {

	public static LevelScroll2 myScript;
	public bool Is_LevelSel2;

	void Awake()
	{
		myScript = this;
	}
}
