/*
 * Drives an enemy unit that waits until the game has started and the player dinosaur is near. It
 * then chases the dinosaur on the NavMesh, aims its turret, and damages it on a timer whenever a
 * muzzle raycast sees it. Settarget picks the dinosaur one second after Start, and Update starts
 * the chase and aims every frame. RecieveDamage shrinks the health bar and blasts the unit at
 * zero.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections.Generic;

public class TanksAi : MonoBehaviour
{

    public bool Istanker = true;
    public bool IsRocketLauncher;
    public bool HasGun = true;
    public bool NeedRotation = true;

    public GameObject HealthObj;
    public float TankMainHealth = 100f;

    public float CoorectionHeight = 10.0f;

    public float ShootRate = 2.0f;

    [HideInInspector]
    public float TankHealth = 100f;
    public NavMeshAgent m_agent;
    public GameObject TargetPos;
    public bool CanFollow;
    public GameObject RefPoint;
    public GameObject Uperpart_obj;
    public GameObject Cannon_obj;
    public GameObject firepoint;
    public ParticleSystem fireEffect;
    public GameObject BlastEffect;
    public bool IsBlasted = false;
    public bool StartedFollowing = false;
    public Rigidbody[] ChildObjectForBlast;
    public GameObject DestroyObj;
    public bool AutoStart = false;

	public GameObject Nextmission;

	Vector3 firePosition;
	Vector3 direction ;
	public bool IsFixedPostion = false;
	bool DinoVisible;
	protected int BulletCount;

    public float StartWithDelay = .5f;
    public float DamagePercent = 2.0f;

    
	void Start()
	{
        TankHealth = TankMainHealth;
		// For the first second TargetPos keeps its Inspector value, which may be null. Update
		// checks it before moving or aiming.
		Invoke ("Settarget", 1);

		HealthObj.transform.localPosition = new Vector3(HealthObj.transform.localPosition.x,HealthObj.transform.localPosition.y ,-0.1f);
	}

   
  public void StartFollowing()
    {
		if (PlayArea.mYScript.Is_GameStarted) {
			CanFollow = true;
			if (!IsRocketLauncher) {
				// The first shot check comes 0.2 s after starting. Rocket launchers ignore
				// ShootRate and fire every 3 s.
				InvokeRepeating ("shotNow", 0.2f, ShootRate);
			} else {
				InvokeRepeating ("shotNow", 0.2f, 3f);
			}
		}
    }

    void Settarget()
    {
       
		TargetPos = DinoController.myScript.MainDino_player.gameObject;
        
    }
    bool runOnce = true;

   public int MakeMoveFromDistance = 180;

    // Update is called once per frame
    public void Update()
    {
        // This runs only once, after the game has started. Auto-start and fixed-position units
        // begin after StartWithDelay without waiting for the distance check.
        if ((AutoStart || IsFixedPostion) && runOnce && PlayArea.mYScript.Is_GameStarted)
        {
            AutoStart = false;
            runOnce = false;
            Invoke("StartFollowing", StartWithDelay);
        }

		// Only mobile tankers chase. Fixed-position units and non-tankers stay put but still aim
		// and shoot in the block below.
		if (CanFollow == true && IsBlasted == false && IsFixedPostion==false && m_agent != null && Istanker==true && TargetPos!=null) {
			
			m_agent.destination = TargetPos.transform.position;
		}

		if (CanFollow == true && IsBlasted == false) {

			if(NeedRotation && TargetPos!=null)
			RefPoint.transform.LookAt (TargetPos.transform.position + new Vector3 (0f, CoorectionHeight, 0f));

			if (Istanker == true || IsRocketLauncher == true) {

				// RefPoint does the LookAt. Its local yaw turns the upper part and its local pitch
				// tilts the cannon, so the turret moves only horizontally and the barrel only
				// vertically.
				Uperpart_obj.transform.localEulerAngles = new Vector3 (0f, RefPoint.transform.localEulerAngles.y, 0f);
				Cannon_obj.transform.localEulerAngles = new Vector3 (RefPoint.transform.localEulerAngles.x, 0f, 0f);
			}

			if (HasGun == true) {

				firePosition = firepoint.transform.position;
				direction = firepoint.transform.forward;
				Ray ray = new Ray (firePosition, direction);
				RaycastHit hit;

				// The ray reaches MakeMoveFromDistance - 30, which is 150 with the default of 180.
				// DinoVisible becomes true only when the first hit is named "Dino". If nothing is
				// hit, it keeps its previous value.
				if (Physics.Raycast (ray, out hit, MakeMoveFromDistance-30)) {
					if (hit.transform.name == "Dino") {
						DinoVisible = true;
					} else {
						DinoVisible = false;
					}

				} 
			}
			
		}

        if (StartedFollowing == false && PlayArea.mYScript.Is_GameStarted)
            if (Vector3.Distance(transform.position, DinoController.myScript.MainDino_player.transform.position) <= MakeMoveFromDistance)
            {
                // The flag is set once the game has started, so StartFollowing then begins the chase.
                StartedFollowing = true;
                StartFollowing();
            }

    }
	void DrawPath(NavMeshPath AiPath)
	{
		if (AiPath.corners.Length < 2)
			return;
		if (AiPath.corners.Length > 0 && AiPath.corners.Length < 100) {
			for (var i = 0; i < AiPath.corners.Length; i++) {
				
			}
		}
	}
    void shotNow()
    {
        // Each tick takes DamagePercent, 2 by default, off the dinosaur's health. The timer keeps
        // running after a blast, and IsBlasted stops the damage.
        if (DinoVisible && !IsBlasted)
        {
            fireEffect.Play();
            Dino_Obj.mee.DinoMainHealth -= DamagePercent;
        }
    }
    List<Vector3> aipathCurvePoints = new List<Vector3>();
	public int force_obj = 50;

    public void RecieveDamage(int damge = 0)
    {
        if (damge != 0)
        {
            TankHealth -= damge;
        }

		// The bar's x scale is the remaining fraction: with 100 maximum health, a 30-point hit
		// leaves 0.7. A call with 0 only refreshes the bar.
		HealthObj.transform.localScale = new Vector3 (TankHealth/TankMainHealth,HealthObj.transform.localScale.y, HealthObj.transform.localScale.z);

		if (HealthObj.transform.localScale.x <= 0) {

			IsBlasted = true;
			if (Istanker == true || IsRocketLauncher == true) {
				m_agent.enabled = false;
			}
			BlastEffect.SetActive (true);

			HealthObj.SetActive (false);
			DestroyObj.SetActive (false);

			if (IsRocketLauncher == true)
			{
				HealthObj.transform.parent.gameObject.SetActive (false);
			}

		}

    }
}
