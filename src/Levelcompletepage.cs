using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the level complete page: pays the level's reward when the page opens.
/// </summary>
public class Levelcompletepage : MonoBehaviour {

	public static Levelcompletepage mee;

	public int myCoins;
	public Text Coins_txt;

	void Awake()
	{
		mee = this;
	}

	void OnEnable()
	{
		// The reward the menu promises: 300 coins per level number.
		myCoins = CityTaskScript.myScript.CurrentLevel * 300;
		PlayerPrefs.SetInt (MyGameprefs.Coinns, PlayerPrefs.GetInt (MyGameprefs.Coinns) + myCoins);
		Coins_txt.text = "" + myCoins;
	}
}
