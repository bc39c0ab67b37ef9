// Control Normal Dino
using UnityEngine;

/// <summary>
/// Controller for an Animation-component dino driven by keys and CrossPlatformInput; DinoCollider_F
/// reads its DinoMovement to push the objects it hits.
/// </summary>
public class DinoCtrl_F : MonoBehaviour
{
	public static DinoCtrl_F myScript;
	Vector3 MoveDir;
	float MoveSpeed;
	float RotateSpeed;
	public GameObject[] MyDino;
	public Vector3 DinoMovement;

	bool Is_Jump;

	public int DinoCount;
	
	public GameObject Sound_FootStep;
	
	void Awake()
	{ 
		myScript = this;
		// Always uses the first MyDino entry rather than a saved selection.
		DinoCount = 0;
		MyDino [DinoCount].gameObject.SetActive (true);

	}
	
	void Start ()
	{
		MoveSpeed = 10f;
		Is_Jump = false;
		Input.multiTouchEnabled = true;
	}
	
	void FootStep()
	{
	}
	
	void Update ()
	{
		// MoveDir is scaled by the vertical axis, so speed follows the stick: at 0.5, walking
		// moves 0.5 × 10 × 0.75 = 3.75 units per second, and at 1.0, running moves 12.5.
		MoveDir = CrossPlatformInput.GetAxis ("Vertical") * transform.TransformDirection (Vector3.right) * MoveSpeed;
		
		if (Input.GetKey (KeyCode.UpArrow) || CrossPlatformInput.GetAxis ("Vertical") > 0.1f && CrossPlatformInput.GetAxis ("Vertical") < 0.9f) {
			WalkForward ();
		}
		if (Input.GetKey (KeyCode.UpArrow) || CrossPlatformInput.GetAxis ("Vertical") > 0.9f) {
			RunForward ();

		}
		// For a negative axis MoveDir already points backward, so WalkBackward moves back at half
		// scale: an axis of -0.5 gives 2.5 units per second.
		if (Input.GetKey (KeyCode.DownArrow) || CrossPlatformInput.GetAxis ("Vertical") < -0.1f) {
			
			WalkBackward ();
		}

		// Once the stick passes 0.2, turning runs at a fixed 40 degrees per second whatever its
		// magnitude.
		if (Input.GetKey (KeyCode.LeftArrow) || CrossPlatformInput.GetAxis ("Horizontal") < -0.2f) {
			MoveLeft ();
		}

		if (Input.GetKey (KeyCode.RightArrow) || CrossPlatformInput.GetAxis ("Horizontal") > 0.2f) {
			MoveRight ();
		}

		if (Input.GetKeyDown (KeyCode.Space)) {
			JumpUp ();
			
			Is_Jump = true;
		}
		
		if (!Input.anyKey && Mathf.Abs (CrossPlatformInput.GetAxis ("Vertical")) <= 0.1f) {	// Idle
			MyDino [DinoCount].gameObject.GetComponent<Animation> ().CrossFade ("IdleNew", 0.5f);
		}
		
		if (Input.GetMouseButtonDown (0)) {
			ButtonEvent_Down (Input.mousePosition);
		}
		
		if (CrossPlatformInput.GetButtonDown ("Jump")) {	// Jump on Joy Stick Jump button
			JumpUp ();
			Is_Jump = true;
		}
		
		DinoMovement = MoveDir;
	}
	
	public void MakeIdle()
	{
		MyDino [DinoCount].gameObject.GetComponent<Animation> ().CrossFade ("IdleNew", 0.5f);
	}

	public void JumpFromButton()	// Function to Jump on calling from Button on Screen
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
	
	
	#region DinoAnimation
	void WalkForward()
	{
		
		transform.Translate (0.75f * MoveDir * Time.deltaTime, Space.World);
		
		if (!Is_Jump)
			MyDino [DinoCount].gameObject.GetComponent<Animation> ().CrossFade ("WalkNew");
		MyDino [DinoCount].gameObject.GetComponent<Animation> () ["WalkNew"].speed = 1f;
	}
	
	void RunForward()
	{
		transform.Translate (1.25f * MoveDir * Time.deltaTime, Space.World);
		
		if (!Is_Jump && DinoCount != 3) {
			MyDino [DinoCount].gameObject.GetComponent<Animation> ().CrossFade ("RunNew");
		}
		else {
			
		}
	}
	
	void WalkBackward()
	{
		transform.Translate (0.5f * MoveDir * Time.deltaTime, Space.World);
		
		MyDino [DinoCount].gameObject.GetComponent<Animation> ().CrossFade ("WalkNew");
				// Plays WalkNew in reverse; WalkForward sets the speed back to 1.
				MyDino [DinoCount].gameObject.GetComponent<Animation> () ["WalkNew"].speed = -1f;
	}
	#endregion
	
	void MoveLeft()
	{
		RotateSpeed = 40f;
		transform.Rotate (new Vector3 (0, -RotateSpeed * Time.deltaTime, 0));		
	}
	
	void MoveRight()
	{
		RotateSpeed = 40f;
		transform.Rotate (new Vector3 (0, RotateSpeed * Time.deltaTime, 0));
		
	}
	
	/// <summary>
	/// Callers set Is_Jump right after this call, so any further jump is ignored until JumpFalse
	/// runs one second later; each accepted jump is a single upward impulse of 3000.
	/// </summary>
	void JumpUp()	//Jump Function
	{
		if (Is_Jump) {
			return;
		}
		// Requires a Rigidbody on this object.
		gameObject.GetComponent <Rigidbody> ().AddForce (Vector3.up * 3000, ForceMode.Impulse);
				
		Invoke ("JumpFalse", 1f);
	}
	
	void JumpFalse()
	{
		Is_Jump = false;
	}
	
	void OnCollisionEnter( Collision obj )
	{
		if ( obj.gameObject.tag == "Wall" && !obj.gameObject.GetComponent<Rigidbody>() )
			obj.gameObject.AddComponent<Rigidbody>();
	}
	
	public void DieAnimation()	// Death action when Dino meets with Dead
	{
		MyDino [DinoCount].gameObject.GetComponent<Animation> ().CrossFade ("RunNew");
	}
	
}
