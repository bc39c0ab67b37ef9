// The GamePlay scene's jobs and their rules, played through the example host.
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the GamePlay scene through the host, one level per test: StartLevel is used where the
/// mission page matters and is followed by pressing StartGame, while PlayLevel goes straight to
/// play. Tests then feed keys, axes, the stick, button presses, drags and tagged hits, run
/// simulated seconds, and assert on the scripts' static instances, saved preferences and which
/// pages are shown. The helpers read mission row labels, the dino's Animator state, a behaviour's
/// coroutine count through reflection and the floating score texts. Most tests end by asserting
/// that nothing was logged as an error.
/// </summary>
public class GamePlayTests : Play
{
	static CityTaskScript Task => CityTaskScript.myScript;
	static DinoCollider Smash => DinoCollider.myScript;
	static Transform Rig => DinoController.myScript.transform;
	static string Target => PlayArea.mYScript.Text_TargetCount.text;
	/// <summary>
	/// A row's label is its first child's Text; i indexes MissionsObj_ui directly, hidden rows
	/// included.
	/// </summary>
	static Text RowText(int i) => GamePlayScript.mee.MissionsObj_ui[i].transform.GetChild(0).GetComponent<Text>();
	/// <summary>
	/// The Animator integer that the dino's state is written to, compared below with DinoState cast
	/// to int.
	/// </summary>
	static int AnimCount => Dino_Obj.mee.GetComponent<Animator>().GetInteger("AnimCount");
	/// <summary>
	/// Reads the private coroutines list of the MonoBehaviour stub by reflection and counts it; the
	/// cast throws if that field is not an IList.
	/// </summary>
	static int Coroutines(MonoBehaviour b) => ((System.Collections.IList)typeof(MonoBehaviour)
		.GetField("coroutines", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(b)).Count;
	/// <summary>
	/// Counts live score popups, Text objects named TextUp showing the given string, so a hit that
	/// floats its points twice counts 2.
	/// </summary>
	static int Floating(string text) => Object.FindObjectsOfType(typeof(Text)).Cast<Text>().Count(t => t.name == "TextUp" && t.text == text);

	/// <summary>
	/// Leaves the key down after the run; Release lifts it and runs one frame so the release is
	/// seen before the next assertion.
	/// </summary>
	static void Holding(KeyCode key, float seconds)
	{
		Input.SetKey(key, true);
		Host.Run(seconds);
	}

	static void Release(KeyCode key)
	{
		Input.SetKey(key, false);
		Host.Frame();
	}

	[Fact]
	public void MissionPageShowsTheLevelsSetupAndStartGameBeginsIt()
	{
		StartLevel(4);
		Assert.Equal("LEVEL TIME: <color=#FFAE00FF> 02 : 00</color> ", LevelMissionpage.mee.MissionTime_txt.text);
		Assert.Equal(120, GameTimerHandler.myScript.mf_LevelCompleteTimer);
		Assert.Equal((3, 5, 800, 9), (Task.Count_Zebra, Task.Count_Tree, Task.Count_damage, Task.TargetCount));
		Assert.Equal("Target   0 / 9", Target);
		var rows = GamePlayScript.mee.MissionsObj_ui;
		// Three rows are used for level 4's zebra, tree and damage goals, matching the counts set
		// above; the fourth row stays hidden.
		Assert.Equal(new[] { "Zebra_image", "Tree_image", "Hydrant_image" }, rows.Take(3).Select(r => r.GetComponent<Image>().sprite.name));
		// Scenes.Missions is indexed from zero, so level 4's row texts sit at index 3.
		Assert.Equal(Scenes.Missions[3], rows.Take(3).Select((r, i) => RowText(i).text));
		Assert.False(rows[3].activeSelf);
		// Each goal's tick object is the very row it marks, in the order zebra, tree, damage.
		Assert.Equal(new[] { rows[0], rows[1], rows[2] }, new[] { Task.TickObj_Zebra, Task.TickObj_Tree, Task.TickObj_damage });
		Assert.All(Task.ZebraRadars, r => Assert.True(r.activeSelf));
		Assert.All(Task.stagRadars, r => Assert.False(r.activeSelf));

		// While the mission page is up the timer holds at 120; only after StartGame does a second
		// take it to about 119.
		Host.Run(1);
		Assert.Equal(120, GameTimerHandler.myScript.mf_LevelCompleteTimer);
		// A null result from Press is what the tests expect wherever a press must go through.
		Assert.Null(Host.Press("StartGame"));
		Assert.False(Shown("MissionPage"));
		Assert.True(PlayArea.mYScript.Is_GameStarted);
		Host.Run(1);
		Assert.InRange(GameTimerHandler.myScript.mf_LevelCompleteTimer, 118.9f, 119.1f);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ArrowKeysAndStickWalkRunBackUpAndTurnTheDino()
	{
		// With left-hand controls saved before loading, the joystick is expected at (1005, 20, 0).
		PlayerPrefs.SetInt(MyGameprefs.LeftHandControls, 1);
		PlayLevel(2);
		// Level 2 places the rig at (1000, 0, 0) and the camera at the dino's first camera point.
		Near(new Vector3(1000, 0, 0), Rig.position);
		Near(Dino_Obj.mee.CamPos[0].transform.position, DinoController.myScript.MyCameraa.transform.position);
		Near(new Vector3(1005, 20, 0), GameObject.Find("Joystick").transform.position);
		Assert.Equal((int)Dino_Obj.DinoState.Idle, AnimCount);

		Holding(KeyCode.UpArrow, 1);
		Assert.Equal((int)Dino_Obj.DinoState.Run, AnimCount);
		Near(new Vector3(1048, 0, 0), Rig.position, 0.5f);
		Release(KeyCode.UpArrow);
		Assert.Equal((int)Dino_Obj.DinoState.Idle, AnimCount);

		Holding(KeyCode.RightArrow, 1);
		// A second of RightArrow turns the rig by about 90 degrees.
		Assert.InRange(Rig.eulerAngles.y, 89f, 91f);
		Release(KeyCode.RightArrow);

		var start = Rig.position;
		Input.SetAxis("Vertical", 0.5f);
		Host.Run(1);
		Assert.Equal((int)Dino_Obj.DinoState.Walk, AnimCount);
		// After that turn motion runs along -z: half the Vertical axis covers 18 units in a second
		// and the full stick 30.
		Near(start + new Vector3(0, 0, -18), Rig.position, 0.5f);
		start = Rig.position;
		Host.Stick(0, 1, 1);
		Near(start + new Vector3(0, 0, -30), Rig.position, 1f);

		start = Rig.position;
		Holding(KeyCode.DownArrow, 1);
		Assert.Equal((int)Dino_Obj.DinoState.Walk, AnimCount);
		// DownArrow backs up in the Walk state at 10 units a second, opposite the forward motion.
		Near(start + new Vector3(0, 0, 10), Rig.position, 0.5f);
		Release(KeyCode.DownArrow);

		// In this scene Space and the on-screen jump button put the dino in Attack.
		Holding(KeyCode.Space, 0.05f);
		Assert.Equal((int)Dino_Obj.DinoState.Attack, AnimCount);
		Release(KeyCode.Space);
		// The on-screen button is tapped: the pointer is down for that frame.
		Input.SetMouseButton(0, true);
		Assert.Null(Host.Press("JumpBtn"));
		Assert.Equal((int)Dino_Obj.DinoState.Attack, AnimCount);
		Input.SetMouseButton(0, false);
		// The stick's Jump button attacks too, and a second later the stick walks the dino again.
		Host.Run(1);
		Input.SetButton("Jump", true);
		Host.Frame();
		Input.SetButton("Jump", false);
		// The Jump button sets dinoState to Attack; 1.05 s later a half Vertical axis shows Walk
		// again within 0.1 s.
		Assert.Equal(Dino_Obj.DinoState.Attack, Dino_Obj.mee.dinoState);
		Host.Run(1.05f);
		Input.SetAxis("Vertical", 0.5f);
		Host.Run(0.1f);
		Assert.Equal((int)Dino_Obj.DinoState.Walk, AnimCount);
		Input.SetAxis("Vertical", 0);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SmashingScoresAdvancesGoalsAndCompletesTheLevel()
	{
		PlayLevel(2);
		Host.Hit("StreetLight");
		// A street light is worth 50: one +50 popup, 1 of 5 in the lights row, 50 in the damage
		// row, the target at 1 of 6, and the running score saved under LevelScore.
		Assert.Equal(50, Smash.ScoreInGame);
		Assert.Equal(1, Floating("+50"));
		Assert.Equal("Destroy 5 Street Lights: 1/5", RowText(0).text);
		Assert.Equal("Make 300 Damage  50", RowText(1).text);
		Assert.Equal("Target   1 / 6", Target);
		Assert.Equal("Damage   50", Smash.Text_ScoreInGame.text);
		Assert.Equal(50, PlayerPrefs.GetInt(MyGameprefs.LevelScore));

		var car = Host.Hit("Vehicle");
		// A hit car has its NavMeshAgent and NaviMeshManager turned off, so nothing drives it
		// afterward.
		Assert.False(car.GetComponent<NavMeshAgent>().enabled);
		Assert.False(car.GetComponent<NaviMeshManager>().enabled);
		// Given a path now, a stopped car stays where it lands once its push is over.
		car.GetComponent<hoMove>().points = new[] { car.transform.position + new Vector3(0, 0, 100) };
		// 3.1 s lets the push finish; one more second must leave the car in place although its
		// hoMove path now points 100 units ahead.
		Host.Run(3.1f);
		var landed = car.transform.position;
		Host.Run(1);
		Near(landed, car.transform.position);

		var man = Host.Hit("People");
		// A person gets the DieAnim trigger and is hidden at once.
		Assert.Contains("DieAnim", man.GetComponent<Animator>().triggers);
		Assert.False(man.activeSelf);
		var stag = Host.Hit("Stag");
		Assert.True(stag.GetComponent<RoamAnim1>().Is_Died);
		Assert.Contains("Died", stag.GetComponent<Animator>().triggers);
		Assert.Equal(200, Smash.ScoreInGame);

		// Three more lights bring the score from 200 to 350, past the 300 damage goal, yet lights
		// stand at 4 of 5, so only the fifth completes the level.
		for (int i = 0; i < 3; i++) Host.Hit("StreetLight");
		Assert.False(DinoCollider.Is_LeveComplete);
		Host.Hit("StreetLight");
		Assert.True(DinoCollider.Is_LeveComplete);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ACompletedLevelPaysUnlocksTheNextAndIsNotFailedLater()
	{
		PlayLevel(1);
		Host.Run(1);
		// Level 1 allows 45 s, so one second in the timer reads 00 : 44.
		Assert.Equal("00 : 44", GameTimerHandler.myScript.Timer_txt.text);
		// Seven oil tankers meet level 1's single damage goal; the complete page appears between
		// 1.9 and 2.1 s later.
		for (int i = 0; i < 7; i++) Host.Hit("OilTanker");
		Host.Run(1.9f);
		Assert.False(Shown("LevelCompletePage"));
		Host.Run(0.2f);
		Assert.True(Shown("LevelCompletePage"));
		// The page pays 300 coins, saved under Coinns, and raises the unlocked level count to 2.
		Assert.Equal("300", Levelcompletepage.mee.Coins_txt.text);
		Assert.Equal(300, PlayerPrefs.GetInt(MyGameprefs.Coinns));
		Assert.Equal(2, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
		// Running 45 s more, past the time limit, must not fail the finished level.
		Host.Run(45);
		Assert.False(Shown("FailPopup"));
		Assert.False(GameTimerHandler.myScript.Is_LevelFail);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PauseResumeRetryAndHome()
	{
		PlayLevel(1);
		Assert.Null(Host.Press("PauseBtn"));
		Assert.True(Shown("PausePage"));
		// timeScale is still 1 right after the press and 0 a second later, so the pause takes hold
		// after Press returns.
		Assert.Equal(1, Time.timeScale);
		Host.Run(1);
		Assert.Equal(0, Time.timeScale);
		float left = GameTimerHandler.myScript.mf_LevelCompleteTimer;
		Host.Run(2);
		// Paused, two seconds leave the timer unchanged.
		Assert.Equal(left, GameTimerHandler.myScript.mf_LevelCompleteTimer);

		Assert.Null(Host.Press("ResumeBtn"));
		Assert.False(Shown("PausePage"));
		Host.Run(1);
		// Resumed, one second takes more than 0.9 s off the timer.
		Assert.True(GameTimerHandler.myScript.mf_LevelCompleteTimer < left - 0.9f);

		Host.Press("PauseBtn");
		Host.Run(1);
		// Retry goes through the Loading scene, which half a second later loads GamePlay with
		// timeScale back at 1, the mission page up and the game not started.
		Assert.Null(Host.Press("RetryBtn"));
		Assert.Equal("Loading", Application.loadedLevelName);
		Host.Run(0.5f);
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("MissionPage"));
		Assert.False(PlayArea.mYScript.Is_GameStarted);

		Host.Press("StartGame");
		Host.Press("PauseBtn");
		Host.Run(1);
		// Home likewise passes through Loading to Menu, which opens on the upgrade page rather
		// than the menu page.
		Assert.Null(Host.Press("HomeBtn"));
		Assert.Equal("Loading", Application.loadedLevelName);
		Host.Run(0.5f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("UpgradePage"));
		Assert.False(Shown("MenuPage"));
		Assert.False(MenuScript.ComingForLevels);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EnemyDinoWalksAtThePlayerAttacksAndDiesUnderAttack()
	{
		StartLevel(1);
		var enemy = AttackDino.mee;
		Host.Run(1);
		// Before StartGame the enemy waits at (0, 0, 500).
		Near(new Vector3(0, 0, 500), enemy.transform.position);
		Host.Press("StartGame");
		Host.Run(1);
		Assert.Equal(AttackDino.e_AnimState.Walk, enemy.m_AnimState);
		// A second after the start it has walked 18 to 21 units along -z, facing that way.
		Assert.InRange(enemy.transform.position.z, 479, 482);
		Assert.True(enemy.transform.forward.z < -0.9f);

		// Frames run, at most 600, until the enemy switches to Attack, which it does 27 to 28
		// units from the rig.
		for (int i = 0; i < 600 && enemy.m_AnimState != AttackDino.e_AnimState.Attack; i++) Host.Frame();
		Assert.Equal(AttackDino.e_AnimState.Attack, enemy.m_AnimState);
		Assert.InRange(Vector3.Distance(enemy.transform.position, Rig.position), 27, 28);
		Assert.False(PlayArea.mYScript.playerblood_eff.activeSelf);
		Host.Run(1.05f);
		// The player's blood effect shows only about a second into the attack.
		Assert.True(PlayArea.mYScript.playerblood_eff.activeSelf);
		// One blood loop runs, with its pending removal.
		Assert.InRange(Coroutines(enemy), 1, 2);

		Host.Hit("WoodFench");
		// Hitting a wood fence takes 10 off the enemy's 100 health; within 0.45 s more its health
		// reaches 0 and it dies.
		Assert.Equal((90f, 100f), (enemy.mf_Health, enemy.mf_MainHealth));
		Host.Run(0.45f);
		Assert.True(enemy.mf_Health <= 0);
		Assert.Equal(AttackDino.e_AnimState.Died, enemy.m_AnimState);
		Host.Run(2.2f);
		// About 2.2 s after dying its BoxCollider is off and Aidinodead is set.
		Assert.False(enemy.GetComponent<BoxCollider>().enabled);
		Assert.True(enemy.Aidinodead);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EnemyDinoBarShrinksAndPaysOnceAtZero()
	{
		PlayLevel(1);
		var enemy = AttackDino.mee;
		var bar = enemy.mg_HealthObj;
		enemy.ApplyDamage(70);
		// 70 of 100 damage scales the bar's x to the remaining 0.3; the next 30 kills the enemy,
		// hides the bar's parent and pays 100 with one +100 popup, and damage after that pays
		// nothing.
		Assert.Equal(0.3f, bar.transform.localScale.x, 3);
		Assert.Equal(0, Smash.ScoreInGame);
		enemy.ApplyDamage(30);
		Assert.Equal(AttackDino.e_AnimState.Died, enemy.m_AnimState);
		Assert.False(bar.transform.parent.gameObject.activeSelf);
		Assert.Equal(100, Smash.ScoreInGame);
		Assert.Equal(1, Floating("+100"));
		enemy.ApplyDamage(30);
		Assert.Equal(100, Smash.ScoreInGame);
		// It stays dead where it fell.
		var at = enemy.transform.position;
		Host.Run(2.2f);
		Assert.Equal(AttackDino.e_AnimState.Died, enemy.m_AnimState);
		Assert.True(enemy.Aidinodead);
		Near(at, enemy.transform.position);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TankFollowsAimsAndShootsTheDinoInRange()
	{
		PlayLevel(1);
		var tank = Object.FindObjectsOfType(typeof(TanksAi)).Cast<TanksAi>().Single();
		Host.Hold(new[] { KeyCode.UpArrow }, 0.05f);
		Host.Hold(new[] { KeyCode.RightArrow }, 1);
		// A short forward tap and a second of right turn leave CanFollow off; 7.5 s more of
		// running turn it on.
		Assert.False(tank.CanFollow);
		Host.Hold(new[] { KeyCode.UpArrow }, 7.5f);
		Assert.True(tank.CanFollow);
		var from = tank.transform.position;
		Host.Run(2.5f);
		// Within 2.5 s the tank closes at least 10 units on the rig.
		Assert.True(Vector3.Distance(tank.transform.position, Rig.position) < Vector3.Distance(from, Rig.position) - 10);
		var aim = (Dino_Obj.mee.transform.position - tank.Cannon_obj.transform.position).normalized;
		// A dot product above 0.999 means the cannon points within about 2.6 degrees of the dino.
		Assert.True(Vector3.Dot(tank.Cannon_obj.transform.forward, aim) > 0.999f);
		Assert.True(tank.fireEffect.isPlaying);
		// The first shot takes DamagePercent off 100 and two more seconds add exactly one more
		// shot.
		Assert.Equal(100 - tank.DamagePercent, Dino_Obj.mee.DinoMainHealth);
		Host.Run(2);
		Assert.Equal(100 - 2 * tank.DamagePercent, Dino_Obj.mee.DinoMainHealth);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TankWithTheDinoInRangeBeforeTheStartFollowsOnceTheGameStarts()
	{
		StartLevel(1);
		var tank = Object.FindObjectsOfType(typeof(TanksAi)).Cast<TanksAi>().Single();
		// The tank is put 100 units ahead along z before play starts, and still only begins to
		// follow within half a second after StartGame.
		tank.transform.position = Rig.position + new Vector3(0, 0, 100);
		Host.Run(1);
		Assert.False(tank.CanFollow);
		Assert.Null(Host.Press("StartGame"));
		Host.Run(0.5f);
		Assert.True(tank.CanFollow);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TankBarShrinksAndItBlastsAtZero()
	{
		PlayLevel(1);
		var tank = Object.FindObjectsOfType(typeof(TanksAi)).Cast<TanksAi>().Single();
		tank.RecieveDamage(25);
		// 25 damage scales the bar to 0.75, the share of 100 left; the next 75 blasts the tank,
		// stops its agent, shows BlastEffect and hides the bar and DestroyObj.
		Assert.Equal(0.75f, tank.HealthObj.transform.localScale.x, 3);
		Assert.False(tank.IsBlasted);
		tank.RecieveDamage(75);
		Assert.True(tank.IsBlasted);
		Assert.False(tank.m_agent.enabled);
		Assert.True(tank.BlastEffect.activeSelf);
		Assert.False(tank.HealthObj.activeSelf);
		Assert.False(tank.DestroyObj.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void CameraButtonStepsThroughTheCameraPointsAndTheMiniMapFollows()
	{
		PlayLevel(2);
		var camera = DinoController.myScript.MyCameraa.transform;
		var points = Dino_Obj.mee.CamPos;
		// The order 1, 2, 3, 0, 1 shows the button wraps from the last of the four points back to
		// the first.
		foreach (int next in new[] { 1, 2, 3, 0, 1 })
		{
			var from = camera.position;
			Host.Press("CamBtn");
			float step = Vector3.Distance(from, camera.position), gap = Vector3.Distance(from, points[next].transform.position);
			// Each press starts the camera gliding: its first frame covers 5 to 15 percent of the
			// gap, and five seconds reach the point.
			Assert.InRange(step, 0.05f * gap, 0.15f * gap);
			Host.Run(5);
			Near(points[next].transform.position, camera.position);
		}

		var miniMap = GameObject.Find("MiniMapCamera").transform;
		// The minimap sits 100 above the rig's start; after a second of running it takes
		// CamLookAt's x and z, which is then past x 1040.
		Near(new Vector3(1000, 100, 0), miniMap.position);
		Host.Hold(new[] { KeyCode.UpArrow }, 1);
		var look = GameObject.Find("CamLookAt").transform.position;
		Near(new Vector3(look.x, 100, look.z), miniMap.position);
		Assert.True(look.x > 1040);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DraggingPansTheMapAndZoomStaysWithinBounds()
	{
		PlayLevel(1);
		var map = Object.FindObjectsOfType(typeof(SwipeHandler)).Cast<SwipeHandler>().Single();
		var start = map.bigMapView.transform.position;
		Host.Drag(100, 50);
		// A drag of (100, 50) moves the big map by (-200, 0, -100): against the drag, twice the x
		// and once the y as z.
		Near(start + new Vector3(-200, 0, -100), map.bigMapView.transform.position);

		Host.Press("ZoomIn");
		// Zoom in sets 50 and 100 and a second press stays at 50; twelve zoom-outs stop at 500 and
		// 550, the second map 50 above the first at both ends.
		Assert.Equal((50f, 100f), (map.bigMapView.orthographicSize, map.bigMap2View.orthographicSize));
		Host.Press("ZoomIn");
		Assert.Equal(50, map.bigMapView.orthographicSize);
		for (int i = 0; i < 12; i++) Host.Press("ZoomOut");
		Assert.Equal((500f, 550f), (map.bigMapView.orthographicSize, map.bigMap2View.orthographicSize));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PeopleWalkForwardThirtySecondsAndBackTenAndTheTestAnimationStartsWalking()
	{
		StartLevel(1);
		var man = GameObject.Find("Man").transform;
		var walker = GameObject.Find("Testanim").GetComponent<Animator>();
		Assert.DoesNotContain("WalkNew", walker.triggers);
		float z = man.position.z;
		Host.Run(1);
		Assert.DoesNotContain("WalkNew", walker.triggers);
		Host.Run(1);
		// The test animator gets WalkNew between one and two seconds after the level loads.
		Assert.Contains("WalkNew", walker.triggers);
		Host.Run(27);
		// At 2 units a second: 58 forward over the first 29 s, 18 back over 9 s of the 10-second
		// return, then 4 forward over 2 s once the 40-second cycle restarts.
		Assert.Equal(58, man.position.z - z, 0.5);
		Host.Run(1);
		z = man.position.z;
		Host.Run(9);
		Assert.Equal(-18, man.position.z - z, 0.5);
		Host.Run(1);
		z = man.position.z;
		Host.Run(2);
		Assert.Equal(4, man.position.z - z, 0.5);
		Assert.Empty(Engine.Errors);
	}

	// Rules: CityTaskScript's level table.
	[Theory]
	[InlineData(1, "00 : 45", 1, "Hydrant", "damage", "")]
	[InlineData(7, "03 : 00", 30, "Solorpole People StreetLight", "Solorpole People StreetLight", "")]
	[InlineData(13, "07 : 00", 31, "sheep Stag Hydrant", "Sheep Stag damage", "SheepRadar StagRadar")]
	public void LevelTableSetsTimeTargetRowsAndRadars(int level, string time, int target, string icons, string ticks, string radars)
	{
		StartLevel(level);
		Assert.Equal("LEVEL TIME: <color=#FFAE00FF> " + time + "</color> ", LevelMissionpage.mee.MissionTime_txt.text);
		Assert.Equal(target, Task.TargetCount);
		Assert.Equal("Target   0 / " + target, Target);
		var rows = GamePlayScript.mee.MissionsObj_ui.Where(r => r.activeSelf).ToArray();
		Assert.Equal(icons.Split(' ').Select(i => i + "_image"), rows.Select(r => r.GetComponent<Image>().sprite.name));
		// Scenes.Missions is indexed from zero, so a level's texts are at level - 1.
		Assert.Equal(Scenes.Missions[level - 1], rows.Select((r, i) => RowText(i).text));
		// Tick objects are looked up as TickObj_ plus each word, so the case must match the field
		// names, as Sheep does while the icon is sheep.
		Assert.Equal(rows, ticks.Split(' ').Select(t => (GameObject)typeof(CityTaskScript).GetField("TickObj_" + t).GetValue(Task)));
		var shown = Object.FindObjectsOfType(typeof(GameObject)).Where(g => g.name.EndsWith("Radar")).Select(g => g.name).Distinct().OrderBy(n => n);
		// Radars are compared by distinct names ending in Radar; an empty list splits to no
		// entries, so level 1 expects none shown.
		Assert.Equal(radars.Split(' ', System.StringSplitOptions.RemoveEmptyEntries).OrderBy(n => n), shown);
	}

	// Rules: DinoCollider's goal rows.
	[Fact]
	public void GoalRowCountsUpToTaskCompletedAndLaterHitsOnlyScore()
	{
		PlayLevel(4);
		Host.Hit("Tree_Tall");
		Assert.Equal("Destroy 5 Trees: 1/5", RowText(1).text);
		Host.Hit("Tree_Tall");
		Assert.Equal("Destroy 5 Trees: 2/5", RowText(1).text);
		for (int i = 0; i < 3; i++) Host.Hit("Tree_Tall");
		// The fifth tall tree turns the row to Task Completed in green and the target to 5 of 9.
		Assert.Equal("Task Completed", RowText(1).text);
		Assert.Equal(Color.green, RowText(1).color);
		Assert.Equal("Target   5 / 9", Target);

		Host.Hit("Tree_Tall");
		// A sixth tree still scores, six at 50 making 300, but leaves the target, TargetCountDone
		// and the row as they were.
		Assert.Equal(300, Smash.ScoreInGame);
		Assert.Equal("Target   5 / 9", Target);
		Assert.Equal(5, Task.TargetCountDone);
		Assert.Equal("Task Completed", RowText(1).text);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DamageRowShowsTheRunningScoreUntilItIsMet()
	{
		PlayLevel(4);
		Host.Hit("StreetLight");
		Assert.Equal("Make 800 Damage  50", RowText(2).text);
		Host.Hit("StreetLight");
		Assert.Equal("Make 800 Damage  100", RowText(2).text);
		for (int i = 0; i < 14; i++) Host.Hit("StreetLight");
		// Sixteen lights at 50 reach 800, and the row reads Task completed with a lower-case c,
		// unlike the tree row; the zebra and tree goals keep the level open.
		Assert.Equal("Task completed", RowText(2).text);
		Assert.Equal(Color.green, RowText(2).color);
		Assert.False(DinoCollider.Is_LeveComplete);
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData("Stag", 50, "SecondHit", true)]
	[InlineData("Dumpster", 60, "Finish", false)]
	public void ASmashedThingScoresOnlyOnce(string tag, int points, string newTag, bool pushed)
	{
		PlayLevel(1);
		var thing = Host.Hit(tag);
		// A stag pays 50, is retagged SecondHit and gets a Rigidbody; a dumpster pays 60, is
		// retagged Finish and gets none.
		Assert.Equal(points, Smash.ScoreInGame);
		Assert.Equal(newTag, thing.tag);
		Assert.Equal(pushed, thing.GetComponent<Rigidbody>() != null);
		Host.Run(3.1f);
		// A fresh collision with the rig after 3.1 s pays nothing more and leaves the body as it
		// was.
		Engine.Collide(Rig.gameObject, thing);
		Host.Frame();
		Assert.Equal(points, Smash.ScoreInGame);
		Assert.Equal(pushed, thing.GetComponent<Rigidbody>() != null);
		Assert.Empty(Engine.Errors);
	}

	// Rules: the level end.
	[Fact]
	public void ReplayingAnEarlierLevelUnlocksNothing()
	{
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 3);
		PlayLevel(1);
		for (int i = 0; i < 7; i++) Host.Hit("OilTanker");
		Host.Run(2.1f);
		Assert.True(Shown("LevelCompletePage"));
		Assert.Equal(300, PlayerPrefs.GetInt(MyGameprefs.Coinns));
		// With 3 levels already unlocked, finishing level 1 pays 300 coins but leaves the count at
		// 3 rather than setting it to 2.
		Assert.Equal(3, PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
	}

	[Fact]
	public void TimeUpFailsTheLevelAndStopsTheDino()
	{
		PlayLevel(1);
		Host.Run(44);
		Assert.False(Shown("FailPopup"));
		Host.Run(1.1f);
		// No popup at 44 s; at 45.1 s the popup shows with the timer at 00 : 00 and the time-up
		// sound played once, and the up arrow then no longer moves the rig.
		Assert.True(Shown("FailPopup"));
		Assert.Equal("00 : 00", GameTimerHandler.myScript.Timer_txt.text);
		Assert.Equal(1, PlayArea.mYScript.Sound_TimeUp.GetComponent<AudioSource>().playCount);
		var at = Rig.position;
		Host.Hold(new[] { KeyCode.UpArrow }, 1);
		Near(at, Rig.position);

		Assert.Null(Host.Press("CloseTimePop"));
		// Closing the popup leads to the level fail page within 1.1 s.
		Host.Run(1.1f);
		Assert.False(Shown("FailPopup"));
		Assert.True(Shown("LevelFailPage"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void HealthGoneFailsTheLevel()
	{
		PlayLevel(1);
		Dino_Obj.mee.DinoMainHealth = 0;
		Host.Frame();
		// Zero health fails the level on the next frame, marks the player dead in the Death state
		// and, unlike time-up, plays no time-up sound.
		Assert.True(Shown("FailPopup"));
		Assert.True(DinoController.myScript.Playerdead);
		Assert.Equal(Dino_Obj.DinoState.Death, Dino_Obj.mee.dinoState);
		Assert.Equal(0, PlayArea.mYScript.Sound_TimeUp.GetComponent<AudioSource>().playCount);
		var at = Rig.position;
		Host.Hold(new[] { KeyCode.UpArrow }, 1);
		Near(at, Rig.position);
		Assert.Empty(Engine.Errors);
	}

	// Mended faults.
	[Fact]
	public void APeopleHitMeetingTheLastGoalCompletesTheLevelAtOnce()
	{
		PlayLevel(7);
		// Level 7's target of 30 is ten each of Solorpole, StreetLight and People hits; the tenth
		// person meets the last goal and completes the level on that hit.
		for (int i = 0; i < 10; i++) { Host.Hit("Solorpole"); Host.Hit("StreetLight"); }
		for (int i = 0; i < 9; i++) Host.Hit("People");
		Assert.False(DinoCollider.Is_LeveComplete);
		Host.Hit("People");
		Assert.True(DinoCollider.Is_LeveComplete);
		Assert.Equal("Target   30 / 30", Target);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TreeHitsFloatOneScoreAndCountAtOnce()
	{
		PlayLevel(4);
		Host.Hit("Tree_Palm");
		// One Tree_Palm hit floats exactly one +10 and moves the target by one; Tree_Fat counts
		// toward the same goal.
		Assert.Equal(1, Floating("+10"));
		Assert.Equal("Target   1 / 9", Target);
		Host.Hit("Tree_Fat");
		Assert.Equal("Target   2 / 9", Target);
		Assert.Empty(Engine.Errors);
	}
}
