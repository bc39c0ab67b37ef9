using UnityEngine;

/// <summary>
/// On each animal: it walks ahead and turns now and then until it dies.
/// </summary>
public class RoamAnim1 : MonoBehaviour {

	public float RoamSpeed = 2f;
	public float TurnTime = 5f;
	public bool Is_Died;

	Animator MyAnimator;

	void Awake()
	{
		MyAnimator = GetComponent<Animator> ();
	}

	void Start()
	{
		InvokeRepeating ("Turn", TurnTime, TurnTime);
	}

	void Update()
	{
		if (!Is_Died) {
			transform.Translate (Vector3.forward * RoamSpeed * Time.deltaTime);
		}
	}

	void Turn()
	{
		transform.Rotate (new Vector3 (0, Random.Range (90f, 270f), 0));
	}

	public void CallDied()
	{
		Is_Died = true;
		CancelInvoke ();
		MyAnimator.SetTrigger ("Died");
	}
}
