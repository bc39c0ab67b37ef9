using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the level time down once the game has started and ends the level once: on completion,
/// when the time runs out, or when the player dino's health is gone.
/// </summary>
public class GameTimerHandler : MonoBehaviour {

	public static GameTimerHandler myScript;

	/// <summary>
	/// Seconds left, set by CityTaskScript.AssignTask.
	/// </summary>
	public float mf_LevelCompleteTimer;
	public bool Is_LevelFail;
	public Text Timer_txt;

	bool Is_LevelOver;

	void Awake()
	{
		myScript = this;
		// The flag is static, so a retried level would otherwise start complete.
		DinoCollider.Is_LeveComplete = false;
	}

	void Update()
	{
		if (Is_LevelOver || !PlayArea.mYScript.Is_GameStarted)
			return;

		if (DinoCollider.Is_LeveComplete) {
			Is_LevelOver = true;
			PlayArea.mYScript.LevelCompleteIn ();
			return;
		}

		mf_LevelCompleteTimer -= Time.deltaTime;
		if (mf_LevelCompleteTimer <= 0) {
			mf_LevelCompleteTimer = 0;
			Is_LevelOver = true;
			Is_LevelFail = true;
			PlayArea.mYScript.TimesUpIn ();
			PlayArea.mYScript.LevelFailIn ();
		} else if (Dino_Obj.mee.DinoMainHealth <= 0) {
			Is_LevelOver = true;
			Is_LevelFail = true;
			// After LevelFailIn, whose MakeIdle would otherwise replace the Death state.
			PlayArea.mYScript.LevelFailIn ();
			DinoController.myScript.Deathdino ();
		}

		if (Timer_txt) {
			int left = Mathf.CeilToInt (mf_LevelCompleteTimer);
			Timer_txt.text = (left / 60).ToString ("00") + " : " + (left % 60).ToString ("00");
		}
	}
}
