/*
 * Runs the dino upgrade page. Each time it is enabled, it plays staggered entrance tweens, shows
 * the saved coins, resets the view to dino 0 and reports the page to AdManager. NextDino and
 * PrevDino step DinoCount and call CheckDinoStart, which syncs MenuScript's selection, the labels
 * and the buttons. checkBuy spends coins to mark the shown dino owned, or falls back to an in-app
 * purchase, and charSelect saves the shown dino as selected.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
public class UpgardePage : MonoBehaviour
{
    
    public GameObject[] movefrom_obj;
    public GameObject[] fromLeft_obj;
    public GameObject[] scalefrom_obj;
    public GameObject[] fromRight_obj;
    public GameObject[] fromDown_obj;

	public Text DinoPrice_txt;
    public Text DinoName_txt;
    public int[] Dino_prices;
    public string[] DinoNames;


	public Text CoinsTxt;

    /// <summary>
    /// Static, so it keeps counting enables of this page across instances for as long as the app
    /// runs.
    /// </summary>
    public static int UgCount;
	public GameObject UnlockPoopp;
 
	private int DinoCount;
	public Button[] ClickButtons;

	float slideDistance = 500f;

    
    private string myinapp2ID = "";
    public static UpgardePage mee = null;
	void OnEnable()
	{
		DinoCount = 0;

		CoinsTxt.text = "" + PlayerPrefs.GetInt(MyGameprefs.Coinns);
		Debug.LogError("Total COins is::" + PlayerPrefs.GetInt(MyGameprefs.Coinns));

        mee = this;
		print ("upgrade__OnEnable");


		MenuScript.myScript.lvlpageactive = false;
		MenuScript.myScript.upgradeactive = true;

		// Same stagger as the store page but starting at 0.8 s: each item in the top, left and
		// scale groups adds 0.1 s.
		float delay = 0.8f;
			foreach (GameObject item in movefrom_obj) {
				if (item != null) {
					iTween.MoveFrom (item, iTween.Hash ("y", item.transform.position.y +slideDistance, "time", .5f, "delay", delay));
				}
				delay += .1f;
			}
			foreach (GameObject item in fromLeft_obj) {
				if (item != null) {
					iTween.MoveFrom (item, iTween.Hash ("x", item.transform.position.x -slideDistance, "time", .5f, "delay", delay));
				}
				delay += .1f;
			}
			foreach (GameObject item in scalefrom_obj) {
				iTween.ScaleFrom (item, iTween.Hash ("Scale", Vector3.zero, "time", .5f, "delay", delay));

				delay += .1f;

			}
		delay = 1.0f;

			foreach (GameObject item in fromDown_obj) {
				if (item != null) {

					iTween.MoveFrom (item, iTween.Hash ("y", item.transform.position.y -slideDistance, "time", .5f, "delay", delay));
				}
				delay += .1f;
			}
		delay = .6f;
		foreach (GameObject item in fromRight_obj) {
			if (item != null) {
				iTween.MoveFrom (item, iTween.Hash ("x", item.transform.position.x +1000, "time", .5f, "delay", delay));
			}

			delay += .2f;

		}

	
        UgCount++;
        if (PlayerPrefs.HasKey(myinapp2ID + "onetime") && PlayerPrefs.HasKey(myinapp2ID + "given"))
        {
                    
        }

        else if (MenuScript.playedLevell == 2 || MenuScript.playedLevell == 5)
        {                                             
            // Resetting to -1 means this branch runs only once, until playedLevell is set to 2 or
            // 5 again.
            MenuScript.playedLevell = -1;
        }
        
        else if (UgCount % 3 == 0)
        {

            
        }
        CheckDinoStart();

        if (AdManager.instance)
        {
            AdManager.instance.RunActions(AdManager.PageType.Upgrade,1,0);
        }

    }

    public void CheckDinoStart()
    {
        // DinoCount runs from 0 to 19. The previous button is disabled at 0 and the next button at
        // 19, so Dino_prices and DinoNames need 20 entries. NextDino and PrevDino rely on these
        // buttons for their bounds.
        MenuScript.myScript.DinoSelection(DinoCount);
		DinoPrice_txt.text = "" + Dino_prices [DinoCount];
		DinoName_txt.text = "" + DinoNames[DinoCount];
		if (DinoCount == 0) {
			ClickButtons [0].interactable = false;
		} else {
			ClickButtons [0].interactable = true;
		}

		if (DinoCount == 19) {
			ClickButtons [1].interactable = false;
		} else {
			ClickButtons [1].interactable = true;
		}

		Debug.Log (MyGameprefs.UnLckDino2 + " :: " +"dino"+DinoCount);

		// Only the exact string "false" counts as locked, which shows buttons 2 and 4. Any other
		// stored value shows button 3, the owned state.
		if (PlayerPrefs.GetString ("dino" + DinoCount) == "false") {
			ClickButtons [2].gameObject.SetActive (true);
			ClickButtons [3].gameObject.SetActive (false);
			ClickButtons [4].gameObject.SetActive (true);

		} else {
			ClickButtons [2].gameObject.SetActive (false);
			ClickButtons [3].gameObject.SetActive (true);
			ClickButtons [4].gameObject.SetActive (false);
		}


    }


	void unlockDelay()
	{
		// Unlocks dino 1 whichever dino is on screen, then shows the owned buttons.
		PlayerPrefs.SetString("dino" + 1, "true");

		ClickButtons [2].gameObject.SetActive (false);
		ClickButtons [3].gameObject.SetActive (true);
		ClickButtons [4].gameObject.SetActive (false);
	}

	public void checkBuy(){
		// The player needs coins at least equal to the price. With 1200 coins and a price of 500,
		// the saved total becomes 700. Every active GameObject named "coinns" then shows the new
		// total.
		if (Dino_prices [DinoCount] <= PlayerPrefs.GetInt (MyGameprefs.Coinns))
		{
			PlayerPrefs.SetString ("dino" + DinoCount, "true");

			ClickButtons [2].gameObject.SetActive (false);
			ClickButtons [3].gameObject.SetActive (true);
			ClickButtons [4].gameObject.SetActive (false);

			int curCoins = PlayerPrefs.GetInt (MyGameprefs.Coinns);
			curCoins -= Dino_prices [DinoCount];

			PlayerPrefs.SetInt (MyGameprefs.Coinns, curCoins);

			UnityEngine.Object[] objArr = FindObjectsOfType(typeof(GameObject)) as UnityEngine.Object[];
			foreach(UnityEngine.Object eachGameObject in objArr)
			{
				GameObject eachGameObject2 = eachGameObject as GameObject;
				if(eachGameObject2.name == "coinns")
				{
					eachGameObject2.GetComponent<Text>().text = "" +curCoins;
				}
			}
		}
		else
		{
			// Without enough coins, none are spent and the request goes to AdManager.BuyItem
			// instead.
			AdManager.instance.BuyItem(2,true,null);
		}
   
	}

    public void NextDino()
    {
        DinoCount++;
        CheckDinoStart();
    }

    public void PrevDino()
    {
        DinoCount--;
        CheckDinoStart();
    }
    public void charSelect()
    {
        // Saves the index on screen whether or not that dino is owned.
        PlayerPrefs.SetInt(MyGameprefs.SelectedDino, DinoCount);
        
    }

    // Update is called once per frame
    void Update ()
	{
	}
}
