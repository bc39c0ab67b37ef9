/*
 * Hides store offers the player already owns, reading unlock progress from PlayerPrefs. Start
 * publishes the instance through the static mee field and runs both checks. checkLocks2 hides the
 * dedicated unlock buttons, and checkLocks hides the parents of price_txt entries. Both methods
 * are public, so they can be run again to refresh the store.
 */
using UnityEngine;
using UnityEngine.UI;

public class Store_Integer : MonoBehaviour {

    public bool needPrices; public Text[] price_txt;

	public GameObject UnlockLevelsBtn;
	public GameObject UnlockDinoBtn;
    // Use this for initialization
    public static Store_Integer mee;
    void Start () {
        mee = this;
        checkLocks ();
        checkLocks2 ();
    }
    void GetPrices()
    {
        for (int i = 0; i < price_txt.Length; i++)
        {

         
        }
    }
    // Update is called once per frame
    void Update () {
	
	}
    void MovementControl(Vector2 position)
    {
     
    }

   public void checkLocks2()
    {
		// Levels count as fully unlocked at 20 or more; at 19 the button stays visible.
		if (PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1) >= 20)
		{
			UnlockLevelsBtn.SetActive (false);

		}

		// Every dino key from 2 to 10 must hold exactly the string "true". A single absent or
		// different value keeps the button shown.
		if (PlayerPrefs.GetString (MyGameprefs.UnLckDino2) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino3) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino4) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino5) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino6) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino7) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino8) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino9) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino10) == "true")
		{
			UnlockDinoBtn.SetActive (false);
			
		}
    }
    public void checkLocks()
    {
		Debug.Log ("unlockedddd     " + PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
		if (PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1) >= 20)
		{
			// Index 2 is hidden under the levels condition and index 1 under the dino condition.
			// The combined case below also uses index 3, so price_txt needs at least four entries.
			price_txt [2].transform.parent.gameObject.SetActive (false);
			
		}

		if (PlayerPrefs.GetString (MyGameprefs.UnLckDino2) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino3) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino4) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino5) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino6) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino7) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino8) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino9) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino10) == "true")
		{
			price_txt [1].transform.parent.gameObject.SetActive (false);
			
		}

		// When both conditions hold, index 3 is hidden along with the two single offers. Index 0
		// is never touched.
		if (PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1) >= 20
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino2) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino3) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino4) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino5) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino6) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino7) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino8) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino9) == "true"
			&& PlayerPrefs.GetString (MyGameprefs.UnLckDino10) == "true")
		{
			price_txt [1].transform.parent.gameObject.SetActive (false);
			price_txt [2].transform.parent.gameObject.SetActive (false);
			price_txt [3].transform.parent.gameObject.SetActive (false);
		}
    }


    public void BuyInapp(int _count)
    {
      
    }


}
