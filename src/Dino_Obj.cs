using UnityEngine;

/// <summary>
/// On each player dino: its health, camera points and state, which it hands to its Animator each
/// frame.
/// </summary>
public class Dino_Obj : MonoBehaviour {

	/// <summary>
	/// The active dino; only the selected one is switched on, so only it wakes.
	/// </summary>
	public static Dino_Obj mee;

	public enum DinoState { Idle, Walk, Run, Attack, Death }
	public DinoState dinoState;

	public float DinoMainHealth = 100f;
	/// <summary>
	/// Camera points; CamScript steps through indices 0 to 3.
	/// </summary>
	public GameObject[] CamPos;

	Animator MyAnimator;

	void Awake()
	{
		mee = this;
		MyAnimator = GetComponent<Animator> ();
	}

	void Update()
	{
		MyAnimator.SetInteger ("AnimCount", (int)dinoState);
	}
}
