// The example host's scenes, built in code as a Unity scene would hold them: the game's components
// on objects named as the scripts expect, their public fields wired. Art and sound are blank.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code and wires them into the game scripts' public fields.
/// Register pairs four scene names with builder methods, and Host.Start then loads Menu by name.
/// Every object comes from Obj, which names it, parents it, adds components and sets it shown or
/// hidden. Label, Btn, Sound, Sounds and Many wrap Obj for texts, buttons, audio objects, fields
/// filled by reflection and indexed arrays. Any field a builder doesn't set keeps its default, and
/// names and child order matter wherever Host looks objects up.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Dinos sizes the dino arrays on the menu's dino page and in the GamePlay rig; Levels sizes
	/// the level page's buttons, six per set.
	/// </summary>
	public const int Dinos = 20, Levels = 18;

	/// <summary>Registers the four scenes with the stand-in's scene loading.</summary>
	public static void Register()
	{
		Engine.RegisterScene("Menu", Menu);
		// The Loading scene has a single object holding Loading_RS.
		Engine.RegisterScene("Loading", () => Obj("Loading", null, true, typeof(Loading_RS)));
		Engine.RegisterScene("GamePlay", GamePlay);
		Engine.RegisterScene("Forest_Final", Forest);
	}

	/// <summary>A named object under a parent, with the given components.</summary>
	public static GameObject Obj(string name, GameObject parent = null, bool active = true, params Type[] components)
	{
		var g = new GameObject(name);
		// worldPositionStays false keeps the new object's local position, rotation and scale, so
		// positions set later are relative to the parent.
		if (parent) g.transform.SetParent(parent.transform, false);
		// Components are added before SetActive, and in the order given.
		foreach (var t in components) g.AddComponent(t);
		// The object is always switched last, so active false gives a hidden object that already
		// carries all its components.
		g.SetActive(active);
		return g;
	}

	static T Obj<T>(string name, GameObject parent = null, bool active = true) where T : Component =>
		Obj(name, parent, active, typeof(T)).GetComponent<T>();

	static Text Label(string name, GameObject parent, string text = "")
	{
		var t = Obj<Text>(name, parent);
		t.text = text;
		return t;
	}

	/// <summary>
	/// The listener passes the button's own object, so one handler such as MenuScript.BUttonClick
	/// serves many buttons. With a null click no listener is added, and the caller wires its own.
	/// </summary>
	static Button Btn(string name, GameObject parent, Action<GameObject> click, bool active = true)
	{
		var g = Obj(name, parent, active, typeof(Image), typeof(Button));
		if (click != null) g.GetComponent<Button>().onClick.AddListener(() => click(g));
		return g.GetComponent<Button>();
	}

	static GameObject Sound(string name, GameObject parent = null)
	{
		var g = Obj(name, parent, true, typeof(AudioSource));
		g.GetComponent<AudioSource>().clip = new AudioClip { name = name };
		return g;
	}

	/// <summary>Fills the owner's named GameObject fields with sound objects of the same names.</summary>
	static void Sounds(object owner, params string[] fields)
	{
		// Each name must be a public field of the owner's type, or GetField returns null and
		// SetValue throws. The sound objects are made at the scene root, not under the owner.
		foreach (var name in fields) owner.GetType().GetField(name).SetValue(owner, Sound(name));
	}

	/// <summary>
	/// Shared by the city rig's DinoCollider and the forest rig's DinoCollider_F.
	/// </summary>
	static readonly string[] SmashSounds = { "Sound_HumanSmash", "Sound_Finish", "Sound_Hits", "Sound_Human", "Sound_Car" };

	/// <summary>
	/// make gets indices 0 to n-1 in order; n of 0 gives an empty array.
	/// </summary>
	static GameObject[] Many(int n, Func<int, GameObject> make)
	{
		var list = new GameObject[n];
		for (int i = 0; i < n; i++) list[i] = make(i);
		return list;
	}

	/// <summary>Each level's goals in CityTaskScript's row order.</summary>
	public static readonly string[][] Missions =
	{
		new[] { "Make 500 Damage" },
		new[] { "Destroy 5 Street Lights", "Make 300 Damage" },
		new[] { "Destroy 3 Oil Tankers", "Make 500 Damage" },
		new[] { "Kill 3 Zebras", "Destroy 5 Trees", "Make 800 Damage" },
		new[] { "Kill 3 Stags", "Kill 5 Sheep", "Kill 3 Dinos", "Make 500 Damage" },
		new[] { "Make 1500 Damage" },
		new[] { "Destroy 10 Solar Poles", "Kill 10 People", "Destroy 10 Street Lights" },
		new[] { "Destroy 5 Vehicles", "Destroy 10 Street Lights", "Make 1500 Damage" },
		new[] { "Destroy 10 Trees", "Kill 5 Cows", "Kill 5 Bears", "Make 1500 Damage" },
		new[] { "Kill 10 Stags", "Kill 10 Zebras", "Kill 5 Dinos" },
		new[] { "Kill 10 People", "Destroy 10 Solar Poles", "Make 1800 Damage" },
		new[] { "Make 2000 Damage" },
		new[] { "Kill 15 Sheep", "Kill 15 Stags", "Make 1500 Damage" },
		new[] { "Destroy 10 Vehicles", "Destroy 10 Street Lights", "Make 1500 Damage" },
		new[] { "Destroy 10 Solar Poles", "Destroy 10 Trees", "Kill 10 Cows", "Make 2500 Damage" },
		new[] { "Destroy 10 Vehicles", "Make 3000 Damage" },
		new[] { "Destroy 10 Trees", "Make 4000 Damage" },
		new[] { "Destroy 10 Vehicles", "Destroy 10 Solar Poles", "Make 5000 Damage" },
		new[] { "Kill 10 Sheep", "Kill 8 Stags", "Kill 5 Cows", "Kill 5 Dinos" },
		new[] { "Kill 10 Sheep", "Kill 10 Stags", "Kill 5 Zebras", "Kill 7 Dinos" },
	};

	static void Menu()
	{
		// An AdManager is made only when AdManager.instance is unset, so loading the menu again
		// doesn't add a second one.
		if (!AdManager.instance) Obj("AdManager", null, true, typeof(AdManager));
		var menu = Obj("MenuScript", null, true, typeof(MenuScript), typeof(AudioSource)).GetComponent<MenuScript>();
		menu.MbtnSound = menu.GetComponent<AudioSource>();
		menu.lastPage_opened = new List<GameObject>();
		menu.MenuBg = Obj("MenuBg");
		menu.MenuDinoObj = Obj("MenuDino");
		// One delegate serves every menu button that routes through BUttonClick.
		Action<GameObject> click = menu.BUttonClick;

		var menuPage = Obj("MenuPage", null, true, typeof(Menupage));
		menuPage.GetComponent<Menupage>().MyCoinsTxt = Label("coinns", menuPage).gameObject;
		foreach (var name in new[] { "MenuPlay", "charaselect", "set_btn", "Store_btn", "lockbtn", "AchievementBtn", "LeaderboardBtn", "MoreGamesBtn" })
			Btn(name, menuPage, click);
		menu.Menu_Ui = menuPage;

		// The dino page with its 3D dinos, which turn when dragged.
		menu.UpgradeEnvironment = Obj("UpgradeEnvironment", null, false);
		var holder = Obj("Dinosaurs", menu.UpgradeEnvironment, true, typeof(RotateDinoWithDrag));
		// Only Dino0 starts shown.
		menu.Dinosaurs = Many(Dinos, i => Obj("Dino" + i, holder, i == 0));
		var upgrade = Obj("UpgradePage", null, false, typeof(UpgardePage));
		var page = upgrade.GetComponent<UpgardePage>();
		page.CoinsTxt = Label("coinns", upgrade);
		page.DinoName_txt = Label("DinoName", upgrade);
		page.DinoPrice_txt = Label("DinoPrice", upgrade);
		page.DinoNames = new string[Dinos];
		page.Dino_prices = new int[Dinos];
		// Names run "Dino 1" to "Dino 20" and prices are i * 500, so the first dino costs 0 and
		// the last (i = 19) costs 9500.
		for (int i = 0; i < Dinos; i++) { page.DinoNames[i] = "Dino " + (i + 1); page.Dino_prices[i] = i * 500; }
		// ClickButtons keeps this order, because the slide-in arrays below take entries 0 and 1 as
		// PrevDino and NextDino.
		page.ClickButtons = new[] { Btn("PrevDino", upgrade, click), Btn("NextDino", upgrade, click), Btn("DinoBuy", upgrade, click), Btn("DinoPlay", upgrade, click), Btn("lockbtn", upgrade, click) };
		page.movefrom_obj = new[] { page.DinoName_txt.gameObject };
		page.fromLeft_obj = new[] { page.ClickButtons[0].gameObject };
		page.fromRight_obj = new[] { page.ClickButtons[1].gameObject };
		page.scalefrom_obj = new[] { page.DinoPrice_txt.gameObject };
		page.fromDown_obj = new GameObject[0];
		Btn("ls_selection", upgrade, click);
		// PlayBtn calls PlayBtnClicked directly rather than going through BUttonClick.
		menu.PlayBtn = Btn("PlayBtn", upgrade, g => menu.PlayBtnClicked()).gameObject;
		Btn("Store_btn", upgrade, click);
		Btn("Upg_BackBtn", upgrade, click);
		Btn("Back_btn", upgrade, click);
		menu.Upgrade_Ui = upgrade;

		var levels = Obj("LevelSelectionPage", null, false, typeof(Levelselection2019), typeof(LevelScroll), typeof(LevelScroll2));
		var sel = levels.GetComponent<Levelselection2019>();
		sel.levelsset1 = Obj("levelsset1", levels);
		sel.levelsset2 = Obj("levelsset2", levels, false);
		sel.levelsset3 = Obj("levelsset3", levels, false);
		sel.Levels = Many(Levels, i =>
		{
			// Six levels per set: i 0–5 go to levelsset1, 6–11 to levelsset2 and 12–17 to
			// levelsset3, so Level8 (i = 7) sits in the hidden second set.
			var level = Obj("Level" + (i + 1), i < 6 ? sel.levelsset1 : i < 12 ? sel.levelsset2 : sel.levelsset3);
			// The child order Image, Label, LevelPlay, Lock must hold, because Host.PressLevel
			// takes child 2 as the level's button.
			Obj("Image", level, true, typeof(Image));
			Label("Label", level);
			// n is the 1-based level number, and the button hands it to lvlbtnnum before the
			// shared click handler runs.
			int n = i + 1;
			Btn("LevelPlay", level, g => { menu.lvlbtnnum(n); menu.BUttonClick(g); });
			Obj("Lock", level, true, typeof(Image));
			return level;
		});
		sel.Nextbtn = Btn("NextLevel", levels, g => sel.NextLevel()).gameObject;
		sel.prvbtn = Btn("PrevLevel", levels, g => sel.PrevLevel()).gameObject;
		sel.movefrom_obj = new[] { sel.Nextbtn, null, sel.prvbtn };
		Btn("Back_btn", levels, click);
		menu.LevelSelection_Ui = levels;

		// The level's missions, filled by MenuScript.TasksinLevel before the level loads.
		var missions = Obj("MissionPopup", null, false);
		menu.Missions_level = new Text[4];
		// Four rows, each holding one Mission label, fill the four entries of Missions_level.
		for (int i = 0; i < 4; i++) menu.Missions_level[i] = Label("Mission", Obj("MissionRow" + (i + 1), missions));
		menu.Levelreward_txt = Label("LevelReward", missions);
		menu.Level_imge = Obj<Image>("LevelImage", missions);
		// One entry per Missions row, each padded to four mission strings with empties; row 0
		// becomes "Make 500 Damage" followed by three empty strings.
		menu.MissionsInLevel = new MenuScript.Leveldata[Missions.Length];
		for (int i = 0; i < Missions.Length; i++)
		{
			var data = new string[4];
			for (int m = 0; m < 4; m++) data[m] = m < Missions[i].Length ? Missions[i][m] : string.Empty;
			menu.MissionsInLevel[i] = new MenuScript.Leveldata { lvlimage = new Sprite(), MissionData = data };
		}

		var store = Obj("StorePage", null, false, typeof(StorePage), typeof(Store_Integer));
		var sp = store.GetComponent<StorePage>();
		var si = store.GetComponent<Store_Integer>();
		sp.CoinsTxt = Label("coinns", store);
		si.price_txt = new Text[4];
		// Offers 0 to 3 are NoAds, UnlockDinos, UnlockLevels and UnlockAll, priced "$1.99" to
		// "$4.99" by index.
		var offers = Many(4, i => Obj(new[] { "NoAds", "UnlockDinos", "UnlockLevels", "UnlockAll" }[i], store));
		for (int i = 0; i < 4; i++) si.price_txt[i] = Label("Price", offers[i], "$" + (i + 1) + ".99");
		// StorePage and Store_Integer get the same objects for the shared unlock offers.
		sp.NoadsBtn = offers[0]; si.UnlockDinoBtn = sp.UnlockDionsBtn = offers[1];
		si.UnlockLevelsBtn = sp.UnlockLevelsBtn = offers[2]; sp.UnlockAllBtn = offers[3];
		sp.movefrom_obj = new[] { offers[0] };
		sp.fromLeft_obj = new[] { offers[1] };
		sp.fromRight_obj = new[] { offers[2] };
		sp.scalefrom_obj = new[] { offers[3] };
		sp.fromDown_obj = new GameObject[] { null };
		Btn("WatchVideo", store, click);
		Btn("Back_btn", store, click);
		menu.Store_Ui = store;

		var settings = Obj("SettingsPage", null, false);
		// No click is given to Btn here, because Sound_RS is added afterwards and its BtnClick is
		// wired once the component exists.
		var sound = Btn("SoundBtn", settings, null).gameObject.AddComponent<Sound_RS>();
		sound.mytxt = Label("SoundText", sound.gameObject);
		sound.GetComponent<Button>().onClick.AddListener(sound.BtnClick);
		Btn("Back_btn", settings, click);
		menu.Settings_Ui = settings;

		var noCash = Obj("NoCashPop", null, false);
		Btn("Store_btn", noCash, click);
		Btn("CloseOBj", noCash, click);

		// The scrolling list of the dino page, with its touch area across the screen.
		var scroll = Obj("UpgradeList", null, true, typeof(Upgrade_Scroll)).GetComponent<Upgrade_Scroll>();
		scroll.DragableObj = Obj("ListContent");
		scroll.ScrollerObj = Obj("ListScroller");
		scroll.ScrollerObj.transform.position = new Vector3(0, 0.3f, 0);
		scroll.TouchTexture = Obj<GUITexture>("TouchArea");
		// The touch area spans the whole screen, in pixels.
		scroll.TouchTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		scroll.Camera_DR = Obj<Camera>("ListCamera");
		scroll.Camera_Popup = Obj<Camera>("PopupCamera", null, false);
		scroll.SpeedScroll = 100;
		// The list scrolls between -20 and 20.
		scroll.Maxlimit = 20;
		scroll.Minlimit = -20;
		scroll.Is_UpgradePage = true;
	}

	static void GamePlay()
	{
		var area = Obj("PlayArea", null, true, typeof(PlayArea)).GetComponent<PlayArea>();
		// GamePlayScript and Text_Up share the HUD object, under which the labels and buttons
		// below are placed.
		var hud = Obj("HUD", null, true, typeof(GamePlayScript), typeof(Text_Up));
		area.Playerhealth = Label("Health", hud);
		area.Text_Score = Label("Score", hud);
		area.Text_TargetCount = Label("TargetCount", hud);
		area.playerblood_eff = Obj("PlayerBlood", hud, false);
		Btn("PauseBtn", hud, g => area.PauseClick());
		var textUp = hud.GetComponent<Text_Up>();
		textUp.TextUpObj = Obj("TextUp", hud, false, typeof(Text));
		var rows = Obj("Missions", hud);
		// Each row needs an Image and a Text as child 0, because LevelMissionpage.TasksinLevel
		// sets both by index.
		hud.GetComponent<GamePlayScript>().MissionsObj_ui = Many(4, i =>
		{
			var row = Obj("MissionRow" + (i + 1), rows, true, typeof(Image));
			Label("MissionText", row);
			return row;
		});
		// These PlayArea fields are filled by name through Sounds.
		Sounds(area, "Sound_TimeUp", "Sound_LevelComp", "Sound_LevelComp2", "Sound_LevelFail", "Sound_LevelFail2");

		var task = Obj("MissionsTask", null, true, typeof(CityTaskScript)).GetComponent<CityTaskScript>();
		area.MissionsTask = task.gameObject;
		task.stagRadars = Many(2, i => Obj("StagRadar", null, false));
		task.SheepRadars = Many(2, i => Obj("SheepRadar", null, false));
		task.ZebraRadars = Many(2, i => Obj("ZebraRadar", null, false));
		task.DinoRadars = Many(2, i => Obj("DinoRadar", null, false));
		task.BearRadars = Many(2, i => Obj("BearRadar", null, false));
		task.CowRadars = Many(2, i => Obj("CowRadar", null, false));
		// GameTimerHandler writes the time left to this HUD label as minutes and seconds.
		Obj<GameTimerHandler>("GameTimer").Timer_txt = Label("Timer", hud);

		var missionPage = Obj<LevelMissionpage>("MissionPage");
		missionPage.MissionTime_txt = Label("LevelTime", missionPage.gameObject);
		// Each Sprite-typed public field gets a sprite named after the field, such as
		// "Zebra_image", so the icons can be told apart. The List<Sprite> field isn't of type
		// Sprite, so the loop skips it.
		foreach (var f in typeof(LevelMissionpage).GetFields())
			if (f.FieldType == typeof(Sprite)) f.SetValue(missionPage, new Sprite { name = f.Name });
		Btn("StartGame", missionPage.gameObject, g => area.removeMissionOut());

		area.PausePage = Obj("PausePage", null, false);
		Btn("ResumeBtn", area.PausePage, g => area.PauseOut());
		Btn("RetryBtn", area.PausePage, g => area.RetryLevel());
		Btn("HomeBtn", area.PausePage, g => area.HomePage());
		area.LevelCompletePage = Obj("LevelCompletePage", null, false, typeof(Levelcompletepage));
		area.LevelCompletePage.GetComponent<Levelcompletepage>().Coins_txt = Label("Reward", area.LevelCompletePage);
		Btn("HomeBtn", area.LevelCompletePage, g => area.HomePage());
		Btn("RetryBtn", area.LevelCompletePage, g => area.RetryLevel());
		// PopUpLevelFail is shown itself, but it stays hidden as long as its FailPopup parent is
		// hidden.
		area.PopUpLevelFail = Obj("PopUpLevelFail", Obj("FailPopup", null, false));
		Btn("CloseTimePop", area.PopUpLevelFail, g => area.CloseTimePop());
		area.LevelFailPage = Obj("LevelFailPage", null, false);
		Btn("HomeBtn", area.LevelFailPage, g => area.HomePage());
		Btn("RetryBtn", area.LevelFailPage, g => area.RetryLevel());

		// The player's rig: the 20 dinos, one switched on by DinoController, and their camera points.
		Obj("Joystick");
		var camera = Obj("MainCamera", null, true, typeof(Camera));
		var rig = Obj("DinoRig", null, true, typeof(DinoController), typeof(DinoCollider), typeof(BoxCollider));
		var player = rig.GetComponent<DinoController>();
		player.MyCameraa = camera;
		player.MyDino = Many(Dinos, i =>
		{
			// The 20 dinos start hidden at four times their scale; per Dino_Obj, the controller
			// shows only the selected one.
			var dino = Obj("Dino", rig, false, typeof(Dino_Obj), typeof(Animator), typeof(BoxCollider));
			dino.transform.localScale = new Vector3(4, 4, 4);
			// The four camera points lie behind, farther behind, left and right of the dino, at
			// CamPos0 to CamPos3.
			var pos = new[] { new Vector3(0, 3, -5), new Vector3(0, 5, -8), new Vector3(-5, 2, 0), new Vector3(5, 2, 0) };
			dino.GetComponent<Dino_Obj>().CamPos = Many(4, c =>
			{
				var p = Obj("CamPos" + c, dino);
				p.transform.localPosition = pos[c];
				return p;
			});
			return dino;
		});
		Obj("CamLookAt", rig);
		player.Sound_FootStep = Sound("Sound_FootStep", rig);
		player.MyHelpText = Label("HelpText", hud);
		player.enveronment = Obj("Environment", null, false);
		player.allanimals = Obj("Animals", null, false);
		player.allpeoples = Obj("Peoples", null, false);
		player.dinooss = new Vector3[20];
		// Entry i is (i * 1000, 0, 0), so dino 3 gets (3000, 0, 0).
		for (int i = 0; i < 20; i++) player.dinooss[i] = new Vector3(i * 1000, 0, 0);
		Btn("JumpBtn", hud, g => player.JumpFromButton());
		var smash = rig.GetComponent<DinoCollider>();
		smash.Text_ScoreInGame = Label("Damage", hud);
		smash.BloodPart = Obj("Blood", null, false);
		Sounds(smash, SmashSounds);
		smash.Sound_Tree = Many(3, i => Sound("Sound_Tree"));

		// CamBtn gets its Button through Obj instead of Btn, so it has no Image, and its listener
		// is CamScript.BtnClick.
		var cams = Obj("CamBtn", hud, true, typeof(Button), typeof(CamScript));
		cams.GetComponent<CamScript>().Target = camera;
		cams.GetComponent<Button>().onClick.AddListener(cams.GetComponent<CamScript>().BtnClick);
		var miniMap = Obj("MiniMapCamera", null, true, typeof(Camera), typeof(SmooothCamera));
		miniMap.GetComponent<SmooothCamera>().Myheight = 100;
		var map = Obj("BigMap", hud, true, typeof(SwipeHandler)).GetComponent<SwipeHandler>();
		map.bigMapView = Obj<Camera>("BigMapCamera");
		map.bigMap2View = Obj<Camera>("BigMap2Camera");
		// Two map cameras at orthographic sizes 100 and 150.
		map.bigMapView.orthographicSize = 100;
		map.bigMap2View.orthographicSize = 150;
		// Both zoom buttons share map.ButtonClick, which receives the button object that was
		// pressed.
		map.ZoominBtn = Btn("ZoomIn", map.gameObject, map.ButtonClick);
		map.zoomOutBtn = Btn("ZoomOut", map.gameObject, map.ButtonClick);

		// The enemy dino and the tank wait away from the spawn points.
		var enemy = Obj("AttackDino", null, true, typeof(AttackDino), typeof(Animator), typeof(BoxCollider));
		enemy.tag = "AttackDino";
		enemy.transform.position = new Vector3(0, 0, 500);
		var attack = enemy.GetComponent<AttackDino>();
		attack.AIdino = enemy.transform;
		attack.mf_MainHealth = 100;
		attack.mf_WalkSpeed = 10;
		attack.mg_HealthObj = Obj("HealthBar", Obj("HealthBarHolder", enemy));

		var tankObj = Obj("Tank", null, true, typeof(TanksAi), typeof(NavMeshAgent));
		tankObj.transform.position = new Vector3(0, 0, -500);
		var tank = tankObj.GetComponent<TanksAi>();
		tank.m_agent = tankObj.GetComponent<NavMeshAgent>();
		tank.m_agent.speed = 5;
		tank.CoorectionHeight = 0;
		tank.HealthObj = Obj("TankHealth", tankObj);
		tank.RefPoint = Obj("RefPoint", tankObj);
		tank.Uperpart_obj = Obj("Turret", tankObj);
		tank.Cannon_obj = Obj("Cannon", tank.Uperpart_obj);
		// The fire point sits 3 units ahead along the cannon's local z, and its ParticleSystem is
		// the tank's fire effect.
		tank.firepoint = Obj("FirePoint", tank.Cannon_obj, true, typeof(ParticleSystem));
		tank.firepoint.transform.localPosition = new Vector3(0, 0, 3);
		tank.fireEffect = tank.firepoint.GetComponent<ParticleSystem>();
		tank.BlastEffect = Obj("Blast", tankObj, false);
		tank.DestroyObj = Obj("TankBody", tankObj);

		for (int i = 0; i < 2; i++)
		{
			// Two People start at (50, 0, 50) and (60, 0, 50), under the hidden Peoples holder.
			var man = Obj("Man", player.allpeoples, true, typeof(PeopleRunning), typeof(Animator), typeof(BoxCollider));
			man.tag = "People";
			man.transform.position = new Vector3(50 + i * 10, 0, 50);
		}
		var stag = Obj("Stag", player.allanimals, true, typeof(RoamAnim1), typeof(Animator), typeof(BoxCollider));
		stag.tag = "Stag";
		stag.transform.position = new Vector3(-50, 0, 50);
		var car = Obj("Car", player.enveronment, true, typeof(NavMeshAgent), typeof(NaviMeshManager), typeof(BoxCollider));
		car.tag = "Vehicle";
		Obj("Smoke", car, false);
		// The car is given two path points.
		car.GetComponent<NaviMeshManager>().PathPoints = new[] { new Vector3(0, 0, 100), new Vector3(100, 0, 100) };
		Obj("Testanim", player.enveronment, true, typeof(Testanim), typeof(Animator));
	}

	/// <summary>
	/// Only the tree, stag and Apatosaurus targets are set, to 2, 1 and 1; the other
	/// ForestTaskScript counts stay 0.
	/// </summary>
	static void Forest()
	{
		var task = Obj<ForestTaskScript>("ForestTask");
		task.Count_Tree = 2;
		task.Count_Stag = 1;
		task.Count_Apatosaurus = 1;
		// This rig has a Rigidbody, and Host.Hit likewise gives animals a Rigidbody only in this
		// scene.
		var rig = Obj("DinoRig", null, true, typeof(DinoCtrl_F), typeof(DinoCollider_F), typeof(Rigidbody), typeof(BoxCollider));
		var player = rig.GetComponent<DinoCtrl_F>();
		// The forest dino has an Animation rather than an Animator, which Host.Show reports as the
		// playing clip.
		player.MyDino = new[] { Obj("Dino", rig, false, typeof(Animation), typeof(BoxCollider)) };
		player.Sound_FootStep = Sound("Sound_FootStep", rig);
		Btn("JumpBtn", null, g => player.JumpFromButton());
		var smash = rig.GetComponent<DinoCollider_F>();
		// The damage score here is a GUIText, which Host.Texts lists along with the UI Text
		// labels.
		smash.Text_ScoreInGame = Obj<GUIText>("Score");
		smash.BloodPart = Obj("Blood", null, false);
		Sounds(smash, SmashSounds);
	}
}
