/*
 * Runs the in-game HUD and the end-of-level flow. Awake publishes a static self-reference that
 * other scripts call into, and Update rewrites the health text every frame. Completion is staged
 * with Invoke delays: LevelCompleteIn plays a sound and idles the dino. LevelUpPopup follows after
 * two seconds, shows the page and updates unlock prefs, and the ad call comes half a second later.
 * Failure goes from LevelFailIn's popup to LevelFailPopUp, which CloseTimePop can schedule. Pause
 * freezes time one second after showing its page, and Retry and Home restore it before loading the
 * "Loading" scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class PlayArea : MonoBehaviour {
	
	/// <summary>
	/// Assigned in Awake so other scripts can use it from their Start; if several instances exist,
	/// the last one to wake wins.
	/// </summary>
	public static PlayArea mYScript;

	public Text Playerhealth;

	public Text Text_Score;
	public Text Text_TargetCount;

	public GameObject playerblood_eff;

	bool Is_Btn_Retry_LF,Is_Btn_Home_LF;
	public bool Is_Btn_Retry_Lc = true,Is_Btn_Home_Lc = true;
	bool Is_Btn_Mg_LF;
    public GameObject MissionsTask;
	
	public bool Is_GameStarted;
    public GameObject Sound_TimeUp;
	public GameObject Sound_LevelComp;
	public GameObject Sound_LevelComp2;
	public GameObject Sound_LevelFail;
	public GameObject Sound_LevelFail2;


    public GameObject ChangeControlsPanel;

    // Game mode to dispay app specific UI things
    float gameMode;

    public GameObject PopUpLevelFail;
	public GameObject LevelCompletePage;
	public GameObject LevelFailPage;
	public GameObject PausePage;

	void Awake() {

		mYScript = this;
	
	}
	
	// Use this for initialization
	void Start () {
        // The stored int is kept as a float; mode 1 gets no target counter.
        gameMode = PlayerPrefs.GetInt(MyGameprefs.GameMode);
        if(gameMode == 1)
        {
            Text_TargetCount.text = string.Empty;
        }
        // AdMob Code
        if (AdManager.instance)
        {
            AdManager.instance.RunActions(AdManager.PageType.InGame, 1, 0);
        }
    }
	
	// Update is called once per frame
	void Update () {

        // Needs Dino_Obj.mee to exist every frame, or this throws a NullReferenceException.
        Playerhealth.text = "Health: "+Dino_Obj.mee.DinoMainHealth.ToString();

	}

	void UpdateB(){
		  
		if (Input.GetMouseButtonDown (0)) {
			ButtonEventDown (Input.mousePosition);		
		}
		if(Input.GetMouseButtonUp (0)){
            ButtonEventUp(Input.mousePosition);
            
		}
		//  Updating Infomation
		

		if (gameMode != 1) {
            // This wont be applicable for Free Mode
            Text_TargetCount.text = "Target   " + CityTaskScript.myScript.TargetCountDone + " / " + CityTaskScript.myScript.TargetCount;
        }
       else {
            Text_TargetCount.text = "";
        }

	}

	public void PauseClick(){
		
		// Do something when Pause button gets hit.
		
		PauseIn ();
		
		// Invoke runs on scaled time, so the pause page is visible for one game second before time
		// stops.
		Invoke ("TimeOff",1f);

	}

	public void RetryLevel(){
  
		// Time.timeScale persists across scene loads, so it is reset here in case the pause left
		// it at 0.
		Time.timeScale = 1;
		 
		// The current scene name is handed to Loading_RS before the game switches to the Loading
		// scene.
		Loading_RS.levelName = Application.loadedLevelName;        
        Application.LoadLevel ("Loading"); 
  
	}

	public void HomePage(){  

		Time.timeScale = 1;

		// Static fields survive the scene change, so this flag is set before loading.
		MenuScript.ComingForLevels = true;
		
		Loading_RS.levelName = "Menu"; 
		Application.LoadLevel ("Loading");
         
	}
     
    public void MoreGamesShow()
    {
    }

	void ButtonEventDown(Vector3 Pos) {
        if (HelpPopUp._helpIsDisplayed)
        {
            return;
        }

	}

	public void removeMissionOut(){

		Is_GameStarted = true;

		if (Application.loadedLevelName == MenuScript.MainGameScene) {

			// Only the main game scene has a CityTaskScript on MissionsTask to call TaskOut on.
			MissionsTask.GetComponent <CityTaskScript> ().TaskOut();

		}

	}

	void ButtonEventUp(Vector3 Pos) {

		// Works when game is over.

        if (HelpPopUp._helpIsDisplayed)
        {
            // While help is shown, the release leaves every button flag untouched.
            return;
        }

		Is_Btn_Retry_LF = false;
		Is_Btn_Home_LF = false;
		Is_Btn_Retry_Lc = false;
		Is_Btn_Home_Lc = false;

	}

	//-------------

	// In Game


	void PauseIn(){

		PausePage.SetActive(true);
    }


	public void PauseOut(){

        Time.timeScale = 1;
		PausePage.SetActive(false);
    }

	void TimeOff(){

		Time.timeScale = 0;

	}

    public void LevelCompleteIn()
    {
		Debug.Log("complte? " + DinoCollider.myScript.ScoreInGame);
        Sound_LevelComp.GetComponent <AudioSource> ().Play();

		// The main game scene uses DinoController and every other scene uses DinoCtrl_F.
		if (Application.loadedLevelName == MenuScript.MainGameScene) {

			DinoController.myScript.MakeIdle ();

		} else {

			DinoCtrl_F.myScript.MakeIdle ();

		}
		// The delay uses scaled time, so it will not fire while timeScale is 0.
		Invoke ("LevelUpPopup",2f);

	}

	public void showComplete(){
		 
		LevelCompletePage.SetActive(true);
        // Unlock prefs are updated only once the complete page is active.
        CheckUnLocks();
	}


	public void LevelUpPopup(){

		Sound_LevelComp2.GetComponent <AudioSource> ().Play();

		showComplete();
        Invoke("levelConpleteAdd", 0.5f);
    }

    void levelConpleteAdd() {
        if (AdManager.instance)
        {
            // Passes the current level and Levelcompletepage.mee's coin count to the ad manager.
            AdManager.instance.RunActions(AdManager.PageType.LC, CityTaskScript.myScript.CurrentLevel, Levelcompletepage.mee.myCoins);
        }
    }

    void levelFailAdd()
    {
        if (AdManager.instance)
        {
            AdManager.instance.RunActions(AdManager.PageType.LF, 1, 0);
        }
    }

    void LCBtnsAnimIn(){
      
	}


	public void LevelFailIn(){

		Sound_LevelFail.GetComponent <AudioSource> ().Play();
		
		if (Application.loadedLevelName == MenuScript.MainGameScene) {
			
			DinoController.myScript.MakeIdle ();
			
		} else {
			
			DinoCtrl_F.myScript.MakeIdle ();

		}	

		// The popup's parent is activated, and LevelFailPopUp deactivates that same parent.
		PopUpLevelFail.transform.parent.gameObject.SetActive(true);

        if (AdManager.instance)
        {
            AdManager.instance.RunActions(AdManager.PageType.PreLF, 1, 0);
        }
    }

	public void LevelFailPopUp (){
		Sound_LevelFail2.GetComponent <AudioSource> ().Play();
		
		PopUpLevelFail.transform.parent.gameObject.SetActive(false);
		
	    LevelFailPage.SetActive (true);

        Invoke("levelFailAdd",0.5f);
    }


	void LFBtnsAnimOut(){

	}

	public void TimesUpIn(){
        Sound_TimeUp.GetComponent <AudioSource>().Play ();
    }

	public void CloseTimePop (){

		// closeing time.

		Invoke ("LevelFailPopUp",1f);

	}
     

    void CheckUnLocks()
    {
		if (Application.loadedLevelName == MenuScript.MainGameScene) {

			Debug.Log(CityTaskScript.myScript.CurrentLevel + " level data ------------------ " + PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1) );
			// Unlocks advance only when the finished level equals the stored unlock count. For
			// example, with UnLckLevels1 = 3, level 3 and Current1Level = 3, the count becomes 4,
			// while replaying level 2 changes nothing.
			if(CityTaskScript.myScript.CurrentLevel == PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1)){
				
				PlayerPrefs.SetInt (MyGameprefs.UnLckLevels1,PlayerPrefs.GetInt ( MyGameprefs.Current1Level) + 1);
				
				Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! " +CityTaskScript.myScript.CurrentLevel + "--------------------" + PlayerPrefs.GetInt (MyGameprefs.UnLckLevels1));
                // Recorded only when an unlock happened.
                MenuScript.playedLevell = CityTaskScript.myScript.CurrentLevel;
			}

		} else {


			// The forest's own unlock count, Current2Level plus one.
			if(ForestTaskScript.myScript.CurrentLevel == PlayerPrefs.GetInt (MyGameprefs.UnLckLevels2)){
				
				PlayerPrefs.SetInt (MyGameprefs.UnLckLevels2,PlayerPrefs.GetInt ( MyGameprefs.Current2Level) + 1);
				
				Debug.Log(" " +ForestTaskScript.myScript.CurrentLevel );
			}		
        }
    }
    
}
