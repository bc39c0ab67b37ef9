using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the menu page: its coin text shows the saved balance when the page opens.
/// </summary>
public class Menupage : MonoBehaviour {

	public static GameObject CoinsTxt;
	public GameObject MyCoinsTxt;

	void Awake()
	{
		CoinsTxt = MyCoinsTxt;
	}

	void OnEnable()
	{
		CoinsTxt.GetComponent<Text> ().text = "" + PlayerPrefs.GetInt (MyGameprefs.Coinns);
	}
}
