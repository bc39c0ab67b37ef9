/*
 * Drives the main menu scene. Awake and Start write default PlayerPrefs values for any missing
 * keys, play the fade-in tween and put the highest unlocked level into
 * Levelselection2019.CurrentLevel. Every UI button goes through BUttonClick, which picks its
 * action from the clicked GameObject's name, hides the current page and shows the next one through
 * the *In methods. Each page that gets hidden is pushed onto lastPage_opened so that Back can
 * return to the newest one. LevelPlay limits the chosen level to the unlocked range, fills in the
 * mission rows and opens the Loading scene, which then loads the target scene. Update also checks
 * two PlayerPrefs flags as one-shot requests to open a page.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MenuScript : MonoBehaviour {
	/// <summary>
	/// Set in Awake so that TasksinLevel and other scripts can reach the live instance; a second
	/// MenuScript would replace it.
	/// </summary>
	public static MenuScript myScript;

    /// <summary>
    /// Read once in Start: when true, the menu goes straight to OpenLevelSelection, and Start then
    /// resets it to false so later menu loads show the plain menu.
    /// </summary>
    public static bool ComingForLevels = false;
    public static int playedLevell = 0;
    /// <summary>
    /// CheckTheme copies this scene name into Loading_RS.levelName before it opens the Loading
    /// scene.
    /// </summary>
    public static string MainGameScene ="GamePlay";

    public GameObject MyGameCam;
	public GameObject MyGameCamPivot;

	//Here all Buttons Bool For Movemnt
	private bool Is_Btn_Home_Store;
	private bool Is_Btn_City_ST;
	private bool Is_Btn_Forest_ST;
	private bool Is_Btn_Home_ST;
	private bool Is_Btn_MG_ST;
	private bool Is_Btn_Arrow1_ST;
	private bool Is_Btn_Arrow2_ST;

	public GameObject[] Btn_Levels;
	private bool Is_Btn_Home_SL;
	public GameObject[] Btn_LevelsC;
	private bool Is_Btn_Home_SLC;

	public bool Is_Btn_Home_DS;
	public GameObject Pos_AtDS;
	public GameObject Pos_AtMenu;
	private bool Is_MoveToDs;
	private bool Is_MoveToMenu;
	public GameObject[] Dinosaurs;
	public GameObject Sound_Button;

	public Image Shuuter;
	public GameObject Menu_Ui;
	public GameObject LevelSelection_Ui;
	public GameObject Upgrade_Ui;
	public GameObject Store_Ui;
	public GameObject Settings_Ui;
	/// <summary>
	/// Back stack of pages. Each transition pushes the page it hides, Back pops the newest entry,
	/// and LevelPlay clears the list before the scene changes.
	/// </summary>
	public List<GameObject> lastPage_opened;
	public AudioSource MbtnSound;

	/// <summary>
	/// Counts closed popups through 0, 1 and 2, and wraps back to 0 on the third close.
	/// </summary>
	public int popupcount;
	public bool lvlpageactive;

	public bool upgradeactive;
	public GameObject UpgradeEnvironment;
	
	int UnLckLevelCount2;
	int UnLckLevelCount;
	public Texture LockedTexture;
	public Texture[] UnLockedTexture;
	public Texture LockedTexture_F;
	public Texture[] UnLockedTexture_F;
	public int DinoCount;
	public GameObject PlayBtn;
	public GameObject MenuDinoObj;
	public GameObject MenuBg;

	/// <summary>
	/// Indexed by level minus one in TasksinLevel, so entry 0 holds the missions for level 1.
	/// </summary>
	public Leveldata[] MissionsInLevel;

	[System.Serializable]
	public class  Leveldata
	{
		public Sprite lvlimage;
		public string[] MissionData;
	}


	/// <summary>
	/// Debounce flag. BUttonClick clears it and MakeButtonsWork sets it again 0.7 seconds later, so
	/// clicks inside that window are dropped.
	/// </summary>
	private bool ClickWork = true;
    




	public Text[] Missions_level;
    public static int TotalTasksInlevels;
    /// <summary>
    /// One slot per mission row; an empty string marks a row with no task. The field is static, so
    /// its values stay after a scene load.
    /// </summary>
    public static string[] TaskTextt = new string[4];
	
	public Text Levelreward_txt;
	public Image Level_imge;
	
	private RaycastHit hit = new RaycastHit();
	private Ray ray = new Ray();
	
	public void ButtonSound()
	{
		MbtnSound.Play ();
	}
	
	void Awake()
	{
		myScript = this;
		// Each default is written only when its key is absent, so saved progress and settings from
		// an earlier run are kept.
		if(!PlayerPrefs.HasKey(MyGameprefs.GameMode))
		{
			PlayerPrefs.SetInt(MyGameprefs.GameMode, 0);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.GameTheme))
		{
			PlayerPrefs.SetInt(MyGameprefs.GameTheme, 1);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckdLevels))
		{
			PlayerPrefs.SetInt(MyGameprefs.UnLckdLevels,1);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckdLevelss))
		{
			PlayerPrefs.SetInt(MyGameprefs.UnLckdLevelss,0);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.Unlockalldinos))
		{
			PlayerPrefs.SetInt(MyGameprefs.Unlockalldinos,1);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.Unlockalldinoss))
		{
			PlayerPrefs.SetInt(MyGameprefs.Unlockalldinoss,0);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.LeftHandControls))
		{
			PlayerPrefs.SetInt(MyGameprefs.LeftHandControls,0);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.ShowControls))
		{
			PlayerPrefs.SetInt(MyGameprefs.ShowControls,0);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.Coinns))
		{
			PlayerPrefs.SetInt(MyGameprefs.Coinns,0);
		}
		Is_MoveToDs = false;
		
	}
	
	void Start()
	{
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino1))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino1,"false");
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino2))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino2,"false");
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino3))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino3,"false");
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino4))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino4,"false");
		}
		// Dinos 6 to 20 are seeded only inside this branch, so all of their keys are written
		// together the first time dino5's key is missing.
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino5))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino5,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino6,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino7,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino8,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino9,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino10,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino11,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino12,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino13,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino14,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino15,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino16,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino17,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino18,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino19,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino20,"false");
		}
		
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckLevels1))
		{
			PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1,1);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckLevels2))
		{
			PlayerPrefs.SetInt(MyGameprefs.UnLckLevels2,1);
		}
		
		//Fading in At start
		iTween.ValueTo (gameObject,iTween.Hash("from",1,"to",0,"time",.5f,"delay",.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		//Checking if any level pending to play from previous save
		LevelCheck();
		
		// The instance is checked first, so the menu still starts when no AdManager exists.
		if(AdManager.instance) {
			AdManager.instance.RunActions(AdManager.PageType.Menu, 1, 0);
		}
		DinoCollider.Is_LeveComplete=false;
		if (ComingForLevels==true)
		{
			OpenLevelSelection();
		}
        ComingForLevels = false;
	}
	
	
	void Update()
	{
		// Both flags work as one-shot requests. When other code stores 1, the next frame opens the
		// matching page and writes 0 back, so the page opens only once.
		if(PlayerPrefs.GetInt(MyGameprefs.Unlockalldinoss)==1)
		{
		DinoSelIn();
			PlayerPrefs.SetInt(MyGameprefs.Unlockalldinoss,0);
		}
		if(PlayerPrefs.GetInt(MyGameprefs.UnLckdLevelss)==1)
		{
			SelectLevelCIn ();
			PlayerPrefs.SetInt(MyGameprefs.UnLckdLevelss,0);
		}
		
	}
	
	
	void LevelCheck()
	{
		// The highest unlocked level becomes the current level, so level selection starts there
		// until lvlbtnnum changes it.
		UnLckLevelCount=PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1);
		Levelselection2019.CurrentLevel=UnLckLevelCount;
		             print ("------------->"+PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
	}
	
	
	
	private void CheckTheme()
	{
		Debug.Log ("Theme....... " + PlayerPrefs.GetInt (MyGameprefs.GameTheme));
		
		PlayerPrefs.SetInt(MyGameprefs.GameTheme,1);
		if(PlayerPrefs.GetInt(MyGameprefs.GameTheme) == 1)
		{
			// Loading_RS reads this static in its Update and loads the scene once it is fully
			// streamed, so it has to be set before the Loading scene opens.
			Loading_RS.levelName = MainGameScene;
			Application.LoadLevel ("Loading");
		}
		else
		{
			Loading_RS.levelName = "Forest_Final";
			Application.LoadLevel ("Loading");
		}
	}

	#region Clicks
	private void MakeButtonsWork()
	{
		// BUttonClick calls this through Invoke 0.7 seconds after a click, which turns buttons
		// back on.
		ClickWork = true;
	}
	public void OpenLevelSelection()
	{
		// Hides the menu and pushes it so that Back returns to the menu, then opens the dino page
		// through DinoSelIn.
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, "time", 0.5f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));
		Menu_Ui.gameObject.SetActive (false);
		lastPage_opened.Add(Menu_Ui);
		DinoSelIn ();
	}
	
	
	
	public void lvlbtnnum(int num)
	{
		// Stores the level that a button stands for; LevelPlay later limits it to the unlocked
		// range.
		Levelselection2019.CurrentLevel=num;
		print (Levelselection2019.CurrentLevel + "num");
	}
	
	public void BUttonClick(GameObject _Obj)
	{
		if(!ClickWork)
		{
			return;
		}
		ClickWork = false;

		Invoke("MakeButtonsWork",.7f);
		
		ButtonSound ();
		// Each name test below is a separate if with no else, so one click runs every block whose
		// name matches; button names have to stay distinct.
		if (_Obj.name == "MenuPlay" || _Obj.name == "charaselect")
		{
			iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, "time", 0.5f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));
            _Obj.transform.parent.gameObject.SetActive(false);
			lastPage_opened.Add(_Obj.transform.parent.gameObject);
			DinoSelIn ();
		}

		if (_Obj.name == "set_btn")
		{
			iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, "time", .5f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));
			//fading out
			
			iTween.ValueTo (gameObject,iTween.Hash("from",1,"to",0,"time",.5f,"delay",.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));

            _Obj.transform.parent.gameObject.SetActive(false);
            lastPage_opened.Add(_Obj.transform.parent.gameObject);
            Settings_Ui.SetActive(true);
		}
		if (_Obj.name == "LevelPlay")
		{
				iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, "time", .5f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));

            lastPage_opened.Add(_Obj.transform.parent.gameObject);
				// Limits the chosen level to the highest unlocked one. With UnLckLevels1 = 3 and
				// CurrentLevel = 5, Current1Level is saved as 3.
				if(PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1)>=Levelselection2019.CurrentLevel)
				{
					PlayerPrefs.SetInt(MyGameprefs.Current1Level,Levelselection2019.CurrentLevel);
				}
				else
				{
					PlayerPrefs.SetInt(MyGameprefs.Current1Level, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
				}

			    // Missions are filled in before the scene switch; TaskTextt and TotalTasksInlevels
			    // are static, so they keep these values after the load.
			    TasksinLevel(PlayerPrefs.GetInt(MyGameprefs.Current1Level));
                print(PlayerPrefs.GetInt (MyGameprefs.Current1Level)+" This is level Button Down "+Levelselection2019.CurrentLevel );
			    // Cleared because the scene is about to change and the stored pages will not be
			    // returned to.
			    lastPage_opened.Clear();
                CheckTheme();
                print("Game Play");
		}

		if (_Obj.name == "Back_btn")
		{
			Debug.Log ("last page " + lastPage_opened.Count);
            iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, "time", .5f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));

            _Obj.transform.parent.gameObject.SetActive(false);

            // Target used when the stack is empty.
            GameObject last_open_obj = Menu_Ui;

            // The loop just leaves the last entry in last_open_obj; with an empty stack Back
            // returns to the menu.
            for (int i = 0; i < lastPage_opened.Count; i++) {
                last_open_obj = lastPage_opened[i];
            }
			Debug.Log ("count " + lastPage_opened.Count + " :: " + last_open_obj);
			// Pops the page that is being returned to.
			if (lastPage_opened.Count > 0)
				lastPage_opened.RemoveAt (lastPage_opened.Count - 1);

			// Only the menu, level selection, upgrade and store pages are reopened here.
			if (last_open_obj == Menu_Ui)
			{
				MenuIn();
			}

			if (last_open_obj == LevelSelection_Ui)
			{
				SelectLevelCIn ();
			}

			if (last_open_obj == Upgrade_Ui)
			{
				DinoSelIn ();
			}
			
			if (last_open_obj == Store_Ui)
			{
				StoreIn ();
			}

			Debug.Log ("count " + lastPage_opened.Count + " < :: ");
		}

		if (_Obj.name == "Store_btn")
		{
			iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, "time", .5f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));
            _Obj.transform.parent.gameObject.SetActive(false);
			// A NoCashPop popup is not pushed. Instead, the newest stack entry, which is the page
			// under the popup, is hidden too, so Back from the store returns to that page.
			if(_Obj.transform.parent.name != "NoCashPop"){
				lastPage_opened.Add(_Obj.transform.parent.gameObject);
			}else{
				Debug.Log(lastPage_opened.Count+" count ");
				lastPage_opened[lastPage_opened.Count-1].gameObject.SetActive(false);
			}

			StoreIn ();
		}

		// Goes straight back to the menu without popping lastPage_opened.
		if (_Obj.name == "Upg_BackBtn")
		{
			MenuBg.SetActive(true);
		
			UpgradeEnvironment.SetActive(false);
			Upgrade_Ui.SetActive (false);
			Menu_Ui.SetActive (true);
		}

		// Hides the dino page and pushes it, opens level selection, and hides the 3D upgrade
		// scenery before UpgardePage.mee.charSelect runs.
		if (_Obj.name == "DinoPlay"||_Obj.name == "ls_selection")
		{

			Debug.Log("??????????????????????????????"+RotateDinoWithDrag.mee.playClicked);
			Debug.Log("play here");
			iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, "time", .5f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));
			_Obj.transform.parent.gameObject.SetActive(false);
			lastPage_opened.Add(_Obj.transform.parent.gameObject);
			SelectLevelCIn ();
			
			UpgradeEnvironment.SetActive(false);
			UpgardePage.mee.charSelect();
		}
		
		if (_Obj.name == "lockbtn")
		{
			AdManager.instance.BuyItem (1, true, null);
		}
		
		if (_Obj.name == "DinoBuy")
		{
			UpgardePage.mee.checkBuy();
		}

		if (_Obj.name == "CloseOBj")
		{
			_Obj.transform.parent.gameObject.SetActive(false);
			// Cycles 0, 1, 2; the third close resets the count to 0.
			popupcount++;
			if(popupcount==3)
			{
				popupcount=0;
			}
		}
		
		if (_Obj.name == "PrevDino")
		{
			UpgardePage.mee.PrevDino();
		}
		
		if (_Obj.name == "NextDino")
		{
			UpgardePage.mee.NextDino();
		}

        if (_Obj.name == "WatchVideo")
        {
            Debug.Log("Watch video btn clicked");
            // The callback runs when the ad finishes, and only a true result grants 500 coins
            // through UpdateCoinsText.
            AdManager.instance.ShowRewardVideoWithCallback(delegate (bool result) {
                if (result)
                {
                    Debug.Log("111111111111111111111111111111111111111111111111");
                    UpdateCoinsText(500);
                }
                else
                {

                }
            });
        }

        if (_Obj.name == "AchievementBtn")
        {
            AdManager.instance.ShowAchievements();
        }
        if (_Obj.name == "LeaderboardBtn")
        {
            AdManager.instance.ShowLeaderBoards();
        }
        if (_Obj.name == "MoreGamesBtn")
        {
            AdManager.instance.ShowMoreGames();
        }
    }
	#endregion
	#region TestPlayButton
	/// <summary>
	/// Runs the same steps as the DinoPlay and ls_selection branch of BUttonClick, but hides
	/// PlayBtn's parent and skips the debounce and the click sound.
	/// </summary>
	public void PlayBtnClicked()
	{
Debug.Log("??????????????????????????????"+RotateDinoWithDrag.mee.playClicked);
			iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, "time", .5f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));
		PlayBtn.transform.parent.gameObject.SetActive(false);
		lastPage_opened.Add(PlayBtn.transform.parent.gameObject);
		SelectLevelCIn ();
		
		UpgradeEnvironment.SetActive(false);
		UpgardePage.mee.charSelect();
	}
	#endregion
	
	
	void tweenOnUpdateCallBack(float newValue)
	{
	}
    /// <summary>
    /// Adds coins to the saved total and shows the new total. With 1200 saved and 500 added, 1700
    /// is stored and displayed. Being static, it can run from the ad callback without an instance.
    /// </summary>
    public static void UpdateCoinsText(int coins)
    {
        PlayerPrefs.SetInt(MyGameprefs.Coinns, PlayerPrefs.GetInt(MyGameprefs.Coinns) + coins);
        Menupage.CoinsTxt.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt(MyGameprefs.Coinns);
    }
	#region for animation
	void MenuIn()
	{
		// Shows the menu with the same delayed 1-to-0 tween (0.5 seconds after a 0.7 second delay)
		// that the other *In methods use.
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1, "to", 0, "time", .5f, "delay", .7f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));
		Menu_Ui.SetActive (true);
	}
	
	void SetIn()
	{
	}

	void StoreIn()
	{
		Store_Ui.SetActive (true);
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1, "to", 0, "time", .5f, "delay", .7f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));
	}
	
	void StoreOut()
	{
	}
	
	void SelectModeIN()
	{
	}
	
	void SMBtnsAnimIn()
	{
	}
	
	void SelectModeOut()
	{
	}
	
	
	void SMBtnsAnimOut()
	{
	}
	
	void SelectThemeIN()
	{
		
	}
	
	void STBtnsAnimIn()
	{
	}
	
	
	void STBtnsAnimOut()
	{
	}
	
	void SelectThemeOUT()
	{
		
	}
	
	void SelectLevelIn()
	{
	}
	
	void ActiveScroll()
	{
		LevelScroll.myScript.Is_LevelSel = true;
	}
	
	void SelectLevelOut()
	{
	}
	
	void DeActiveScroll()
	{
		LevelScroll.myScript.Is_LevelSel = false;
	}
	
	
	void SelectLevelCIn()
	{
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1, "to", 0, "time", .5f, "delay", .7f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));
		
		LevelSelection_Ui.SetActive (true);
	}
	
	
	void DeActiveScroll2()
	{
		LevelScroll2.myScript.Is_LevelSel2 = false;
	}

	/// <summary>
	/// Swaps the menu's dinosaur and background for the upgrade scenery, then shows the upgrade UI.
	/// </summary>
	void DinoSelIn()//selectdino
	{
		Debug.Log ("dino selectio n page is on");
		UpgradeEnvironment.SetActive(true);
		MenuDinoObj.SetActive(false);
		MenuBg.SetActive(false);

        iTween.ValueTo (gameObject, iTween.Hash ("from", 1, "to", 0, "time", .5f, "delay", .7f, "onupdatetarget", gameObject, "onupdate", "tweenOnUpdateCallBack", "easetype", iTween.EaseType.easeOutQuad));
		Upgrade_Ui.SetActive (true);
		Is_MoveToDs = true;
		Is_MoveToMenu = false;
	}

	/// <summary>
	/// A count outside 0 to 19, such as 25, matches no index, so every dinosaur is hidden.
	/// </summary>
	public void DinoSelection(int count)
	{
		DinoCount = count;
		Debug.Log ("Diino count is::" + DinoCount);
		// Assumes Dinosaurs holds at least 20 entries; only the one at count stays active.
		for (int i = 0; i <= 19; i++)
		{
			if(i==DinoCount)
			{
				Dinosaurs[DinoCount].gameObject.SetActive(true);
			}else{
				Dinosaurs[i].gameObject.SetActive(false);
			}
		}
	}

    /// <summary>
    /// level is 1-based, so level 1 reads MissionsInLevel[0]; each entry needs at least four
    /// MissionData strings.
    /// </summary>
    void TasksinLevel(int level)
    {
        print("aaa");
        TotalTasksInlevels = 0;
        // Example: with mission strings "A", "B", "" and "", rows 0 and 1 are shown, rows 2 and 3
        // are hidden, and TotalTasksInlevels ends at 2.
        for (int i = 0; i < 4; i++)
        {
            Missions_level[i].text = myScript.MissionsInLevel[level - 1].MissionData[i];

            if (Missions_level[i].text == string.Empty)
            {
                TaskTextt[i] = string.Empty;
                print(TaskTextt + "    " + i + "TaskTextt");
                Missions_level[i].transform.parent.gameObject.SetActive(false);
            }
            else
            {
                Missions_level[i].transform.parent.gameObject.SetActive(true);
                TaskTextt[i] = Missions_level[i].text;
                TotalTasksInlevels++;
                print(Missions_level[i].text + "    " + i + "TaskTextt");
            }
        }
        // The reward is 300 coins per level number, so level 4 shows 1200.
        Levelreward_txt.text = "Level Reward <color=#FF0000FF> " + level * 300 + "</color> coins";
    }
	#endregion
}
