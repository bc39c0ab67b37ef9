/*
 * Drives the player dinosaur chosen in PlayerPrefs. Awake picks it from MyDino, places its parent
 * at the level's entry in dinooss and positions the on-screen joystick; Start enables the scene
 * groups and snaps the camera to the dino's first CamPos. Each Update reads CnControls axes and
 * arrow keys, moves and turns this transform and writes Dino_Obj.dinoState, doing nothing once
 * GameTimerHandler reports a failed level. Is_Jump and Is_Attack are raised by jumps and attacks,
 * cleared together by JumpFalse one second later, and the frame's move vector is published as
 * DinoMovement.
 */
using UnityEngine;
using UnityEngine.UI;
using CnControls;

public class DinoController : MonoBehaviour {

	public static DinoController myScript;

	//Normal Dino
	Vector3 MoveDir;
	float MoveSpeed;
	float RotateSpeed;
	public Animator TempDino;
	public GameObject[] MyDino;
	public Vector3 DinoMovement;
	
	/// <summary>
	/// While true, WalkForward and RunForward leave dinoState alone, so an Attack or Death state is
	/// not replaced by Walk or Run.
	/// </summary>
	public bool Is_Jump;
	public bool Is_Attack;
 
	public int DinoCount;
	
	public GameObject Sound_FootStep;
	public Text MyHelpText;

	public GameObject MyCameraa;
	public Dino_Obj MainDino_player;

	public static GameObject Joystick;

	public bool Playerdead;

	public GameObject enveronment;
	public GameObject allanimals;
	public GameObject allpeoples;

	/// <summary>
	/// Spawn positions, indexed by level number minus one.
	/// </summary>
	public Vector3[]dinooss;

	void Awake()
	{
		int current = PlayerPrefs.GetInt(MyGameprefs.Current1Level);

		myScript = this;
		Forward_speed = CnInputManager.GetAxis ("Vertical");
		DinoCount = PlayerPrefs.GetInt(MyGameprefs.SelectedDino); 
		// SelectedDino must be a valid MyDino index; the same index picks the Dino_Obj that
		// receives every later state change.
		MainDino_player = MyDino [DinoCount].GetComponent<Dino_Obj> ();
		
		MyDino[DinoCount].gameObject.SetActive(true);

		// Current1Level is used as a one-based index, so it must be at least 1 and no more than
		// dinooss.Length.
		MyDino [DinoCount].transform.parent.transform.position = dinooss [current - 1];
		// Joystick is static and found by name here; UpdateJoystickPos relies on it, so it can
		// only run after this Awake.
		Joystick = GameObject.Find ("Joystick");
		UpdateJoystickPos ();
	}
	
	void Start ()
	{
		enveronment.SetActive (true);
		allanimals.SetActive (true);
		allpeoples.SetActive (true);
		MoveSpeed = 20f;
		Is_Jump = false;
		Playerdead = false;
		Input.multiTouchEnabled = true;
		
		MyCameraa.transform.position = MyDino [DinoCount].GetComponent<Dino_Obj> ().CamPos [0].transform.position;
		MyCameraa.transform.rotation = MyDino [DinoCount].GetComponent<Dino_Obj> ().CamPos [0].transform.rotation;
	}
	
	void FootStep()
	{
		Sound_FootStep.GetComponent<AudioSource>().Play ();
	}
	
	void Update ()
	{
		if (GameTimerHandler.myScript.Is_LevelFail)
			return;
		
		// Local +X is the dino's forward. MoveDir always has length MoveSpeed; the stick value
		// scales it only inside RunForward.
		MoveDir = transform.TransformDirection (Vector3.right) * MoveSpeed;
		VerticalForce = CnInputManager.GetAxis ("Vertical");
		HorizontalForce = CnInputManager.GetAxis ("Horizontal");
		
		// A stick between 0.1 and 0.7 walks at 0.9 × 20 = 18 units per second. This is the only
		// place IsForward becomes true, and it keeps that value across frames until a backward
		// input clears it.
		if ( Input.GetKey (KeyCode.UpArrow) || CnInputManager.GetAxis ("Vertical") > 0.1f && CnInputManager.GetAxis ("Vertical") < 0.7f ) {
			Forward_speed = CnInputManager.GetAxis ("Vertical");
			WalkForward ();
			IsForward = true;
			
			if (!Sound_FootStep.GetComponent<AudioSource> ().isPlaying) {
				Invoke ("FootStep", 0.1f);
			}
		}
		// Past 0.7 the run moves Forward_speed × 1.5 × MoveSpeed, so 0.8 gives 24 units per
		// second. The up arrow passes both this test and the walk test, so both moves apply in the
		// same frame.
		if ( Input.GetKey (KeyCode.UpArrow) || CnInputManager.GetAxis ("Vertical") > 0.7f ) {
			Forward_speed = CnInputManager.GetAxis ("Vertical");
			RunForward ();
		}
		if ( Input.GetKey (KeyCode.DownArrow) || CnInputManager.GetAxis ("Vertical") < -0.1f ) {
			IsForward = false;
			WalkBackward ();
		}
		
		if ( IsForward) {
			// While moving forward, a sideways stick beyond 0.35 also adds a RunForward step on
			// top of the turn.
			if ( Input.GetKey (KeyCode.LeftArrow) || CnInputManager.GetAxis ("Horizontal") < -0.1f ) {
				
				if ( CnInputManager.GetAxis ("Horizontal") < -0.35f ) {
					RunForward ();
				}
				MoveLeft (70);
			}
		}

		if (Is_Attack) {
			MyDino [DinoCount].gameObject.GetComponent<Dino_Obj> ().dinoState = Dino_Obj.DinoState.Attack;
		}
		
		if ( IsForward ) {
			if ( Input.GetKey (KeyCode.RightArrow) || CnInputManager.GetAxis ("Horizontal") > 0.1f ) {
				
				if ( CnInputManager.GetAxis ("Horizontal") > 0.35f ) {
					RunForward ();
				}
				
				MoveRight (70);
			}
		}
		// When reversing, both directions go through MoveRight, whose negated rotation mirrors the
		// steering: horizontal -0.5 gives RotateSpeed -45 and a turn of +45 degrees per second.
		if ( !IsForward ) {
			if ( Input.GetKey (KeyCode.LeftArrow) || CnInputManager.GetAxis ("Horizontal") < -0.1f ) {
				
				MoveRight (70);
			}
		}
		if ( !IsForward ) {
			if ( Input.GetKey (KeyCode.RightArrow) || CnInputManager.GetAxis ("Horizontal") > 0.1f ) {
				
				MoveRight (70);
			}
		}
		
		if ( Input.GetKeyDown (KeyCode.Space)) {
			JumpUp ();
			Is_Jump = true;
		}
		
		// With no key held and the stick at rest the state drops to Idle.
		if ( !Input.anyKey && Mathf.Abs (VerticalForce) <= 0.1f ) {
			MyDino [DinoCount].gameObject.GetComponent<Dino_Obj> ().dinoState = Dino_Obj.DinoState.Idle;
		}
		
		
		if ( Input.GetMouseButtonDown (0) ) {
			ButtonEvent_Down (Input.mousePosition);
		}
		if (CrossPlatformInput.GetButtonDown ("Jump")) {
			JumpUp ();
			Is_Jump = true;
		}
		
		DinoMovement = MoveDir;
	}
	
	public void MakeIdle()
	{
		MyDino [DinoCount].gameObject.GetComponent<Dino_Obj> ().dinoState = Dino_Obj.DinoState.Idle;
	}
	
	public void JumpFromButton()
	{
		JumpUp ();
		Is_Jump = true;
	}
	
	void ButtonEvent_Down( Vector2 Pos )
	{
	}
	
	void ButtonEvent_Up()
	{
	}
	
	/// <summary>
	/// Update reapplies the Attack state every frame while Is_Attack holds, until JumpFalse clears
	/// it one second later.
	/// </summary>
	public void Attack()
	{
		Is_Jump = true;
		Is_Attack = true;
		print ("IS_Attack");
		Invoke ("JumpFalse", 1f);
	}

	/// <summary>
	/// Setting Is_Jump keeps WalkForward and RunForward from replacing Death; no JumpFalse is
	/// scheduled here.
	/// </summary>
	public void Deathdino()
	{
		Is_Jump = true;
		Playerdead = true;
		MyDino [DinoCount].gameObject.GetComponent<Dino_Obj> ().dinoState = Dino_Obj.DinoState.Death;
		print ("Is Death");
	}
	
	#region DinoAnimation
	void WalkForward()
	{
		transform.Translate (0.9f * MoveDir * Time.deltaTime, Space.World);
		if (!Is_Jump)
			MyDino [DinoCount].gameObject.GetComponent<Dino_Obj> ().dinoState = Dino_Obj.DinoState.Walk;
	}
	
	void RunForward()
	{
		transform.Translate (Forward_speed * 1.5f * MoveDir * Time.deltaTime, Space.World);

		// Dino index 3 never receives the Run state and keeps whatever state was set before.
		if (!Is_Jump && DinoCount != 3) {
			MyDino [DinoCount].gameObject.GetComponent<Dino_Obj> ().dinoState = Dino_Obj.DinoState.Run;
		} else {
		}
	}
	
	void WalkBackward()
	{
		// Backward speed ignores the stick value: a fixed 0.5 × 20 = 10 units per second against
		// the facing direction.
		transform.Translate (0.5f * -MoveDir * Time.deltaTime, Space.World);
		MyDino [DinoCount].gameObject.GetComponent<Dino_Obj> ().dinoState = Dino_Obj.DinoState.Walk;
	}
	#endregion
	
	bool IsForward=false;
	float Forward_speed;
	float VerticalForce;
	float HorizontalForce;
	
	void MoveLeft(int _rot=70)
	{
		// The turn rate follows the stick: moving forward at horizontal -0.5 gives RotateSpeed
		// -30, a turn of -30 degrees per second. MyHelpText then shows both axes and that rate.
		RotateSpeed = HorizontalForce * 60f;

		if ( !IsForward ) {
			transform.Rotate (new Vector3 (0, -RotateSpeed * Time.deltaTime, 0));
		}
		else
			transform.Rotate (new Vector3 (0, RotateSpeed * Time.deltaTime, 0));

		MyHelpText.text = CnInputManager.GetAxis ("Vertical") + "  :: " + CnInputManager.GetAxis ("Horizontal") + " ::: " + RotateSpeed;
	}
	
	void MoveRight(int _rot=70)
	{
		// Same as MoveLeft, but with a gain of 90 instead of 60.
		RotateSpeed = HorizontalForce * 90f;

		if ( !IsForward ) {
			transform.Rotate (new Vector3 (0, -RotateSpeed * Time.deltaTime, 0));
		}
		else
			transform.Rotate (new Vector3 (0, RotateSpeed * Time.deltaTime, 0));

		MyHelpText.text = CnInputManager.GetAxis ("Vertical") + "  :: " + CnInputManager.GetAxis ("Horizontal") + " ::: " + RotateSpeed;
	}
	
	/// <summary>
	/// Sets only the Attack state and schedules JumpFalse; each caller sets Is_Jump itself.
	/// </summary>
	void JumpUp()
	{
		MyDino [DinoCount].gameObject.GetComponent<Dino_Obj> ().dinoState = Dino_Obj.DinoState.Attack;
		Invoke ("JumpFalse", 1f);
	}
	
	void JumpFalse()
	{
		Is_Jump = false;
		Is_Attack = false;
	}
	
	void OnCollisionEnter( Collision obj )
	{
		// A wall with no Rigidbody gets one on first contact, so later hits move it by physics.
		if ( obj.gameObject.tag == "Wall" && !obj.gameObject.GetComponent<Rigidbody>() )
			obj.gameObject.AddComponent<Rigidbody>();
	}

	public static void UpdateJoystickPos()
	{
		// A LeftHandControls value of 0 puts the joystick at the origin; any other value moves it
		// to a fixed position.
		if (PlayerPrefs.GetInt (MyGameprefs.LeftHandControls) == 0)
			Joystick.transform.position = Vector3.zero;
		else
			Joystick.transform.position = new Vector3 (1005f, 20f, 0);
	}
}
