using UnityEngine;

/// <summary>
/// On the help popup: _helpIsDisplayed is true while it is shown.
/// </summary>
public class HelpPopUp : MonoBehaviour {

	public static bool _helpIsDisplayed;

	void OnEnable()
	{
		_helpIsDisplayed = true;
	}

	void OnDisable()
	{
		_helpIsDisplayed = false;
	}
}
