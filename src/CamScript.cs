/*
 * Eases the Target object toward one of four camera anchors on the player dinosaur. A counter
 * chooses the anchor, and BtnClick advances it. At CamCount 0, Update leaves Target where it is.
 */
using UnityEngine;

public class CamScript : MonoBehaviour
{
	public GUITexture Btn_Cam;
	public GameObject Target;
	int CamCount = 0;

	 public GameObject CamAtPos1;
	 public GameObject CamAtPos2;
	 public GameObject CamAtPos3;
	 public GameObject CamAtPos4;


    // Use this for initialization
    void Start()
    {
		CamCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
		if (Input.GetMouseButtonDown (0)) {
			ButtonEventDown (Input.mousePosition);
		}

		// A factor of Time.deltaTime * 2 closes a fixed share of the remaining gap each frame, so
		// Target slows as it nears the anchor. At 60 fps that share is about 3 percent per frame.
		if (CamCount == 1) {
			Target.transform.position = Vector3.Lerp (Target.transform.position, DinoController.myScript.MainDino_player.CamPos [1].transform.position, Time.deltaTime * 2);
			Target.transform.rotation = Quaternion.Slerp (Target.transform.rotation, DinoController.myScript.MainDino_player.CamPos [1].transform.rotation, Time.deltaTime * 2);
		} else if (CamCount == 2) {
			Target.transform.position = Vector3.Lerp (Target.transform.position, DinoController.myScript.MainDino_player.CamPos [2].transform.position, Time.deltaTime * 2);
			Target.transform.rotation = Quaternion.Slerp (Target.transform.rotation, DinoController.myScript.MainDino_player.CamPos [2].transform.rotation, Time.deltaTime * 2);
		} else if (CamCount == 3) {
			Target.transform.position = Vector3.Lerp (Target.transform.position, DinoController.myScript.MainDino_player.CamPos [3].transform.position, Time.deltaTime * 2);
			Target.transform.rotation = Quaternion.Slerp (Target.transform.rotation, DinoController.myScript.MainDino_player.CamPos [3].transform.rotation, Time.deltaTime * 2);

		} else if (CamCount == 4) {
			// State 4 maps to CamPos[0], so the anchors are visited in the order 1, 2, 3, then 0.
			Target.transform.position = Vector3.Lerp (Target.transform.position, DinoController.myScript.MainDino_player.CamPos [0].transform.position, Time.deltaTime * 2);
			Target.transform.rotation = Quaternion.Slerp (Target.transform.rotation, DinoController.myScript.MainDino_player.CamPos [0].transform.rotation, Time.deltaTime * 2);
		}

    }

    void ButtonEventDown(Vector3 Pos)
    {

    }
	public void BtnClick()
	{
		Debug.Log ("cam click "+CamCount);
		// Values 0 to 3 step up by one and 4 wraps to 1, giving 0, 1, 2, 3, 4, 1, and so on. The
		// counter never returns to 0.
		if (CamCount <=3) {
			CamCount++;
		} else {
			CamCount = 1;
		}

	}
	void CamMove()
	{
	}

}
