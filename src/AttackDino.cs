/*
 * An enemy dinosaur turns toward the player's current dino, walks to it, attacks within range and
 * takes damage. Update drives everything through m_AnimState, which also feeds the animator. Once
 * within 28 units, a self-rescheduling coroutine shows the player's blood effect each second, and
 * switches to Eat after the player dies. Health drops when the player attacks nearby or through
 * ApplyDamage; at zero the dino dies and AIdinodead later freezes its physics.
 */
using UnityEngine;
using System.Collections;

public class AttackDino : MonoBehaviour
{
	public static AttackDino mee;
	public enum e_AnimState
	{
		Idle = 0,
		Walk = 1,
		Run = 2,
		Attack = 3,
		Died = 4,
		Eat = 5
	}
	public e_AnimState m_AnimState;
	public Animator m_Animator;
	public Transform mt_AttackPos;

	public float mf_WalkSpeed;
	public float mf_MainHealth;
	public float mf_Health;
	public GameObject mg_HealthObj;
	public Transform AIdino;
	public bool Aidinodead;
	private Vector3 _relativepos;
	private float _dist;
	public int force_obj = 50;
	private bool _isReached;
	private bool _isIdle;
	void Start ()
	{
		mee = this;
		Aidinodead = false;
		mf_Health = mf_MainHealth;
		m_Animator = GetComponent<Animator>();

		// The target is the dino at index DinoCount in the controller's list, fixed once at Start.
		mt_AttackPos = DinoController.myScript.MyDino[DinoController.myScript.DinoCount].transform;
	}
	void Update ()
	{
		if (PlayArea.mYScript.Is_GameStarted && !Aidinodead) 
		{

			// The animator receives the enum's numeric value, so reordering e_AnimState changes
			// which animation plays.
			m_Animator.SetInteger ("AnimCount", (int)m_AnimState);


				_relativepos = mt_AttackPos.transform.position - transform.position;
				Quaternion _rot = Quaternion.LookRotation (_relativepos);
				transform.rotation = Quaternion.Lerp (transform.rotation, _rot, 2f * Time.deltaTime);

				if (m_AnimState == e_AnimState.Walk) {
					// Walk moves at twice the walk speed and Run at 1.25 times; a walk speed of 5
					// gives 10 versus 6.25 units per second.
					transform.position = Vector3.MoveTowards (transform.position, mt_AttackPos.position, mf_WalkSpeed * 2f * Time.deltaTime);
				}
				if (m_AnimState == e_AnimState.Run) {
					transform.position = Vector3.MoveTowards (transform.position, mt_AttackPos.position, mf_WalkSpeed * 1.25f * Time.deltaTime);
				}
				_dist = Vector3.Distance (transform.position, mt_AttackPos.position);
				if (_dist <= 28 && !DinoController.myScript.Playerdead) {
					// The blood loop starts once on reaching the player.
					if (!_isReached)
						StartCoroutine (ApplyDamegetoOthers (1f));
					_isReached = true;
					m_AnimState = e_AnimState.Attack;
				}
			// This subtracts 10 every frame the player's attack flag is set, so the loss depends
			// on frame rate.
			if (_dist <= 28 && !Aidinodead&&DinoController.myScript.Is_Attack) {
				mf_Health -= 10;
			
			}
				// Between 28 and 40 units the state is left as is, so a dino that is pushed back
				// slightly keeps attacking.
				if (_dist > 40) {
					_isReached = false;
				
					m_AnimState = e_AnimState.Walk;
				}
			if (mf_Health <= 0) {
			
				m_AnimState = e_AnimState.Died;
				// This runs every frame while health is zero or less, queuing several calls; the
				// CancelInvoke in AIdinodead drops those still pending.
				Invoke ("AIdinodead", 2f);
			}

			} 
		}

	void AIdinodead(){
		Aidinodead = true;
		BoxCollider[] _box = AIdino.GetComponents<BoxCollider> ();
		for(int i = 0; i < _box.Length; i++){
			_box[i].enabled = false;
		}
		Rigidbody[] _rigid = AIdino.GetComponents<Rigidbody> ();
		for (int i = 0; i < _rigid.Length; i++) 
		{
			_rigid [i].isKinematic = true;
		}
		mee.mf_MainHealth = 100;
		CancelInvoke ("AIdinodead");

}
	/// <summary>
	/// This reschedules itself every second while the player is reached, but blood shows only while
	/// still attacking.
	/// </summary>
	IEnumerator ApplyDamegetoOthers(float _delay){
		yield return new WaitForSeconds(_delay);
		if (m_AnimState == e_AnimState.Attack) {
			PlayArea.mYScript.playerblood_eff.SetActive (true);
			StartCoroutine (removeplayerblood (1f));
		}
		if (_isReached)
			StartCoroutine (ApplyDamegetoOthers (1f));
	}
	IEnumerator removeplayerblood(float _delay){
		yield return new WaitForSeconds(_delay);
		PlayArea.mYScript.playerblood_eff.SetActive(false);
		if (DinoController.myScript.Playerdead) {
			m_AnimState = e_AnimState.Eat;
		}
	}
	public void ApplyDamage(float _val){
	
		if (mf_Health > 0) {
		
			mf_Health -= _val;
		
		}
		// The bar width is the health fraction, e.g. 30 of 100 gives 0.3; health can overshoot
		// below zero, which still passes the check below.
		mg_HealthObj.transform.localScale = new Vector3 (mf_Health / mf_MainHealth, mg_HealthObj.transform.localScale.y, mg_HealthObj.transform.localScale.z);
		if (mg_HealthObj.transform.localScale.x <= 0) {
		Debug.Log("---- Dead");
		m_AnimState = e_AnimState.Died;
			mg_HealthObj.transform.parent.gameObject.SetActive (false);

			ForceObj (force_obj, gameObject);
		}
	}

	void ForceObj(int speed, GameObject obj, bool _remove = false, bool noY = false)
	{
		// Only the first call scores, because the tag then becomes SecondHit.
		if (obj.tag == "AttackDino") {
			DinoCollider.Count_AttackDinos++;
			DinoCollider.myScript.ScoreInGame += 100;
			Text_Up.myScript.TextUpClone2 (100, transform.position);
		}
		obj.tag = "SecondHit";
		obj.layer = 15;
	}
}
