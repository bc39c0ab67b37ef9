/*
 * Sets up the mission for levels 1 to 20. A call to TaskIn runs AssignTask, which reads the saved
 * level number from PlayerPrefs and fills in that level's time limit, target amounts, checklist
 * icons and tick-row references. The time limit goes both to GameTimerHandler's timer and into the
 * mission page's time text. Icons go into LevelMissionpage's sprite list in the same order as the
 * MissionsObj_ui rows handed to the TickObj fields, and some levels also switch on radar groups
 * for the animals they ask for. The static myScript is set in Awake, AssignTask ends by writing
 * the target counter and passing the level to LevelMissionpage.TasksinLevel, and TaskOut hides the
 * mission page.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityTaskScript : MonoBehaviour
{
		/// <summary>
		/// Shared instance, set in Awake. AssignTask reads the target totals back through it, so if
		/// more than one instance exists, the last one to wake supplies the counter text.
		/// </summary>
		public

		 static CityTaskScript myScript;

	/// <summary>
	/// Level number, read from PlayerPrefs in Start and read again at the top of AssignTask. It
	/// picks which branch of AssignTask runs, and only the values 1 to 20 match a branch.
	/// </summary>
	public	int CurrentLevel;


	/// <summary>
	/// Required amount for each kind of target. AssignTask writes only the fields a level uses, so
	/// the others keep whatever they held before. Count_damage gets large values such as 500 or
	/// 1500, yet it adds only one to TargetCount because it is a single checklist row.
	/// </summary>
	public int Count_Hydrant;
	public int Count_ElectrcBox;
	public int Count_Tree;
	public int Count_Boats;
	public int Count_HouseTrailer;
	public int Count_Vehicles;
	public int Count_StreetLight;
	public int Count_Solorpole;
	public int Count_People;
	public int Count_Dumpster;
	public int Count_Electricpole;
	public int Count_Busstation;
	public int Count_schoolStuff;
	public int Count_fan;
	public int Count_OilTankers;
	public int Count_damage;
	public int Count_Stag;
	public int Count_Zebra;
	public int Count_Sheep;
	public int Count_Prasaaurolophs;
	public int Count_Apatosaurus;
	public int Count_Bear;
	public int Count_Cow;


	/// <summary>
	/// References to rows of GamePlayScript's MissionsObj_ui, taken by index in AssignTask in the
	/// same order as the icons it adds. A field left null means the current level has no row for
	/// that kind.
	/// </summary>
	public GameObject TickObj_Hydrant;
	public GameObject TickObj_ElectrcBox;
	public GameObject TickObj_Tree;
	public GameObject TickObj_Boat;
	public GameObject TickObj_HouseTrailer;
	public GameObject TickObj_Vehicles;
	public GameObject TickObj_StreetLight;
	public GameObject TickObj_Solorpole;
	public GameObject TickObj_People;
	public GameObject TickObj_Dumpster;
	public GameObject TickObj_Electricpole;
	public GameObject TickObj_Busstation;
	public GameObject TickObj_fan;
	public GameObject TickObj_schoolStuff;
	public GameObject TickObj_OilTankers;
	public GameObject TickObj_damage;
	public GameObject TickObj_Stag;
	public GameObject TickObj_Zebra;
	public GameObject TickObj_Sheep;
	public GameObject TickObj_Prasaaurolophs;
	public GameObject TickObj_Apatosaurus;
	public GameObject TickObj_Bear;
	public GameObject TickObj_Cow;

	/// <summary>
	/// Level time limit in whole seconds. AssignTask copies it into the level timer and formats it
	/// as minutes and seconds for the mission page.
	/// </summary>
	public	int LevelTime;

	/// <summary>
	/// Total to reach: the sum of the Count_ values a level sets, plus one when the level has a
	/// damage row. For example, level 4 is 3 zebras + 5 trees + 1 = 9.
	/// </summary>
	public	 int TargetCount = 0;
	/// <summary>
	/// Progress shown beside TargetCount in the counter text. It starts at 0 and nothing in this
	/// class changes it.
	/// </summary>
	public	 int TargetCountDone = 0;



	/// <summary>
	/// Objects switched on by the matching Enable…Radars method. DinoRadars goes with the
	/// Prasaaurolophs count and the dino icon. Each element is activated without a null check, so
	/// every slot has to be assigned.
	/// </summary>
	public	GameObject[] stagRadars;
	public	GameObject[] SheepRadars;
	public	GameObject[] ZebraRadars;
	public	GameObject[] DinoRadars;
	public	GameObject[] BearRadars;
	public	GameObject[] CowRadars;

	/// <summary>
	/// Unity runs Awake before any Start, so myScript is already set by the time other objects'
	/// Start methods run.
	/// </summary>
	void Awake ()
	{
		myScript = this;
	}
	
	// Use this for initialization
	void Start ()
	{




		// PlayerPrefs.GetInt returns 0 when the key is missing, and 0 matches no branch in
		// AssignTask.
		CurrentLevel = PlayerPrefs.GetInt (MyGameprefs.Current1Level);



	}

	/// <summary>
	/// Scratch values for the time text. They always hold whole numbers, because LevelTime / 60 and
	/// LevelTime % 60 are integer operations done before the result becomes a float.
	/// </summary>
	float min,sec;

	// Update is called once per frame
	void Update ()
	{





	}



	/// <summary>
	/// Only forwards to AssignTask, so calling it again rebuilds the mission from whatever level is
	/// currently saved.
	/// </summary>
	public void TaskIn ()
	{


		AssignTask ();


	}
	
	/// <summary>
	/// Hides the mission page through its shared instance. It doesn't reset any of the counts,
	/// icons or tick fields that AssignTask set.
	/// </summary>
	public void TaskOut ()
	{
		
		LevelMissionpage.mee.gameObject.SetActive (false);
		
	}


	/// <summary>
	/// Activates every stag radar, and an empty array does nothing. AssignTask calls this for
	/// levels 5, 10, 13, 19 and 20.
	/// </summary>
	void EnableStagRadars(){
		
		for (int i = 0; i < stagRadars.Length; i++) {
			
			stagRadars [i].SetActive (true);
		}
	}


	/// <summary>
	/// Activates every sheep radar, for levels 5, 13, 19 and 20.
	/// </summary>
	void EnableSheepRadars(){
		
		for (int i = 0; i < SheepRadars.Length; i++) {
			SheepRadars [i].SetActive (true);
		}
	
	}
	/// <summary>
	/// Activates every zebra radar, for levels 4, 10 and 20.
	/// </summary>
	void EnableZebraRadars(){

		for (int i = 0; i < ZebraRadars.Length; i++) {
			ZebraRadars [i].SetActive (true);
		}

	}

	/// <summary>
	/// Activates every dino radar, for levels 5, 10, 19 and 20, which are the levels that set
	/// Count_Prasaaurolophs.
	/// </summary>
	void EnableDinoRadars(){
		
		for (int i = 0; i < DinoRadars.Length; i++) {
			DinoRadars [i].SetActive (true);
		}
		
	}

	/// <summary>
	/// Activates every bear radar. Only level 9 calls it.
	/// </summary>
	void EnableBearRadars(){
		
		for (int i = 0; i < BearRadars.Length; i++) {
			BearRadars [i].SetActive (true);
		}
		
	}
	
	/// <summary>
	/// Activates every cow radar, for levels 9, 15 and 19.
	/// </summary>
	void EnableCowRadars(){
		
		for (int i = 0; i < CowRadars.Length; i++) {
			CowRadars [i].SetActive (true);
		}
		
	}







	/// <summary>
	/// Every branch follows the same steps. It sets LevelTime and pushes it to the timer, sets the
	/// counts and TargetCount, writes the time text and adds icons. It then points tick fields at
	/// MissionsObj_ui rows by index and enables radars. Icon n and row n describe the same target,
	/// so when editing a level, the icon order and the row indices must change together.
	/// </summary>
	public void AssignTask(){
		
		// Clears thirteen tick fields so that a kind the new level doesn't list stays null. The
		// Stag, Zebra, Sheep, Prasaaurolophs, Bear, Cow, fan, schoolStuff and OilTankers fields
		// are left as they were.
		TickObj_Hydrant = null;
		TickObj_ElectrcBox = null;
		TickObj_Tree = null;
		TickObj_Boat = null;
		TickObj_HouseTrailer = null;
		TickObj_Vehicles = null;
		TickObj_StreetLight = null;
		TickObj_Solorpole = null;
		TickObj_People = null;
		TickObj_Dumpster = null;
		TickObj_Electricpole = null;
		TickObj_damage = null;
		TickObj_Busstation = null;

		// Logs the level held before the re-read below. The second print shows the value that is
		// actually used.
		print(" --clevel "+CurrentLevel);
		
		// Empties the icon list first so icons from an earlier call don't pile up ahead of this
		// level's.
		LevelMissionpage.mee.MyLevelMissionSprite.Clear ();

		// Read again here rather than relying on the value from Start, so a level saved after
		// Start is still picked up.
		CurrentLevel = PlayerPrefs.GetInt (MyGameprefs.Current1Level);

		print(" clevel "+CurrentLevel);
		
		// Level 1 has one damage row only, so TargetCount is 1. Its 45 seconds gives min 0 and sec
		// 45, shown as 00 : 45.
		if (CurrentLevel == 1) {
			
			LevelTime = 45;
			TargetCount = 1;
			// The timer gets the same seconds value that the text shows, so changing LevelTime
			// alone keeps the two in step.
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_damage = 500;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			// ToString("00") pads each part to two digits. The color tag is rich-text markup for
			// the UI text, and each branch repeats this exact line.
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			// In every level, the hydrant icon sits at the same index as the TickObj_damage row,
			// so it serves as the damage entry's icon.
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);

			// Rows are taken by index, so MissionsObj_ui needs at least as many entries as the
			// level has icons; level 1 needs one.
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;

		} else	if (CurrentLevel == 2) {

			// 5 street lights + 1 damage row = 6. The 60 seconds shows as 01 : 00.
			LevelTime = 60;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_StreetLight = 5;
			Count_damage = 300;
			TargetCount = 6;
			min = LevelTime / 60;
			sec = LevelTime % 60;

			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.StreetLight_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);

			TickObj_StreetLight =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			
		} else	if (CurrentLevel == 3) {
			
			// 3 oil tankers + 1 = 4. The 90 seconds gives min 1 and sec 30, shown as 01 : 30.
			LevelTime = 90;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			
			
			Count_OilTankers = 3;
			
			Count_damage = 500;
			TargetCount = 4;

			min = LevelTime / 60;
			sec = LevelTime % 60;

			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";

			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.oilTank_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);
			TickObj_OilTankers =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;

			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;

			
		} else	if (CurrentLevel == 4) {
			
			
			// 3 zebras + 5 trees + 1 = 9. The icons Zebra, Tree and Hydrant map to rows 0, 1 and
			// 2.
			LevelTime = 120;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			
			Count_Zebra = 3;
			Count_Tree = 5;
			
			Count_damage = 800;
			TargetCount = 9;

			min = LevelTime / 60;
			sec = LevelTime % 60;

			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";

			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Zebra_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Tree_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);

			TickObj_Zebra =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Tree =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;

			EnableZebraRadars ();
			
		} else	if (CurrentLevel == 5) {
			
			
			// 3 stags + 5 sheep + 3 Prasaaurolophs + 1 = 12, and the three matching radar groups
			// are switched on after the rows are set.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_Stag = 3;
			Count_Sheep = 5;
			Count_Prasaaurolophs = 3;
			
			Count_damage = 500;
			TargetCount = 12;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Stag_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.sheep_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.dino_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);

			TickObj_Stag =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Sheep =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Prasaaurolophs =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;

			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [3].gameObject;

			EnableDinoRadars ();
			EnableStagRadars ();
			EnableSheepRadars ();
			
		} 
		
		else	if (CurrentLevel == 6) {
			
			
			// Damage only, like level 1, but with 1500 and 180 seconds, shown as 03 : 00.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			Count_damage = 1500;
			TargetCount = 1;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			
		}	
		
		else	if (CurrentLevel == 7) {
			
			
			// No damage row and no hydrant icon, so TargetCount is just 10 + 10 + 10 = 30.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_Solorpole = 10;
			Count_People = 10;
			Count_StreetLight = 10;
			
			TargetCount = 30;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Solorpole_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.People_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.StreetLight_image);
			
			TickObj_Solorpole =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_People =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_StreetLight =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			
		}	
		

		
		else	if (CurrentLevel == 8) {
			
			
			// 5 vehicles + 10 street lights + 1 = 16.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_Vehicles = 5;
			Count_StreetLight = 10;
			Count_damage = 1500;
			
			TargetCount = 16;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.vehicle_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.StreetLight_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);

			TickObj_Vehicles =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_StreetLight =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;

		}	
		

		
		else	if (CurrentLevel == 9) {
			
			
			// 10 trees + 5 cows + 5 bears + 1 = 21, and both the cow and bear radars come on.
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_Tree = 10;
			Count_Cow = 5;
			Count_Bear = 5;
			Count_damage = 1500;
			
			TargetCount = 21;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Tree_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.cow_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.bear_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);

			TickObj_Tree =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Cow =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Bear =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [3].gameObject;

			EnableCowRadars ();
			EnableBearRadars ();
			
		}	 else	if (CurrentLevel == 10) {
			
			
			// The 240 seconds shows as 04 : 00. Three radar groups are enabled once the rows are
			// assigned.
			LevelTime = 240;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_Stag = 10;
			Count_Zebra = 10;
			Count_Prasaaurolophs = 5;
			
			
			// 10 stags + 10 zebras + 5 dinos = 25, with no damage row.
			TargetCount = 25;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Stag_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Zebra_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.dino_image);
			

			
		TickObj_Stag =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
		TickObj_Zebra =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
		TickObj_Prasaaurolophs =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			
			EnableStagRadars ();
			EnableZebraRadars ();
			EnableDinoRadars ();
		}	 

		
		
		
		// From level 11 on, the branches are separate if statements rather than else-ifs, but
		// CurrentLevel holds one value, so at most one branch still runs. Here 10 people + 10
		// solar poles + 1 = 21.
		if (CurrentLevel == 11) {
			
			
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_People = 10;
			Count_Solorpole = 10;
			Count_damage = 1800;
			
			
			TargetCount = 21;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.People_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Solorpole_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);
			
			
			
			TickObj_People =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Solorpole =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			
			
		}	
		
		
		// Damage only, at 2000 with 240 seconds.
		if (CurrentLevel == 12) {
			
			
			LevelTime = 240;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_damage = 2000;
			TargetCount = 1;
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
		
				
		}	
		
		// 15 sheep + 15 stags + 1 = 31. The 420 seconds gives min 7 and sec 0, shown as 07 : 00.
		if (CurrentLevel == 13) {
			
			
			LevelTime = 420;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_Sheep = 15;
			Count_Stag = 15;
			Count_damage = 1500;
			
			
			TargetCount = 31;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.sheep_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Stag_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);
			
			
			
			TickObj_Sheep =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Stag =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;

			EnableSheepRadars ();
			EnableStagRadars ();
			
		}	
		
		// 10 vehicles + 10 street lights + 1 = 21; these are the same kinds as level 8.
		if (CurrentLevel == 14) {
			
			
			LevelTime = 180;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_Vehicles = 10;
			Count_StreetLight = 10;
			Count_damage = 1500;
			
			
			
			TargetCount = 21;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.vehicle_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.StreetLight_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);
			
			

			
			TickObj_Vehicles =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_StreetLight =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			
		}	
		
		
		// 10 solar poles + 10 trees + 10 cows + 1 = 31. The 360 seconds shows as 06 : 00, and only
		// the cow radars come on.
		if (CurrentLevel == 15) {
			
			
			LevelTime = 360;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_Solorpole = 10;
			Count_Tree = 10;
			Count_Cow = 10;
			Count_damage = 2500;
			
			
			
			TargetCount = 31;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Solorpole_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Tree_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.cow_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);
			
			
			TickObj_Solorpole =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Tree =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Cow =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [3].gameObject;
			EnableCowRadars ();
			
			
		}	
		
		
		// 10 vehicles + 1 = 11. The 300 seconds shows as 05 : 00.
		if (CurrentLevel == 16) {
			
			
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Vehicles = 10;
			Count_damage = 3000;
			
			
			
			TargetCount = 11;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.vehicle_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);
			
			
			TickObj_Vehicles =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			
			
		}	
		
		
		// 10 trees + 1 = 11.
		if (CurrentLevel == 17) {
			
			
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			Count_Tree = 10;
			Count_damage = 4000;
			
			
			
			TargetCount = 11;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Tree_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);
			
			
			TickObj_Tree =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			
			
		}	
		
		
		// 10 vehicles + 10 solar poles + 1 = 21.
		if (CurrentLevel == 18) {
			
			
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			Count_Vehicles = 10;
			Count_Solorpole = 10;
			Count_damage = 5000;
			
			
			
			TargetCount = 21;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.vehicle_image);
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Solorpole_image);
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Hydrant_image);
			
			TickObj_Vehicles =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Solorpole =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_damage =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			
			
		}	
		
		
		// No damage row: 10 sheep + 8 stags + 5 cows + 5 Prasaaurolophs = 28, with four icons,
		// four rows and four radar groups.
		if (CurrentLevel == 19) {
			
			
			LevelTime = 300;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_Sheep = 10;
			Count_Stag = 8;
			Count_Cow = 5;
			Count_Prasaaurolophs = 5;
			
			
			TargetCount = 28;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.sheep_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Stag_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.cow_image);
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.dino_image);
			
			
			
			TickObj_Sheep =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Stag =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Cow =  GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			TickObj_Prasaaurolophs =  GamePlayScript.mee.MissionsObj_ui [3].gameObject;
			
			EnableSheepRadars ();
			EnableStagRadars ();
			EnableCowRadars ();
			EnableDinoRadars ();
			
		}	
		
		
		// 10 + 10 + 5 + 7 = 32. The 450 seconds gives min 7 and sec 30, shown as 07 : 30.
		if (CurrentLevel == 20) {
			
			
			LevelTime = 450;
			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			
			
			Count_Sheep = 10;
			Count_Stag = 10;
			Count_Zebra = 5;
			Count_Prasaaurolophs = 7;
			
			
			TargetCount = 32;
			
			min = LevelTime / 60;
			sec = LevelTime % 60;
			
			LevelMissionpage.mee.MissionTime_txt.text = "LEVEL TIME: <color=#FFAE00FF> " + min.ToString ("00") + " : " + sec.ToString ("00") + "</color> ";
			
			
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.sheep_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Stag_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Zebra_image);
			
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.dino_image);
			
			
			
			TickObj_Sheep =  GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Stag =  GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Zebra = GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			TickObj_Prasaaurolophs =  GamePlayScript.mee.MissionsObj_ui [3].gameObject;
		
			EnableSheepRadars ();
			EnableStagRadars ();
			EnableZebraRadars ();
			EnableDinoRadars ();
			
		}	





		// Runs for every level. For a level outside 1 to 20 it shows whatever TargetCount already
		// held. At level 4 with TargetCountDone at 0, it reads "Target   0 / 9".
		PlayArea.mYScript.Text_TargetCount.text = "Target   " + myScript.TargetCountDone + " / " + myScript.TargetCount;
		
		
		// Called last, after the icon list, counts and tick fields have all been set for this
		// level.
		LevelMissionpage.mee.TasksinLevel (CurrentLevel);



		
		
		

		
		
	}
	

}
